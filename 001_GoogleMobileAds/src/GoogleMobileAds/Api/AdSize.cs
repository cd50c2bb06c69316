namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The banner size that CreateBannerView takes.
    /// </summary>
    public class AdSize
    {
    }
}
