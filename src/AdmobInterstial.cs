using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobInterstial : MonoBehaviour
{
    InterstitialAd interstitial;
    public void Start()
    {
        RequestInterstitial();
    }
    /// <summary>
    /// The interstitial is created and loaded once, when the object starts.
    /// </summary>
    void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        interstitial = new InterstitialAd(adUnitId);

        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public void ShowAds()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
