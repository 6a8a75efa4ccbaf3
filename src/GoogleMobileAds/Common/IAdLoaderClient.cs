using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // <summary>
    // IAdLoaderClient sets ad load listeners.
    // </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// These events report the outcome of LoadAd: a failure, or a loaded custom native
        /// template, the only type in NativeAdType.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // <summary>
        // Loads the ad.
        // </summary>
        void LoadAd(AdRequest request);
    }
}
