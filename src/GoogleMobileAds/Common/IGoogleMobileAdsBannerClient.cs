using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// CreateBannerView sets the unit id, size and position. The later calls take none of these.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize,
            AdPosition position);

        void LoadAd(AdRequest request);

        // Shows the banner ad if hidden. 
        void ShowBannerView();

        // Hides the ad from view when displayed. Allows it to continue loading
        // ads in the background.
        void HideBannerView();

        // Destroys the banner ad (disposing it) freeing up all resources.
        void DestroyBannerView();
    }
}
