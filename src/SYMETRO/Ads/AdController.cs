/*
 * Routes ad requests to ad platform assets loaded from Resources/AdPlatforms, ranked by descending
 * priority. The first read of Instance builds the one controller, which initializes every platform
 * and then preloads interstitials on each that supports them. An interstitial is shown by the
 * highest-ranked platform that supports one and has it loaded, and a banner by the highest-ranked
 * that supports banners. Preloading and banner removal reach every supporting platform, and
 * nothing happens when no platform qualifies.
 */
using System.Linq;
using SYMETRO.Ads.AdPlatforms;
using UnityEngine;

namespace SYMETRO.Ads
{
    public class AdController
    {
        static AdController _instance;

        readonly AbstractAdPlatform[] platforms;

        AdController()
        {
            platforms = Resources.LoadAll<AbstractAdPlatform>("AdPlatforms").OrderByDescending(p => p.priority).ToArray();

            foreach (var platform in platforms)
                platform.Initalize();

            PreloadInterestial();
        }

        public static AdController Instance
        {
            get
            {
                _instance = _instance ?? new AdController();

                return _instance;
            }
        }

        public void PreloadInterestial()
        {
            foreach (var platform in platforms.Where(p => p.SupportsInterestials))
                platform.PreloadInterestial();
        }

        public void ShowInterestial()
        {
            var platform = platforms.FirstOrDefault(p => p.SupportsInterestials && p.IsInterestialLoaded);

            if (platform != null)
                platform.ShowInterestial();
        }

        public void ShowBanner()
        {
            var platform = platforms.FirstOrDefault(p => p.BannersSupported);

            if (platform != null)
                platform.ShowBanner();
        }

        public void DestroyBanner()
        {
            foreach (var platform in platforms.Where(p => p.BannersSupported))
                platform.DestroyBanner();
        }
    }
}
