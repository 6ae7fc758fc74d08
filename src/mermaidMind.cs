/*
 * Shows a random mermaid with a random wished-for item and shares that item's index and a tap
 * permission with itemClick through static fields. While active, it plays its own music in place
 * of the gameplay track.
 */
using UnityEngine;

public class mermaidMind : MonoBehaviour {
	public GameObject[] mermaids;
	public GameObject[] items;
	public GameObject tickBtn;
	public static int CurentItemNumber;
	public static bool isClickAllow;
	GameObject gamePlayM;
	
	void changeMindBuble () {
		foreach (GameObject h in mermaids) {
			h.SetActive(false);
		}
		mermaids [Random.Range (0, mermaids.Length)].SetActive (true);
		// -1, set in Start, means no item has been shown yet, so there is nothing to hide.
		if (CurentItemNumber != -1) {
			items [CurentItemNumber].SetActive (false);
		}
		CurentItemNumber = Random.Range (0, items.Length);

		items [CurentItemNumber].SetActive (true);
		tickBtn.SetActive (false);
	}
	// Use this for initialization
	void Start () {
		gamePlayM = GameObject.Find("GamePlayM");
		if (AppController.isMusic) {
			GetComponent<AudioSource>().Play();
			gamePlayM.GetComponent<AudioSource>().Stop();
		}
		CurentItemNumber = -1;
		isClickAllow = false;
	}

	void OnDisable(){
		if (AppController.isMusic) {
			gamePlayM.GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Sets the flag itemClick checks before accepting a tap; itemClick clears it after each tap.
	/// </summary>
	void clickAllowTru(){
		isClickAllow = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
