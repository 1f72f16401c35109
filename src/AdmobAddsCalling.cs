using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Sits in the splash scene and loads the banner that splash shows.
/// </summary>
public class AdmobAddsCalling : MonoBehaviour
{
    public static BannerView bannerView;
    public string adUnitId;
    void Awake()
    {
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());
    }
}
