// Plain stand-in for the Google Mobile Ads plugin's request types and for the ad network:
// an interstitial load is filled at once, and showing it prints what is shown.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api {
	public class AdRequest {
	}

	public class AdSize {
	}
}

namespace GoogleMobileAds.Common {
	internal class InterstitialClient : IGoogleMobileAdsInterstitialClient {
		string adUnitId;
		bool loaded;

		public void CreateInterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = adUnitId != null;
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void ShowInterstitial() {
			if (loaded) {
				Console.WriteLine("Interstitial of " + adUnitId + " shown");
				loaded = false;
			}
		}

		public void DestroyInterstitial() {
			adUnitId = null;
			loaded = false;
		}

		// This ad network offers no in-app purchases, so the listener is never called.
		public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey) {
		}
	}
}
