/*
 * Stand-in for the Mobilecore Android ad plugin, not the plugin itself: there is no device side
 * and no ad server here, so a unit is ready only once the device side reports AD_UNIT_READY for it
 * through the callback object's OnRawEvent. A raw event is the stand-in's own plain format,
 * "adUnit|eventType|trigger,trigger", which ProcessRawEvent parses and hands to the listener.
 * Answers go back to the callback object by SendMessage on the next frame, as the plugin's arrive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityAndroid
{
	public interface MobilecoreOnAdUnitEventListener
	{
		void OnAdUnitEvent(string adUnit, string eventType, string[] triggers);
	}

	// The plugin answers its callback object by SendMessage, so this marks that object's script.
	public interface MobilecoreCallbackListener
	{
	}

	// No ads are served here, so the user properties target nothing.
	public class MobilecoreUserProperties
	{
		public void setAgeRange(int min, int max)
		{
		}

		public void setGender(int gender)
		{
		}
	}

	public class MobilecoreAndroid
	{
		const string STICKEEZ = "ad_unit_stickeez";
		const string INTERSTITIAL = "ad_unit_interstitial";

		readonly GameObject callbackObject;
		readonly HashSet<string> readyUnits = new HashSet<string>();
		MobilecoreOnAdUnitEventListener listener;
		bool stickeeShowing;
		bool interstitialShowing;

		public MobilecoreAndroid(string devHash, int logLevel, GameObject callbackObject, string[] adUnits)
		{
			this.callbackObject = callbackObject;
			Debug.Log("Mobilecore: started for " + string.Join(", ", adUnits) + "; no network, nothing loads");
		}

		public void SetAdUnitEventListener(MobilecoreOnAdUnitEventListener listener)
		{
			this.listener = listener;
		}

		public void LoadAdUnit(string adUnit, string[] triggers)
		{
			Debug.Log("Mobilecore: load requested for " + adUnit);
		}

		// Nothing is drawn here, so the stickee has no place on screen.
		public void SetStickeezPosition(int position)
		{
		}

		public void ShowStickee(string trigger)
		{
			stickeeShowing = readyUnits.Contains(STICKEEZ);
		}

		public void HideStickee()
		{
			stickeeShowing = false;
		}

		public bool IsStickeeShowing()
		{
			return stickeeShowing;
		}

		public void ShowInterstitial(string trigger)
		{
			if (interstitialShowing) {
				Answer("INTERSTITIAL_ALREADY_SHOWING");
			} else if (!readyUnits.Remove(INTERSTITIAL)) {
				Answer("INTERSTITIAL_NOT_READY");
			} else {
				interstitialShowing = true;
			}
		}

		// Closes what is showing, the interstitial first; says whether anything was closed.
		public bool OnBackPressed()
		{
			if (interstitialShowing) {
				interstitialShowing = false;
				Answer("INTERSTITIAL_BACK");
				return true;
			}
			if (stickeeShowing) {
				stickeeShowing = false;
				return true;
			}
			return false;
		}

		// Starts on the callback object's script, which yields a frame and then hands the answer on.
		void Answer(string response)
		{
			callbackObject.GetComponent<MonoBehaviour>().StartCoroutine(Deliver(response));
		}

		IEnumerator Deliver(string response)
		{
			yield return null;
			callbackObject.SendMessage("OnConfirmation", response);
		}

		public void ProcessRawEvent(string rawEventString)
		{
			string[] parts = rawEventString.Split('|');
			if (parts.Length < 2) {
				Debug.LogError("Mobilecore: bad raw event " + rawEventString);
				return;
			}
			string[] triggers = parts.Length > 2 && parts[2].Length > 0 ? parts[2].Split(',') : new string[0];
			if (parts[1] == "AD_UNIT_READY") {
				readyUnits.Add(parts[0]);
			}
			listener?.OnAdUnitEvent(parts[0], parts[1], triggers);
		}
	}
}
