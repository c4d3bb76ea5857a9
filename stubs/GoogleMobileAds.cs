// Stand-in for the AdMob network: a shown interstitial prints a line.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

class AdMobInterstitialClient : IGoogleMobileAdsInterstitialClient {
	string adUnitId;
	bool loaded;

	public void CreateInterstitialAd(string adUnitId) => this.adUnitId = adUnitId;
	public void LoadAd(AdRequest request) => loaded = true;
	public bool IsLoaded() => loaded;
	public void DestroyInterstitial() => loaded = false;

	public void ShowInterstitial() {
		if (loaded) Debug.Log("AdMob interstitial " + adUnitId);
		loaded = false;
	}
}
