// Stand-in for the Google Mobile Ads plugin's banner; the plugin and its ad network are not here.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Hands each call on to its banner client.
    /// </summary>
    public class BannerView
    {
        readonly IGoogleMobileAdsBannerClient client = new BannerClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request) => client.LoadAd(request);
        public void Show() => client.ShowBannerView();
    }
}
