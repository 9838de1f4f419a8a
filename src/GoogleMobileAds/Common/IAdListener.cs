namespace GoogleMobileAds.Common
{
    /// <summary>
    /// One method per ad event. Only the failure carries data, its message.
    /// </summary>
    interface IAdListener
    {
        // A callback to allow GoogleMobileAds to communicate back to the C# 
        // runtime.
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
