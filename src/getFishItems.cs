using UnityEngine;

public class getFishItems : MonoBehaviour {

	public Sprite[] allItems;
	public int index;
	int itemId;
	// Use this for initialization
	void OnEnable () {
		itemId = Random.Range (0, allItems.Length);
		AppController.allFishItems [index] = itemId;
		gameObject.GetComponent<SpriteRenderer> ().sprite = allItems [itemId];
	}

	void Start () {
	
	}
	// Update is called once per frame
	void Update () {

	}
}
