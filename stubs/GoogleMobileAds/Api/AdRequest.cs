// Stand-in for the Google Mobile Ads plugin's ad request; the plugin and its ad network are not here.
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// What a banner asks its ad network for; made with AdRequest.Builder.
    /// </summary>
    public class AdRequest
    {
        AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }
}
