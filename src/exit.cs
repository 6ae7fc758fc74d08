/*
 * Handles a click on this object's collider in one of three modes set in the Inspector: quit the
 * app, leave for scene levelNo, or close the dialog that is this object's parent. Leaving may
 * first show an interstitial, alternating between two Chartboost locations with AdMob as the
 * fallback.
 */
using ChartboostSDK;
using UnityEngine;
public class exit : MonoBehaviour {
    public bool isQuit;
    public bool levelQuit;
    public int levelNo = 2;
    void Start() {
    }
    void Update() {
        if(Utility.isClicked_2D(GetComponent<Collider2D>())) {
            // isQuit is checked first, so it wins when both flags are set.
            if(isQuit) {
                quit();
            } else if(levelQuit) {
                // Ads wait until AppController.AdTimer reaches 45, and the timer resets here;
                // isStaticChart flips on each ad so consecutive ads alternate between GameLoopEnd
                // and Static.
                if(AppController.AdTimer >= 45) {
                    AppController.AdTimer = 0;
                    if(!AppController.isStaticChart) {
                        AppController.isStaticChart = true;
                        if(Chartboost.hasInterstitial(CBLocation.GameLoopEnd)) Chartboost.showInterstitial(CBLocation.GameLoopEnd);
                        else GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
                    } else if(AppController.isStaticChart) {
                        AppController.isStaticChart = false;
                        if(Chartboost.hasInterstitial(CBLocation.Static)) Chartboost.showInterstitial(CBLocation.Static);
                        else GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
                    }
                    AppController.chartBoostMainMenu = true;
                }
                Application.LoadLevel(levelNo);
            } else {
                exitaloge();
            }
        }
    }
    // exit the dialouge only encase of dialogues
    void exitaloge() {
        SimpleEscape.dialogeActivated = false;
        this.transform.parent.gameObject.SetActive(false);
    }
    // quit the application
    void quit() {
        Application.Quit();
    }
}
