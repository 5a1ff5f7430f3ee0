/*
 * Lists the calls an interstitial client must provide: create it for an ad unit, load a request,
 * report whether it has loaded, show it and destroy it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
		 internal interface IGoogleMobileAdsInterstitialClient
		 {
				#region Interstitial Ad Lifecycle
		   void CreateInterstitialAd(string adUnitId);

		  void LoadAd(AdRequest request);

		  bool IsLoaded();

		  void ShowInterstitial();

		  void DestroyInterstitial();
		 

				#endregion
		 }
}
