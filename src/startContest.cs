/*
 * Shows girlRandom.canidate[0] at a fixed local position and full scale on start, then waits for
 * the tick button or the other button. Either one shrinks her to 0.8, hides her and swaps myObj
 * for nextObj. The tick button also plays its click sound when music is on and defers the swap by
 * 0.01 s through Invoke.
 */
using UnityEngine;

public class startContest : MonoBehaviour {
	
	public GameObject g1;
	
	GameObject mychild;
	public GameObject tickbtn;
	public GameObject dbBtn;
	
	
	public GameObject myObj;
	public GameObject nextObj;
	
	bool changesDone;
	
	
	void Awake(){
	}
	
	// Use this for initialization
	void Start () {

		g1 = girlRandom.canidate [0];
		g1.SetActive (true);
	
		g1.transform.localPosition = new Vector3 (-0.03f, 0, 0);
	g1.transform.localScale = new Vector3 (1, 1, 0);
		
		changesDone = true;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (tickbtn.GetComponent<Collider2D> ())) {
			if (AppController.isMusic) {
				tickbtn.GetComponent<AudioSource> ().Play ();
			}

			Invoke("NexttickBtn",0.01f);
	
		}
		else if(Utility.isClicked_2D(dbBtn.GetComponent<Collider2D>())){
		
			g1.transform.localScale = new Vector3 (.8f, .8f, 0);

					g1.SetActive(false);

			nextObj.SetActive(true);
			myObj.SetActive (false);
		}

	}
	void NexttickBtn()
		{
		  g1.transform.localScale = new Vector3 (.8f, .8f, 0);

				g1.SetActive(false);

			nextObj.SetActive(true);
			myObj.SetActive (false);
	}

}
