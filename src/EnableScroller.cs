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
		this.onSprite = base.GetComponent<SpriteRenderer>().sprite;
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (Utility.isClicked_2D(base.GetComponent<Collider2D>()))
		{
			ShowParticles.ClickCall(base.transform.position);
			base.GetComponent<SpriteRenderer>().sprite = this.offSprite;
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
		base.GetComponent<SpriteRenderer>().sprite = this.onSprite;
	}
}
