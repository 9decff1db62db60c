using UnityEngine;
using GoogleMobileAds.Api;

public class admob : MonoBehaviour
{
    BannerView bannerView;
    public void Start()
    {
        RequestBanner();
    }
    /// <summary>
    /// The banner is created and loaded once, when the object starts, at the bottom of the screen.
    /// </summary>
    void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";

        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    /// <summary>
    /// The banner is destroyed with its object, so a reloaded scene does not add another.
    /// </summary>
    void OnDestroy()
    {
        bannerView.Destroy();
    }
}
