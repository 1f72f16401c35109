/*
 * Internal contracts for platform ad code: IAdListener receives ad lifecycle events, while the
 * interstitial and banner clients are each created from an ad unit id and then loaded with an
 * AdRequest.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();
        
        void FireAdLeftApplication();
    }
    
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        
        bool IsLoaded();

        void ShowInterstitial();
        
        void DestroyInterstitial();
    }
    
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Position picks one of the AdPosition screen anchors for the banner.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
    
}
