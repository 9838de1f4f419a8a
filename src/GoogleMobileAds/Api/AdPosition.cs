/*
 * Where a banner is placed on screen, with fixed integer values.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top = 0,
        Bottom = 1
    }
}
