// Stand-in for the Google Mobile Ads plugin's ad request: built empty, since the callers set nothing on it.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
