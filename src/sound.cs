/*
 * Toggle button that turns sound and music on or off together and swaps its sprite; Awake picks
 * the sprite from the current static state so it matches after a scene load.
 */
using UnityEngine;

public class sound : MonoBehaviour
{
	public Sprite onSprite;

	public Sprite offSprite;

	private void Awake()
	{
		if (AppController.isSound)
		{
			GetComponent<SpriteRenderer>().sprite = this.onSprite;
		}
		else
		{
			GetComponent<SpriteRenderer>().sprite = this.offSprite;
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			if (AppController.isSound)
			{
				GetComponent<SpriteRenderer>().sprite = this.offSprite;
				AppController.isSound = false;
				AppController.isMusic = false;
			}
			else
			{
				GetComponent<SpriteRenderer>().sprite = this.onSprite;
				AppController.isSound = true;
				AppController.isMusic = true;
			}
		}
	}
}
