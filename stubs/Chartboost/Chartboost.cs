/*
 * Stand-in for the Chartboost ad SDK, not the SDK itself: there is no ad server here, so nothing
 * is ever cached. hasInterstitial answers false and showInterstitial shows nothing.
 */
namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Static = new CBLocation("Static");
		public static readonly CBLocation GameLoopEnd = new CBLocation("Game Loop End");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		public static bool hasInterstitial(CBLocation location)
		{
			return false;
		}

		public static void showInterstitial(CBLocation location)
		{
			UnityEngine.Debug.Log("Chartboost: no interstitial cached for " + location);
		}
	}
}
