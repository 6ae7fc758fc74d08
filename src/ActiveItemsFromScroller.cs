/*
 * Dresses the currently shown mermet with this item. dressId comes from the GameObject's name, so
 * the name must be an integer, or Convert.ToInt32 throws.
 */
using UnityEngine;

public class ActiveItemsFromScroller : MonoBehaviour 
{
	public GameObject[] itemOnBody;
	public Sprite newItem;
	public GameObject[] allmermets;
	int dressId;
	public int itemIndex;

	int index=0;

	// Use this for initialization
	void Start () 
	{
		dressId = System.Convert.ToInt32(gameObject.name);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void ActiveItemOnBody()
	{
		if(AppController.isMusic)
		{
		}
		// The last active mermet wins; its index is stored in slot 0 and picks which itemOnBody
		// entry gets newItem.
		for(int i=0;i<allmermets.Length; i++)
		{
			if(allmermets[i].activeInHierarchy)
			{
				index=i;
			}
		}
		Debug.Log(dressId -1);


		AppController.allDressItems[0] = index;

		// The item's id is stored zero-based, so an object named "3" records 2.
		AppController.allDressItems[itemIndex] = dressId -1;
		itemOnBody[index].SetActive(true);
		itemOnBody[index].GetComponent<SpriteRenderer>().sprite = newItem;
	}


}
