/*
 * Makes buttons behave like tabs: a click swaps this button to offSprite, restores the original
 * sprite on every button in allObjects, hides the listed scrollers, shows its own and clears the
 * painting and magic-stick flags.
 */
using UnityEngine;

public class EnableScroller : MonoBehaviour
{
	public GameObject[] allScrollersToDisable;

	public EnableScroller[] allObjects;

	public Sprite offSprite;

	private Sprite onSprite;

	public GameObject scrollerToEnable;

	private void Awake()
	{
		// The sprite assigned at load is kept as the on look that changeButtonSprite restores.
		this.onSprite = GetComponent<SpriteRenderer>().sprite;
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			ShowParticles.ClickCall(transform.position);
			GetComponent<SpriteRenderer>().sprite = this.offSprite;
			AppController.isReadyToPaint = false;
			AppController.isMagicStick = false;
			for (int i = 0; i < this.allObjects.Length; i++)
			{
				this.allObjects[i].changeButtonSprite();
			}
			for (int j = 0; j < this.allScrollersToDisable.Length; j++)
			{
				this.allScrollersToDisable[j].SetActive(false);
			}
			this.scrollerToEnable.SetActive(true);
		}
	}

	/// <summary>
	/// Switches scrollers like a click but leaves sprites, particles and flags untouched.
	/// </summary>
	public void scrollerEnabler()
	{
		for (int i = 0; i < this.allScrollersToDisable.Length; i++)
		{
			this.allScrollersToDisable[i].SetActive(false);
		}
		this.scrollerToEnable.SetActive(true);
	}

	public void changeButtonSprite()
	{
		GetComponent<SpriteRenderer>().sprite = this.onSprite;
	}
}
