/*
 * Watches the children from startIndex up to, but not including, endIndex. Once all of them are
 * inactive, it closes this panel, restores the home button, moves the dragon right and widens the
 * health bar.
 */
using UnityEngine;

public class damageChk : MonoBehaviour {
	public int startIndex, endIndex;
	public GameObject homeBtn;
	int itemDoneCount;
	public GameObject healtheBar;
	bool sizeIncrementChk,isIncrementDone;
	public GameObject dragon;
	// Use this for initialization
	void Start () {
		itemDoneCount = endIndex - startIndex;
	}

	void OnEnable(){
		if(AppController.isMusic){
			GetComponent<AudioSource>().Play();
		}
	}
	
	void OnDisable(){
		if(AppController.isMusic){
			GetComponent<AudioSource>().Stop();
		}
	}
	// Update is called once per frame
	void Update () {
		if (itemDoneCount == 0) {
			enableXray.isXrayEnabled = false;
			homeBtn.SetActive(true);
			gameObject.SetActive(false);

			dragon.transform.position = new Vector3(dragon.transform.position.x +.8f,dragon.transform.position.y, 1f);
			float changeInSize = healtheBar.transform.localScale.x + .16667f;
			healtheBar.transform.localScale = new Vector3(changeInSize,healtheBar.transform.localScale.y,healtheBar.transform.localScale.z);
		}

		// Each frame counts inactive children down from the range size, and refills the count if
		// any are still active after the last index. Example: startIndex 2 and endIndex 5 give 3;
		// with all three inactive the count hits 0, and the next frame acts on it.
		for (int i=startIndex ; i<endIndex; i++) {
			if(!transform.GetChild(i).gameObject.activeInHierarchy){
				itemDoneCount--;
			}
			if(i == endIndex-1 && itemDoneCount > 0){
				itemDoneCount = endIndex - startIndex;
			}
		}
	}
}
