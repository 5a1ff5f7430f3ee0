/*
 * Lists the calls a banner client must provide: create it for an ad unit, size and position, then
 * load, show, hide and destroy it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
 internal interface IGoogleMobileAdsBannerClient
 {
		#region BannerView Lifecycle

  void CreateBannerView(
   string adUnitId, AdSize adSize, AdPosition position);

  void LoadAd(AdRequest request);

  void ShowBannerView();

  void HideBannerView();

  void DestroyBannerView();
  #endregion
 }
}
