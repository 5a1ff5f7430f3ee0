/*
 * Requests AdMob banner and interstitial ads, making a new client for each request, and shows the
 * interstitial only when that client reports it loaded. A later request replaces the earlier
 * client. ShowAdmobIntertitial needs RequestInterstitial to have run first, since it reads that
 * field.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdPlacementSample : MonoBehaviour
{
    public string bannerAdUnitId = "banner-ad-unit-id";
    public string interstitialAdUnitId = "interstitial-ad-unit-id";

    private IGoogleMobileAdsBannerClient banner;
    private IGoogleMobileAdsInterstitialClient interstitial;

    public void RequestBanner()
    {
        banner = new AdMobClient();
        banner.CreateBannerView(bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
        banner.LoadAd(new AdRequest());
    }

    public void RequestInterstitial()
    {
        interstitial = new AdMobClient();
        interstitial.CreateInterstitialAd(interstitialAdUnitId);
        interstitial.LoadAd(new AdRequest());
    }

    public void ShowAdmobIntertitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.ShowInterstitial();
        }
    }
}
