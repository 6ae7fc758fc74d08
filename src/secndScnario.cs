/*
 * Reveals the home button on request and stops this object's audio when music is switched off.
 */
using UnityEngine;

public class secndScnario : MonoBehaviour {

	public GameObject homeBtn;
	// Use this for initialization
	void Start () {
	
	}
	

	void AppearHomeBtn(){
		homeBtn.SetActive (true);
	}

	void MyAudio(){
		
		if(!AppController.isMusic){
			GetComponent <AudioSource>().Stop();
		}
	}
	
}
