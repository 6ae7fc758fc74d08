/*
 * Callbacks an ad client fires during an ad's life: loaded, failed with a message, opened,
 * closing, closed and leaving the app.
 */
namespace GoogleMobileAds.Common
{
	internal interface IAdListener
	{
		void FireAdLoaded();
		void FireAdFailedToLoad(string message);
		void FireAdOpened();
		void FireAdClosing();
		void FireAdClosed();
		void FireAdLeftApplication();
	}
}
