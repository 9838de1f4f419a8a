// Stand-in for the Google Mobile Ads plugin's interstitial ad: forwards calls to its platform client and raises its events.
namespace GoogleMobileAds.Api
{
    using System;
    using Common;

    public class InterstitialAd : IAdListener
    {
        private IGoogleMobileAdsInterstitialClient client;

        public event EventHandler<EventArgs> AdLoaded = delegate {};
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad = delegate {};
        public event EventHandler<EventArgs> AdClosed = delegate {};

        public InterstitialAd(string adUnitId)
        {
            client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }

        void IAdListener.FireAdLoaded()
        {
            AdLoaded(this, EventArgs.Empty);
        }

        void IAdListener.FireAdFailedToLoad(string message)
        {
            AdFailedToLoad(this, new AdFailedToLoadEventArgs() { Message = message });
        }

        void IAdListener.FireAdOpened() {}
        void IAdListener.FireAdClosing() {}

        void IAdListener.FireAdClosed()
        {
            AdClosed(this, EventArgs.Empty);
        }

        void IAdListener.FireAdLeftApplication() {}
    }
}
