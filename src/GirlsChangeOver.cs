/*
 * Dresses this girl with the player's chosen items, but only when she sits at canidate[0]. Awake
 * packs the five sprite arrays into ItemsSprites in a fixed order, so index i matches
 * DressUpItems[i] and AppController.allDressItems[i+1]. OnEnable runs fun 0.2 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class GirlsChangeOver : MonoBehaviour
{

    public GameObject neklace;
    private GameObject head;
    private GameObject mainObj;

   public Vector3 neklaceScale; 
   public Vector3 neklacePos;

	public GameObject[] DressUpItems;
	List<Sprite[]> ItemsSprites;
	public Sprite[] bra;
	public Sprite[] bottom;
	public Sprite[] crown;
	public Sprite[] earing;
	public Sprite[] neclace;

	void Awake ()
	{
		ItemsSprites = new List<Sprite[]>();
		ItemsSprites.Add (bra);
		ItemsSprites.Add (bottom);
		ItemsSprites.Add (crown);
		ItemsSprites.Add (earing);
		ItemsSprites.Add (neclace);	
	}
	void Update ()
	{
		
	}
    void OnEnable()
    {
        Invoke("fun",.2f);
        
    }
    void fun()
    {
		if (girlRandom.canidate [0].name == this.gameObject.name)
		{
	        // The object tagged mainItem is re-parented under the necklace holder and reset to
	        // unit scale and zero offset, so it takes exactly neklacePos and neklaceScale. The
	        // fifth dress slot is then hidden.
	        if (AppController.isneklace)
	        {
				mainObj = GameObject.FindGameObjectWithTag ("mainItem");
				mainObj.transform.parent = neklace.transform;
				neklace.SetActive (true);
				neklace.transform.localPosition = neklacePos;
				neklace.transform.localScale = neklaceScale;
				mainObj.transform.localScale = Vector3.one;	
				mainObj.transform.localPosition = Vector3.zero;	
				DressUpItems[4].SetActive(false);
	        }

			for (int i = 0; i < DressUpItems.Length; i++) 
			{
				// allDressItems[0] is not read here, so slot i reads entry i+1. A value of -1
				// means nothing was chosen and hides that item, except slot 0, which keeps its
				// default sprite.
				if(AppController.allDressItems[i+1]!=-1)
				{				
					DressUpItems[i].GetComponent<SpriteRenderer>().sprite=ItemsSprites[i][AppController.allDressItems[i+1]];
				}
				else
				{
					if(i!=0)
					DressUpItems[i].SetActive(false);
				}
			}
		}
    }
}
