/*
 * Abstract ScriptableObject base for ad platforms: each subclass supplies an id, initialization,
 * interstitial support, loading and showing, and banner support, showing and removal.
 */
using UnityEngine;

namespace SYMETRO.Ads.AdPlatforms
{
    public abstract class AbstractAdPlatform : ScriptableObject
    {
        public int priority;
        public abstract string PlatformId { get; }

        public abstract void Initalize();

        public abstract bool SupportsInterestials { get; }
        public abstract bool IsInterestialLoaded { get; }

        public abstract void PreloadInterestial();
        public abstract void ShowInterestial();

        public abstract bool BannersSupported { get; }
        public abstract void ShowBanner();
        public abstract void DestroyBanner();
    }
}
