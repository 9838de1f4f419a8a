// Stand-in for the Google Mobile Ads Android interstitial: no network; a load is answered at once, or later by the host's call.
namespace GoogleMobileAds.Android
{
    using Api;
    using Common;

    public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        // When set, LoadAd leaves the answer to AnswerWithAd or AnswerWithFailure.
        public static bool AnswerLater;

        // The latest interstitial client, for the host.
        public static AndroidInterstitialClient Last;

        private IAdListener listener;
        private bool loaded;

        public string AdUnitId { get; private set; }

        internal AndroidInterstitialClient(IAdListener listener)
        {
            this.listener = listener;
            Last = this;
        }

        public static void Reset()
        {
            AnswerLater = false;
            Last = null;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            AdUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            if (!AnswerLater)
            {
                AnswerWithAd();
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        // Opens the ad, which the user then closes; a shown ad is used up.
        public void ShowInterstitial()
        {
            loaded = false;
            listener.FireAdOpened();
            listener.FireAdClosed();
        }

        public void DestroyInterstitial()
        {
        }

        public void AnswerWithAd()
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        // The network's failure, such as no fill.
        public void AnswerWithFailure(string message)
        {
            listener.FireAdFailedToLoad(message);
        }
    }
}
