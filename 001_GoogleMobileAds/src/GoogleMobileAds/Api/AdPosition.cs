/*
 * Screen edges where a banner ad can be placed.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    };
}
