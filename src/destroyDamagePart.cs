using UnityEngine;

public class destroyDamagePart : MonoBehaviour {

	public bool isRedGerm;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && isRedGerm) {
			if(AppController.isMusic){
				GetComponent<AudioSource>().Play();
			}
			gameObject.SetActive(false);
		}
	}

	void Fun(){
		gameObject.SetActive (false);
	}
}
