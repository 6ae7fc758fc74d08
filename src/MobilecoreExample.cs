using UnityEngine;
using System;
using UnityAndroid;

/// <summary>
/// Uses the UnityAndroid Mobilecore plugin to show stickeez and interstitial ads.
/// </summary>
public class MobilecoreExample : MonoBehaviour, MobilecoreOnAdUnitEventListener, MobilecoreCallbackListener
{	    
	// Dev hash of the app, found on the settings page of the Mobilecore dashboard
	public const string DEV_HASH = "YOUR_DEV_HASH";

	//instance of the plugin
	private MobilecoreAndroid mMobilecoreAndroid;

	private bool adunitReady = false;

	/// <summary>
	/// Note that DontDestroyOnLoad is used because the object that will be calling
	/// the Mobilecore plugin is in one scene and the game objects being destroyed are
	/// likely to be in another scene.  Keeping these objects around prevent
	/// exceptions being thrown for destroyed game objects.
	/// </summary>
	void Awake ()
	{
		DontDestroyOnLoad (this);
		if (mMobilecoreAndroid == null) {
			//optionally set user properties
			MobilecoreUserProperties userProperties = new MobilecoreUserProperties ();
			//As an example, set the user age range to 3:40
			userProperties.setAgeRange (3, 40);
			//Set the gender
			userProperties.setGender (3);

			//pass in the dev hash, the MobilecoreExample game object,
			// and the ad units we would like to load on launch
			string[] adunits = new string[2] {
				"ad_unit_stickeez",
				"ad_unit_interstitial"
			};


			//instantiate the adunit we are going to get events for
			mMobilecoreAndroid = new MobilecoreAndroid (DEV_HASH, 1, this.gameObject, adunits);

			//be sure to set the AdUnitEventListener if we want events
			mMobilecoreAndroid.SetAdUnitEventListener (this);


		}
	}
	

	public void LoadStickee(){
		string[] triggers = new string[] {
			"DEFAULT"
		};
		mMobilecoreAndroid.LoadAdUnit ("ad_unit_stickeez", triggers);
	}

	public void LoadInter(){
		string[] triggers = new string[] {
			"DEFAULT"
		};
		mMobilecoreAndroid.LoadAdUnit ("ad_unit_interstitial", triggers);
	}

	//Stickee
	public void ShowStickee ()
	{
		if(!StickeeShowing() && adunitReady){
			mMobilecoreAndroid.SetStickeezPosition (10);
			mMobilecoreAndroid.ShowStickee ("DEFAULT");
		}
	}

	public void HideStickee(){
		mMobilecoreAndroid.HideStickee ();
	}

	public bool StickeeShowing(){
		return mMobilecoreAndroid.IsStickeeShowing ();
	}

	public void Update ()
	{
		if (Input.GetKeyUp (KeyCode.Escape)) {
			if (mMobilecoreAndroid.OnBackPressed ()) {
				return;
			}
		}
	}

	//Called by a button press to show the interstitial
	public void ShowMobileCoreInter ()
	{
		AppController.isDialogue = true;
		mMobilecoreAndroid.ShowInterstitial ("DEFAULT");
	}
	
	//callback for all callbacks
	public void OnConfirmation (string responseString)
	{
		switch (responseString) {
			case "INTERSTITIAL_ALREADY_SHOWING":
				print ("OnConfirmation, CallbackEvent.INTERSTITIAL_ALREADY_SHOWING");
				break;
			case "INTERSTITIAL_NOT_READY":
				AppController.isDialogue = false;
				print ("OnConfirmation, CallbackEvent.INTERSTITIAL_NOT_READY");
				break;
			case "INTERSTITIAL_BACK":
				AppController.isDialogue = false;
				print ("OnConfirmation, CallbackEvent.INTERSTITIAL_BACK");
				break;
			case "INTERSTITIAL_SHOW_ERROR":
				AppController.isDialogue = false;
				print ("OnConfirmation, CallbackEvent.INTERSTITIAL_SHOW_ERROR");
				break;
			case "INTERSTITIAL_QUIT":
				AppController.isDialogue = false;
				print ("OnConfirmation, CallbackEvent.INTERSTITIAL_INTERSTITIAL_QUIT");
				break;
		}

	}
	
	/// <summary>
	/// Process the raw event
	/// </summary>
	public void OnRawEvent (string rawEventString)
	{
		if (mMobilecoreAndroid != null) {
			mMobilecoreAndroid.ProcessRawEvent (rawEventString);
		}
	}

	//Called when an adunit event is received, for when an Ad is shown, clicked closed, received..
	public void OnAdUnitEvent (string adUnit, string eventType, string[] triggers)
	{
		if (adUnit.Equals ("ad_unit_interstitial", StringComparison.OrdinalIgnoreCase)) {
			print ("INTERSTITIAL event: " + eventType);
			if (eventType.Equals ("AD_UNIT_INIT_SUCCEEDED") || eventType.Equals ("AD_UNIT_DISMISSED")) {
				LoadInter ();
			}
		} 
		
		else if (adUnit.Equals ("ad_unit_stickeez", StringComparison.OrdinalIgnoreCase)) {
			print ("STICKEEZ event: " + eventType);
			if (eventType.Equals ("AD_UNIT_INIT_SUCCEEDED") || eventType.Equals ("AD_UNIT_DISMISSED")) {
				LoadStickee ();
			}
			if(eventType.Equals ("AD_UNIT_READY")){
				adunitReady = true;
			}
		} 
		
		else if (adUnit.Equals ("ad_unit_direct_to_market", StringComparison.OrdinalIgnoreCase)) {
			print ("DTM event: " + eventType);
		}
	}
		

	
	/*
     * 
     * Old events for backwards compatibility
     * 
     * */
	public void OnInterstitialEvent (string eventName)
	{
	}
	public void OnStickeezEvent (string eventName)
	{
		print ("OnStickeezEvent event: " + eventName);
		if(eventName.Equals ("AD_UNIT_READY")){
			adunitReady = true;
			mMobilecoreAndroid.SetStickeezPosition (10);
			mMobilecoreAndroid.ShowStickee ("DEFAULT");
		}
	}
	public void OnDirectToMarketEvent (string eventName)
	{
		
	}
}
