/*
 * Stand-in for the Google Mobile Ads SDK, not the SDK itself: there is no ad server here, so a
 * load request fails at once with AdFailedToLoad and a message that no ad could be loaded. An
 * interstitial is never loaded, so IsLoaded answers false and Show shows nothing.
 */
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	// What a banner and an interstitial share: the ad unit, the events and a load that fails.
	public abstract class AdBase
	{
		protected readonly string adUnitId;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		protected AdBase(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs {
				Message = "No ad could be loaded for ad unit '" + adUnitId + "': no network"
			});
		}
	}

	public class BannerView : AdBase
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId)
		{
		}
	}

	public class InterstitialAd : AdBase
	{
		public InterstitialAd(string adUnitId) : base(adUnitId)
		{
		}

		public bool IsLoaded()
		{
			return false;
		}

		public void Show()
		{
		}
	}
}
