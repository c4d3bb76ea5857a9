using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine.Advertisements;

public static class AdController {

	public enum ADProvider { AdMob, UnityAD }

	public static string adUnitId = "ca-app-pub-3940256099942544/1033173712";
	static IGoogleMobileAdsInterstitialClient interstitial;

	public static void ShowInterstitial(bool adMob) {
		ShowInterstitial(adMob ? ADProvider.AdMob : ADProvider.UnityAD);
	}

	public static void ShowInterstitial(ADProvider provider) {
		if (provider == ADProvider.UnityAD) {
			Advertisement.Show();
			return;
		}
		if (interstitial == null) {
			interstitial = new AdMobInterstitialClient();
			interstitial.CreateInterstitialAd(adUnitId);
			interstitial.LoadAd(new AdRequest());
		}
		if (interstitial.IsLoaded()) interstitial.ShowInterstitial();
		interstitial.LoadAd(new AdRequest());
	}
}
