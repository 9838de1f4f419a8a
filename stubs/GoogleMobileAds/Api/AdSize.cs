// Stand-in for the Google Mobile Ads plugin's ad sizes: only the smart banner, compared by reference.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();

        private AdSize()
        {
        }
    }
}
