/*
 * Creates one interstitial client at Awake and requests an ad at once. ShowInterstitialBanner
 * shows an ad only when one is loaded, then requests the next, and otherwise does nothing.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdMob : MonoBehaviour {
	public static AdMob Instance;
	public string interstitialAdUnitId;
	IGoogleMobileAdsInterstitialClient interstitial;

	void Awake() {
		Instance = this;
		interstitial = new InterstitialClient();
		interstitial.CreateInterstitialAd(interstitialAdUnitId);
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowInterstitialBanner() {
		if (interstitial.IsLoaded()) {
			interstitial.ShowInterstitial();
			interstitial.LoadAd(new AdRequest());
		}
	}
}
