// Stand-in for the Google Mobile Ads Android banner: no network; keeps the banner's settings and visibility for the host to read.
namespace GoogleMobileAds.Android
{
    using Api;
    using Common;

    public class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        // The latest banner client, for the host.
        public static AndroidBannerClient Last;

        private IAdListener listener;

        public string AdUnitId { get; private set; }
        public AdSize Size { get; private set; }
        public AdPosition Position { get; private set; }
        public bool Showing { get; private set; }
        public bool Destroyed { get; private set; }

        internal AndroidBannerClient(IAdListener listener)
        {
            this.listener = listener;
            Last = this;
        }

        public static void Reset()
        {
            Last = null;
        }

        // As on the device, a created banner is on screen until hidden.
        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            AdUnitId = adUnitId;
            Size = adSize;
            Position = position;
            Showing = true;
        }

        // Answered at once with an ad.
        public void LoadAd(AdRequest request)
        {
            listener.FireAdLoaded();
        }

        public void ShowBannerView()
        {
            Showing = true;
        }

        public void HideBannerView()
        {
            Showing = false;
        }

        public void DestroyBannerView()
        {
            Showing = false;
            Destroyed = true;
        }
    }
}
