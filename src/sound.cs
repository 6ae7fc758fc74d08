using UnityEngine;

public class sound : MonoBehaviour
{
	public Sprite onSprite;

	public Sprite offSprite;

	private void Awake()
	{
		if (AppController.isSound)
		{
			base.GetComponent<SpriteRenderer>().sprite = this.onSprite;
		}
		else
		{
			base.GetComponent<SpriteRenderer>().sprite = this.offSprite;
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (Utility.isClicked_2D(base.GetComponent<Collider2D>()))
		{
			if (AppController.isSound)
			{
				base.GetComponent<SpriteRenderer>().sprite = this.offSprite;
				AppController.isSound = false;
				AppController.isMusic = false;
			}
			else
			{
				base.GetComponent<SpriteRenderer>().sprite = this.onSprite;
				AppController.isSound = true;
				AppController.isMusic = true;
			}
		}
	}
}
