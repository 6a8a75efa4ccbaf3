/*
 * Adapts the Chartboost SDK's static interstitial calls to the ad platform contract, always at the
 * default location. Caching, checking and showing go through that same location, so the
 * interstitial cached by PreloadInterestial is the one IsInterestialLoaded reports and
 * ShowInterestial shows. Banners are reported unsupported, and the banner methods do nothing, as
 * does Initalize.
 */
using ChartboostSDK;
using UnityEngine;

namespace SYMETRO.Ads.AdPlatforms
{
    [CreateAssetMenu(fileName = "Chartboost Settings", menuName = "AdPlatforms/Chartboost")]
    public class ChartboostPlatform : AbstractAdPlatform
    {
        /// <summary>
        /// Single place choosing the location; changing it moves cache, check and show together.
        /// </summary>
        CBLocation location
        {
            get
            {
                return CBLocation.Default;
            }
        }

        public override string PlatformId
        {
            get
            {
                return "chartboost";
            }
        }

        public override bool IsInterestialLoaded
        {
            get
            {
                return Chartboost.hasInterstitial(location);
            }
        }

        public override bool BannersSupported
        {
            get
            {
                return false;
            }
        }

        public override bool SupportsInterestials
        {
            get
            {
                return true;
            }
        }

        public override void Initalize()
        {
        }

        public override void PreloadInterestial()
        {
            Chartboost.cacheInterstitial(location);
        }

        public override void ShowInterestial()
        {
            Chartboost.showInterstitial(location);
        }

        public override void ShowBanner()
        {
        }

        public override void DestroyBanner()
        {
        }
    }
}
