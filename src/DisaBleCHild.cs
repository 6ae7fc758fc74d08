using UnityEngine;

public class DisaBleCHild : MonoBehaviour {

	public GameObject refrenceFish;
	// Use this for initialization
	void Start () {
	
	}

	void  OnEnable() {
		Fun ();
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild(i).gameObject.SetActive(false);
		}
		enableFishItemAndChk.isFunctional = false;
	
	}
	// Update is called once per frame
	void Update () {
	
	}

	void Fun(){
		refrenceFish.SetActive (true);
	}
}
