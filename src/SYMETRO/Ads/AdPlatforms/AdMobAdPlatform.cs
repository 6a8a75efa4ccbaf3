/*
 * Runs Google Mobile Ads as one ad platform, stored as an asset whose inspector fields hold ad
 * unit IDs, test devices and banner size and position. It holds at most one interstitial and one
 * banner at a time, both built from the Android unit IDs and loaded with a request from
 * createRequest. The interstitial members need PreloadInterestial to have run first. ShowBanner
 * and DestroyBanner coordinate through the banner field being set or null.
 */
using GoogleMobileAds.Api;
using System.Collections.Generic;
using UnityEngine;

namespace SYMETRO.Ads.AdPlatforms
{
    [CreateAssetMenu(fileName = "AdMob Settings", menuName = "AdPlatforms/AdMob")]
    public class AdMobAdPlatform : AbstractAdPlatform
    {
        /// <summary>
        /// Null until ShowBanner runs and again after DestroyBanner; while set, ShowBanner does
        /// nothing.
        /// </summary>
        BannerView bannerView;
        /// <summary>
        /// Null until PreloadInterestial first runs; each later preload replaces it.
        /// </summary>
        InterstitialAd interstitalAd;

        /// <summary>
        /// Added to every banner and interstitial request built by createRequest.
        /// </summary>
        public string[] testDevices;
        public string androidAdUnitId;
        public string iosAdUnitId;

        public string androidInterestialUnitId;
        public string iosInterestialUnitId;

        /// <summary>
        /// Default to a smart banner at the bottom; changes apply only to banners created
        /// afterwards.
        /// </summary>
        public AdSize adSize = AdSize.SmartBanner;
        public AdPosition bannerAdLocation = AdPosition.Bottom;

        public override string PlatformId
        {
            get
            {
                return "admob";
            }
        }

        public override bool IsInterestialLoaded
        {
            get
            {
                // Dereferences the interstitial without a null check, so PreloadInterestial must
                // have run first.
                return interstitalAd.IsLoaded();
            }
        }

        public override bool BannersSupported
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsInterestials
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Nothing to set up; ads are created when preloading or showing.
        /// </summary>
        public override void Initalize()
        {
        }

        /// <summary>
        /// Each call destroys the previous interstitial object, replaces it with a new one and
        /// starts a fresh load.
        /// </summary>
        public override void PreloadInterestial()
        {
            // The old ad is destroyed before its reference is overwritten, so its native resources
            // are released.
            if (interstitalAd != null)
                interstitalAd.Destroy();

            // Uses the Android interstitial unit ID on every build target.
            interstitalAd = new InterstitialAd(androidInterestialUnitId);
            interstitalAd.LoadAd(createRequest());
        }

        private AdRequest createRequest()
        {
            var builder = new AdRequest.Builder();

            // Test devices go onto the builder, as a built request's list is a copy. A null array
            // throws, so testDevices must be at least empty.
            foreach (var device in testDevices)
                builder.AddTestDevice(device);

            return builder.Build();
        }

        public override void ShowInterestial()
        {
            // Shows whatever the last preload loaded; throws if PreloadInterestial never ran.
            interstitalAd.Show();
        }

        public override void ShowBanner()
        {
            if (bannerView != null)
                return;

            // Creates, loads and shows the banner in one step; Show is called without waiting for
            // the load to finish.
            bannerView = new BannerView(androidAdUnitId, adSize, bannerAdLocation);
            bannerView.LoadAd(createRequest());
            bannerView.Show();
        }

        public override void DestroyBanner()
        {
            if (bannerView == null)
                return;

            bannerView.Destroy();
            // Clearing the field lets the next ShowBanner build a fresh banner.
            bannerView = null;
        }
    }
}
