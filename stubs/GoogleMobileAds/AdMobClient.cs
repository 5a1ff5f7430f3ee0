// Stand-in for the AdMob client, not the ad network: it keeps whether an interstitial is loaded and
// prints one line for each thing it does.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    internal class AdMobClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        string ad;
        bool loaded;

        void Say(string what) => Console.WriteLine("AdMob: " + what + " " + ad);

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            ad = "banner " + adUnitId + " " + adSize.Width + "x" + adSize.Height + " at " + position;
            Say("create");
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            ad = "interstitial " + adUnitId;
            Say("create");
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Say("load");
        }

        public bool IsLoaded() => loaded;

        public void ShowInterstitial()
        {
            loaded = false;
            Say("show");
        }

        public void ShowBannerView() => Say("show");
        public void HideBannerView() => Say("hide");
        public void DestroyBannerView() => Say("destroy");
        public void DestroyInterstitial() => Say("destroy");
    }
}
