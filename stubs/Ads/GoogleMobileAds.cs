// Stand-in for the Google Mobile Ads (AdMob) SDK: no ad is served here; banners and
// interstitials keep their request and print what they show, and for which test devices.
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

    /// <summary>
    /// A built request keeps its own copy of the builder's test devices.
    /// </summary>
    public class AdRequest
    {
        private readonly List<string> testDevices;

        private AdRequest(List<string> testDevices)
        {
            this.testDevices = new List<string>(testDevices);
        }

        public class Builder
        {
            private readonly List<string> testDevices = new List<string>();

            public Builder AddTestDevice(string deviceId)
            {
                testDevices.Add(deviceId);
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(testDevices);
            }
        }

        internal string Describe(string unitId)
        {
            string text = " (unit '" + unitId + "')";
            return testDevices.Count == 0 ? text : text + " as a test ad for " + string.Join(", ", testDevices);
        }
    }

    public class BannerView
    {
        private readonly string unitId;
        private readonly AdPosition position;
        private AdRequest loaded;

        /// <summary>
        /// adSize is ignored in this stub; the real SDK sizes the banner by it.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            unitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = request;
        }

        public void Show()
        {
            if (loaded != null)
            {
                Debug.Log("AdMob banner shown at " + position + loaded.Describe(unitId));
            }
        }

        public void Destroy()
        {
            loaded = null;
            Debug.Log("AdMob banner removed");
        }
    }

    /// <summary>
    /// One show per load.
    /// </summary>
    public class InterstitialAd
    {
        private readonly string unitId;
        private AdRequest loaded;

        public InterstitialAd(string adUnitId)
        {
            unitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = request;
        }

        /// <summary>
        /// IsLoaded is true at once after LoadAd here, whereas the real SDK loads over the network
        /// and reports it only when the ad arrives.
        /// </summary>
        public bool IsLoaded()
        {
            return loaded != null;
        }

        public void Show()
        {
            if (loaded != null)
            {
                Debug.Log("AdMob interstitial shown" + loaded.Describe(unitId));
                loaded = null;
            }
        }

        public void Destroy()
        {
            loaded = null;
        }
    }
}
