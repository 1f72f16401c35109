// Stand-in for the Google Mobile Ads plugin's platform banner client and its ad network, which are
// not here: it remembers the banner it was given and prints a line when the loaded banner is shown.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class BannerClient : IGoogleMobileAdsBannerClient
    {
        string adUnitId;
        AdSize adSize;
        AdPosition position;
        bool loaded;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public void ShowBannerView()
        {
            if (loaded)
                Console.WriteLine($"banner ad {adUnitId} {adSize} shown at {position}");
        }

        public void HideBannerView()
        {
        }

        public void DestroyBannerView() => loaded = false;
    }
}
