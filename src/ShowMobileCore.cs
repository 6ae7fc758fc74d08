using UnityEngine;

public class ShowMobileCore : MonoBehaviour {

	private MobilecoreExample mobileCore;
	public bool isMobileCoreAllow = true;
	// Use this for initialization
	void Awake () {
		mobileCore = GameObject.Find ("MobileCore").GetComponent<MobilecoreExample> ();
		if (isMobileCoreAllow) {
			mobileCore.ShowStickee();
		} else {
			mobileCore.HideStickee();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
