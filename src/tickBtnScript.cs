/*
 * Confirms a jewellery step. With the main gem selected, a click hides bar1 and the gem scroller,
 * sets both animators to stage 2, shows the jewellery scroller and clears the selection. It then
 * lerps the gem from the local origin to finalPosition and hides the gem background one second
 * later. Otherwise the click finishes the item: it passes crown to ForCheck.mainObject, plays the
 * celebration, sets the necklace flag if isNeclace, opens talrorelScene, and hides the home button
 * and this button.
 */
using UnityEngine;

public class tickBtnScript : MonoBehaviour {
	public GameObject mainGemScroller;
		public GameObject mainItem;
		public GameObject bar1;
		public GameObject mainGem;
		public GameObject MainJewleryScroller;
	public GameObject talrorelScene;
	public GameObject mainGemBg;
	public GameObject crown;
	public bool iscrown;
	public bool ishairpin;
	public bool isbracelet;
	public bool ismoibile;
	public bool isearing;
	public bool isNeclace;

	bool chk;
	Vector3 finalPos;
	Vector3 initPos;
	float timer;
	/// <summary>
	/// enablesBar sets this to the gem's starting local position, so the gem returns to where it
	/// began.
	/// </summary>
	public static Vector3 finalPosition;

	public GameObject homeBtn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
				
			if (AppController.isMainGemSelected) {
				finalPos = finalPosition;
						initPos = Vector3.zero;
						bar1.SetActive (false);
						chk = true;
						mainGemScroller.SetActive (false);
						
						Invoke ("Fun", 1f);
			
						mainGemBg.GetComponent<Animator> ().SetInteger ("active", 2);
						mainGem.GetComponent<Animator> ().SetInteger ("size", 2);
						MainJewleryScroller.SetActive (true);

						AppController.isMainGemSelected=false;
			}
			else{
				ForCheck.mainObject(crown);
					Debug.Log("dalvobex bro");
				ShowParticles.Celebration();
						if (isNeclace) {
								AppController.isneklace = true;
						}
						talrorelScene.SetActive (true);
						 homeBtn.SetActive (false);
						 
						 gameObject.SetActive(false);
			}
		}

		if (chk) {
				
				if (timer <= 1) {
					mainGem.transform.localPosition = Vector3.Lerp (initPos, finalPos, timer);
						Debug.Log("finsl"+finalPos);
						Debug.Log("initial"+initPos);
			    }
				// At 0.05 per frame, after about 21 frames the gem snaps to finalPos and the lerp
				// stops.
				timer += 0.05f;
				if (timer >1) {
						mainGem.transform.localPosition = finalPos;
						timer = 0;
						chk = false;
				}
		} 
	}

	void Fun(){
		mainGemBg.SetActive (false);

	}

}
