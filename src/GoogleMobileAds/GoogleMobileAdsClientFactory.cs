/*
 * Builds the ad clients behind the banner and interstitial interfaces; both methods always return
 * the Android implementation and pass along the caller's listener.
 */
namespace GoogleMobileAds
{
    using Common;

    internal class GoogleMobileAdsClientFactory
    {
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {
			return new GoogleMobileAds.Android.AndroidBannerClient(listener);
        }

        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
        {
			return new GoogleMobileAds.Android.AndroidInterstitialClient(listener);
        }
    }
}
