// Stand-in for Google's mobile ads plugin, not the plugin itself: no network. A loaded banner is
// shown at its position until Destroy, a loaded interstitial is shown once by Show; each is
// recorded in AdLog.Shown so that the program can show it. The enums stand in
// src/GoogleMobileAds/Api/.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public static class AdLog
    {
        public static readonly List<string> Shown = new List<string>();
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        private readonly string shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => shown = "banner at " + position;

        public void LoadAd(AdRequest request) => AdLog.Shown.Add(shown);

        public void Destroy() => AdLog.Shown.Remove(shown);
    }

    public class InterstitialAd
    {
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded) {
                loaded = false;
                AdLog.Shown.Add("interstitial");
            }
        }
    }
}
