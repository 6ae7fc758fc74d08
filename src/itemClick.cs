/*
 * Handles a tap on this item while mermaidMind allows taps. A match with CurentItemNumber shows a
 * tick and sets the first clip; otherwise it shows a cross and sets the second. Further taps are
 * then blocked and the mermaid is sent back a second later.
 */
using UnityEngine;

public class itemClick : MonoBehaviour {

	public int itemNumber;
	static int ItemDoneCount;
	public GameObject mermaids;
	public GameObject btnTick;
	public Sprite tick;
	public Sprite cross;
	public GameObject btnNext;
	public AudioClip[] clip;
	// Use this for initialization
	void Start () {
		// The static counter is shared by every item, so eight correct taps in total reveal the
		// next button.
		ItemDoneCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (mermaidMind.isClickAllow) {
			if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
				if (mermaidMind.CurentItemNumber == itemNumber) {
					btnTick.GetComponent<SpriteRenderer> ().sprite = tick;
					ItemDoneCount++;
					if (ItemDoneCount >= 8) {
						Debug.Log ("AllTask Done");
						btnNext.SetActive (true);
					}
					GetComponent<AudioSource> ().clip = clip [0];
				} else {
					GetComponent<AudioSource> ().clip = clip [1];
					btnTick.GetComponent<SpriteRenderer> ().sprite = cross;
				}
				if (AppController.isSound) {
					GetComponent<AudioSource> ().Play ();
				}
				
				GetComponent<Animator> ().SetTrigger ("click");
				Invoke ("goBackMermaid", 1f);
				btnTick.SetActive (true);
				mermaidMind.isClickAllow = false;
			}
		}

	}
	void goBackMermaid(){
		mermaids.GetComponent<Animator> ().SetTrigger ("goback");
	}
}
