/*
 * Handles the back key while no dialog is open. It resets the painting flags; then, where
 * nextLevel is 1, it toggles the rate dialog if PlayerPrefs RateUs is 0, or the quit dialog
 * otherwise. Elsewhere it zeroes allFishItemchk and fades to nextLevel. Awake fixes the camera
 * aspect at 16:9 and keeps the screen from sleeping.
 */
using UnityEngine;

public class EscapeScript : MonoBehaviour {
	public GameObject rateUs;
	public GameObject quitDialog;
	public Color myColor;
	public static bool isRatus=false;
	public int nextLevel=1;
	public bool isBackAllow=true;
	void OnEnable(){
		isRatus = false;
	}
	void Awake(){
		AppController.paintingDone = false;
		Camera.main.aspect = 16f/9f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	// Update is called once per frame
	void Update()
	{
		if (AppController.isDialogue == false) {
			
			if (isBackAllow && (Input.GetKeyUp (KeyCode.Escape))) {
				AppController.isReadyToPaint = true;
				AppController.isRemover = false;
				AppController.sketchSelected = -1;				
				if (nextLevel == 1) {
					if (PlayerPrefs.GetInt ("RateUs") == 0) {
						// isRatus alternates: one press activates the dialog and the next fires
						// its on trigger. The flag is static and is reset on enable.
						if (isRatus == false) {
							if (rateUs) {
								rateUs.SetActive (true);
								isRatus = true;
							}
						} else {
							if (rateUs) {
								rateUs.GetComponent<Animator> ().SetTrigger ("on");
								isRatus = false;
							}
						}
					} else {
						if (isRatus == false) {
							if (quitDialog) {
								quitDialog.SetActive (true);
								isRatus = true;
							}
						} else {
							if (quitDialog) {
								quitDialog.GetComponent<Animator> ().SetTrigger ("on");
								isRatus = false;
							}
						}
					}
				} else {
					for(int i=0;i<AppController.allFishItemchk.Length;i++){
						AppController.allFishItemchk[i]=0;
					}
					AutoFade.LoadLevel (nextLevel, 1f, 1f, myColor);
				}
			}
		} 
	}
}
