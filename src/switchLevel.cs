/*
 * On a click, unless SimpleEscape.dialogeActivated is set, resets shared painting state in
 * AppController, may show interstitials, and loads scene level through AutoFade.LoadLevel.
 * isAdMain shows a Static-location ad on every click, while isAd shows one only once AdTimer
 * reaches 45, alternating locations; AdMob is used when Chartboost reports no interstitial.
 */
using ChartboostSDK;
using UnityEngine;
public class switchLevel : MonoBehaviour {
    public Color color;
    public int level;
    public bool isAdMain;
    public bool isAd;
    void Start() {
    }
    void Update() {
        if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !SimpleEscape.dialogeActivated) {
            // Clears every entry of allFishItemchk to zero before leaving the scene.
            for(int i = 0; i < AppController.allFishItemchk.Length; i++) {
                AppController.allFishItemchk[i] = 0;
            }
            if(AppController.isMusic) this.GetComponent<AudioSource>().Play();
            AppController.isReadyToPaint = true;
            AppController.isRemover = false;
            AppController.isFirstTime = false;
            // -1 leaves no sketch selected; isFirstTime false makes enablePaintingOrNot show the
            // paintings on its next Awake.
            AppController.sketchSelected = -1;
            if(isAdMain) {
                if(Chartboost.hasInterstitial(CBLocation.Static)) Chartboost.showInterstitial(CBLocation.Static);
                else GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
            }
            if(isAd && AppController.AdTimer >= 45) {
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
            AutoFade.LoadLevel(level, 1, 1, color);
        }
    }

}
