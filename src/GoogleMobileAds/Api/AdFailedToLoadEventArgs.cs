using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This class holds the arguments for ad failed to load event.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Additional information about the error.
        /// </summary>
        public string Message { get; set; }
    }
}
