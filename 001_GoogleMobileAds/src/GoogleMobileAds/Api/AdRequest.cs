namespace GoogleMobileAds.Api
{
    /// <summary>
    /// What LoadAd asks the ad network for; no targeting is set.
    /// </summary>
    public class AdRequest
    {
    }
}
