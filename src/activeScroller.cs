/*
 * Opens this item scroller on click and closes every other scroller and indicator. Start resets
 * AppController.allDressItems to six slots: slot 0 gets 0 and slots 1 to 5 get -1 until an item
 * writes its own choice. Clicks are ignored while SimpleEscape.dialogeActivated or
 * enableFishItemAndChk.isFunctional is true.
 */
using UnityEngine;

public class activeScroller : MonoBehaviour 
{
	  public GameObject itemScroller;
	public GameObject[] OtherItemScroller;
	public GameObject[] otherIndicators;
	
	void Start () 
	{
		enableFishItemAndChk.isFunctional=false;

		AppController.allDressItems = new int[6];

		AppController.allDressItems[0]= 0;

		for(int i=1; i<6;i++)
		{
			AppController.allDressItems[i]= -1;

		}

	}
	
	// Update is called once per frame
	void Update () 
	{ 
		if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !SimpleEscape.dialogeActivated && !enableFishItemAndChk.isFunctional)
		{
			transform.GetChild(0).gameObject.SetActive(true);

			GetComponent<Animator>().SetTrigger("go");

			if(AppController.isMusic)
			{
				GetComponent<AudioSource>().Play();
			}
			itemScroller.SetActive(true);
			// The loop length comes from OtherItemScroller, so otherIndicators must have at least
			// as many entries.
			for(int i=0; i<OtherItemScroller.Length; i++)
			{
					otherIndicators[i].SetActive(false);
					OtherItemScroller[i].SetActive(false);
			}
		}
	}
}
