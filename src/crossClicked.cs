using UnityEngine;

public class crossClicked : MonoBehaviour {
	public GameObject home;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D(GetComponent<Collider2D>())) {
			home.SetActive(true);
			if(AppController.isMusic){
				GetComponent<AudioSource>().Play();
			}
			enableXray.isXrayEnabled = false;
			transform.parent.gameObject.SetActive(false);
		}
	}
}
