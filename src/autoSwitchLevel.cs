/*
 * Waits until this object's x scale reaches 1, then swaps the lips sprite. One second later it
 * triggers the fish animation, and three seconds after the trigger it may show an interstitial and
 * fades to another level.
 */
using UnityEngine;
using ChartboostSDK;

public class autoSwitchLevel : MonoBehaviour {
	public Color color;
	public int level;
	public GameObject fish, fishLips;
	public Sprite fishModeSprite;
	bool isDone;
	public bool isAd;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// isDone stops the scale check from scheduling the calls again on later frames.
		if (transform.localScale.x >= 1 && !isDone) {
			isDone = true;
			fishLips.GetComponent<SpriteRenderer> ().sprite = fishModeSprite;
			Invoke ("Fun2", 1f);
			Invoke ("Fun", 3f);
		}
	}

	void Fun(){
		if (isAd) {
			// Ads alternate between the game-loop-end and static Chartboost locations through the
			// shared isStaticChart flag. When Chartboost has none cached, the AdMob interstitial
			// is shown instead.
			AppController.AdTimer = 0f;
			if (!AppController.isStaticChart) {
				AppController.isStaticChart = true;
				
				if (Chartboost.hasInterstitial (CBLocation.GameLoopEnd)) {
					Chartboost.showInterstitial (CBLocation.GameLoopEnd);
				} else {
					GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial ();
				}
			} else if (AppController.isStaticChart){
				AppController.isStaticChart = false;
				
				if (Chartboost.hasInterstitial (CBLocation.Static)) {
					Chartboost.showInterstitial (CBLocation.Static);
				} else {
					GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial ();
				}
			}
			AppController.chartBoostMainMenu = true;
		}
		AutoFade.LoadLevel (level, 1f, 1f, color);
	}

	void Fun2(){
		fish.GetComponent<Animator> (). SetTrigger ("goFish");
	}
}
