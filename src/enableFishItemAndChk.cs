/*
 * Puts the picked item sprite on the fish and compares it with the item rolled for that slot in
 * AppController.allFishItems, marking the slot in allFishItemchk. After five matches it
 * celebrates, sets the shared isFunctional flag to block more picks, and animates the fish before
 * toggling it off.
 */
using UnityEngine;
using System;

public class enableFishItemAndChk : MonoBehaviour {

	public int itemId;
	public static bool isFunctional;
	public int index;
	public Sprite newItem;
	public GameObject itemOnFish;
	public GameObject Fish;
	public GameObject refrenceFish;
	bool show;
	// Use this for initialization
	void Awake () {
		Fish = GameObject.Find ("Fish");
		refrenceFish = GameObject.Find ("FishRefrence");
		// The object's name must parse as an integer. Name "3" gives itemId 2, matching the
		// zero-based index getFishItems stores.
		itemId = Convert.ToInt32 (gameObject.name) - 1;
	
	}

	void Start(){
	}
	// Update is called once per frame
	void Update () {

	}

	public void enableItem(){
		if (!isFunctional) {
			itemOnFish.SetActive (true);
			itemOnFish.GetComponent<SpriteRenderer> ().sprite = newItem;
			if (AppController.allFishItems[index] == itemId) {
				ShowParticles.ClickCall (transform.position);
				AppController.allFishItemchk [index] = 1;
				if(AppController.isMusic){
					GetComponent<AudioSource> ().Play ();
				}
				FunChkAllItems ();
			} else {
				if(AppController.isMusic){
					transform.parent.gameObject.GetComponent<AudioSource> ().Play ();
				}
				AppController.allFishItemchk [index] = 0;
			}
		}
	}

	void FunChkAllItems(){
		int count = 0;
		for (int i = 0; i<AppController.allFishItemchk.Length; i++) {
			if(AppController.allFishItemchk[i] == 1){
				count++;
			}
		}
		// Matches are counted across the whole array, so five are needed however many slots exist.
		if (count >= 5) {
			ShowParticles.Celebration ();
			isFunctional = true;
			refrenceFish.SetActive(false);
			Fish.GetComponent<Animator>().SetBool("goFish", true);
			// DeactiveFish runs twice, a second apart. show starts false, so the first call hides
			// the fish and the second shows it again.
			Invoke("DeactiveFish", 6f);
			Invoke("DeactiveFish", 7f);
		}
	}

	void DeactiveFish(){
		Fish.GetComponent<Animator>().SetBool("goFish", false);
		for(int i=0;i<AppController.allFishItemchk.Length;i++)
		{
			AppController.allFishItemchk[i] = 0;
		}
		Fish.SetActive (show);
		if (!show) {
			show = true;	
		} else {
			show = false;
		}
	}
}
