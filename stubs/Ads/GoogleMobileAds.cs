// Stand-in for the Google Mobile Ads (AdMob) SDK: no ad is served here; banners and
// interstitials keep their state and print what they show.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class AdRequest
    {
        public List<string> TestDevices { get; } = new List<string>();

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        private readonly string unitId;
        private readonly AdPosition position;
        private bool loaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            unitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public void Show()
        {
            if (loaded)
            {
                Debug.Log("AdMob banner shown at " + position + " (unit '" + unitId + "')");
            }
        }

        public void Destroy()
        {
            loaded = false;
            Debug.Log("AdMob banner removed");
        }
    }

    /// <summary>
    /// One show per load.
    /// </summary>
    public class InterstitialAd
    {
        private readonly string unitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            unitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                Debug.Log("AdMob interstitial shown (unit '" + unitId + "')");
            }
        }
    }
}
