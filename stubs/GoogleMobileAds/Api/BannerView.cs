// Stand-in for the Google Mobile Ads plugin's banner view: forwards every call to its platform client.
namespace GoogleMobileAds.Api
{
    using Common;

    public class BannerView : IAdListener
    {
        private IGoogleMobileAdsBannerClient client;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void Hide()
        {
            client.HideBannerView();
        }

        public void Destroy()
        {
            client.DestroyBannerView();
        }

        // The banner's callers hook no events, so the listener calls end here.
        void IAdListener.FireAdLoaded() {}
        void IAdListener.FireAdFailedToLoad(string message) {}
        void IAdListener.FireAdOpened() {}
        void IAdListener.FireAdClosing() {}
        void IAdListener.FireAdClosed() {}
        void IAdListener.FireAdLeftApplication() {}
    }
}
