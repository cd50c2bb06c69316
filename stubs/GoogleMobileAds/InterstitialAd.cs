// Stand-in for the ad network's interstitial (not the ad network): asked to load, it is loaded;
// shown, it writes one line and is no longer loaded. Compiled into the game assembly, because
// the client interface it implements is internal there.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd : IGoogleMobileAdsInterstitialClient
    {
        string adUnitId;
        bool loaded;

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            loaded = false;
            Console.WriteLine("ad: interstitial " + adUnitId + " shown");
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }

        public void Show()
        {
            ShowInterstitial();
        }
    }
}
