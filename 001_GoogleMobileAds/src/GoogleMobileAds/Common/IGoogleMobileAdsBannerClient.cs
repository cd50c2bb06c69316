/*
 * Operations a platform banner client offers: create a view for an ad unit, size and position,
 * then load, show, hide and destroy it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);

        void ShowBannerView();
        void HideBannerView();

        void DestroyBannerView();
    }
}
