using UnityEngine;

public class destroyChilds : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Fun(){
		gameObject.SetActive (false);
		for(int i=0; i<transform.childCount; i++){
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}
}
