/*
 * Adapts Unity Ads to the ad platform contract. Initalize starts the SDK with the Android game ID
 * and the test flag. Readiness and showing then use the SDK's default placement.
 * PreloadInterestial does nothing, so readiness depends on the SDK's own loading after
 * initialization. Banners are reported unsupported and their methods do nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

namespace SYMETRO.Ads.AdPlatforms
{
    [CreateAssetMenu(fileName = "Unity Ads Settings", menuName = "AdPlatforms/UnityAds")]
    public class UnityAdPlatform : AbstractAdPlatform
    {
        public string gameIdAndroid;
        public string gameIdIOS;
        public bool testAds;

        public override string PlatformId
        {
            get
            {
                return "unity";
            }
        }

        public override bool IsInterestialLoaded
        {
            get
            {
                return Advertisement.IsReady();
            }
        }

        public override bool BannersSupported
        {
            get
            {
                return false;
            }
        }

        #region AbstractAdPlatform implementation

        public override void Initalize()
        {
            // Must run before IsInterestialLoaded can become true or ShowInterestial can show an
            // ad.
            Advertisement.Initialize(gameIdAndroid, testAds);
        }

        public override bool SupportsInterestials
        {
            get
            {
                return true;
            }
        }

        public override void PreloadInterestial()
        {
        }

        public override void ShowInterestial()
        {
            Advertisement.Show();
        }

        public override void ShowBanner()
        {
        }

        public override void DestroyBanner()
        {
        }

        #endregion
    }
}
