/*
 * A click selects the main gem: it sets the shared selection flag, shows the gem background, sets
 * the gem animator's active and size to 1, enables the scroller, and lerps the gem from its
 * starting local position to finalPos.
 */
using UnityEngine;

public class enablesBar : MonoBehaviour {

	public GameObject bar1;
	public GameObject bar2;
	public GameObject mainGem;
	public GameObject mainGemBg;

	bool chk;
	public Vector3 finalPos;
	Vector3 initPos;
	float timer;

	// Use this for initialization
	void Start () {

		initPos =  mainGem.transform.localPosition;
	
	}
	
	// Update is called once per frame
	void Update () {

			
		if (Utility.isClicked_2D(GetComponent<Collider2D>())) {
		
			Fun();
		
			GetComponent<EnableScroller>().scrollerEnabler();
		}

		if (chk) {
				
				// timer steps 0.05 per frame. On the frame it passes 1 the gem snaps to finalPos,
				// bar1 gives way to bar2, and the start position is stored in
				// tickBtnScript.finalPosition for the way back.
				if (timer <= 1) {
					mainGem.transform.localPosition = Vector3.Lerp (initPos, finalPos, timer);
			    }
				timer += 0.05f;
				Debug.Log (timer);
				Debug.Log (chk);
				if (timer >1) {
						mainGem.transform.localPosition = finalPos;
						tickBtnScript.finalPosition = initPos;
						bar1.SetActive (false);
						bar2.SetActive (true);

						timer = 0;
						chk = false;
				}
		} 


	}

	void Fun(){
		AppController.isMainGemSelected = true;

		mainGemBg.SetActive(true);

		chk = true;

		mainGem.GetComponent<Animator>().SetInteger("active",1);
		mainGem.GetComponent<Animator>().SetInteger("size",1);
	}

	void fun2()
	{
				Debug.Log ("abc");
				chk = false;
				timer = 0;
	}
}
