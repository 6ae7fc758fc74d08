using System;
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	private BannerView bannerView;
	private InterstitialAd interstitial;
	public string _adUnitIdBaner;
	public string _adUnitIdInterstitial;

	void Awake()
	{
		//Unity will not destroy gameObjects when current scene changes
		DontDestroyOnLoad (this.gameObject);
		RequestBanner ();
		RequestInterstitial ();
	}

	// This object lives across levels, so it counts the seconds since the last ad.
	void Update()
	{
		AppController.AdTimer += Time.deltaTime;
	}

	private void RequestBanner() {
		string adUnitId = _adUnitIdBaner;
	
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
		this.bannerView.AdLoaded += this.HandleAdLoaded;
		// Called when an ad request failed to load.
		this.bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
		
		// Called when an ad is clicked.
		this.bannerView.AdOpened += this.HandleAdOpened;
		
		// Called when the user returned from the app after an ad click.
		this.bannerView.AdClosing += this.HandleAdClosing;
		
		this.bannerView.AdClosed += this.HandleAdClosed;
		
		// Called when the ad click caused the user to leave the application.
		this.bannerView.AdLeftApplication += this.HandleAdLeftApplication;


		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}

	private void RequestInterstitial() {
		string adUnitId = _adUnitIdInterstitial;
		
		// Create an interstitial
		interstitial = new InterstitialAd(adUnitId);
		
		// Register for ad events. 
		this.interstitial.AdLoaded += this.HandleInterstitialLoaded;
		this.interstitial.AdFailedToLoad += this.HandleInterstitialFailedToLoad;
		this.interstitial.AdOpened += this.HandleInterstitialOpened;
		this.interstitial.AdClosing += this.HandleInterstitialClosing;
		this.interstitial.AdClosed += this.HandleInterstitialClosed;
		this.interstitial.AdLeftApplication += this.HandleInterstitialLeftApplication;
		this.interstitial.LoadAd(createAdRequest());

	}

	// Returns an ad request.
	private AdRequest createAdRequest() {        
		return new AdRequest.Builder().Build();
	}

	public void ShowInterstitial(){
		if (this.interstitial.IsLoaded()) {
			this.interstitial.Show();
		} else {
			GameObject.Find("MobileCore").GetComponent<MobilecoreExample>().ShowMobileCoreInter();
			print ("Interstitial is not ready yet.");
			interstitial.LoadAd(createAdRequest());
		}
	}

	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: "
		        + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}


	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: "
		        + args.Message);
	}

	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
		interstitial.LoadAd(createAdRequest());
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
}
