using GoogleMobileAds.Api;
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client for the mobile ads SDK. </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initializes the Google mobile ads SDK.
        /// </summary>
        /// <param name="appId">Your AdMob app Id.</param>
        void Initialize(string appId);

        /// <summary>
        /// Sets the application volume.
        /// </summary>
        /// <param name="volume">Scale of 0.0 (silent) to 1.0 (full volume).</param>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Mutes or unmutes all Google Mobile Ads video content adsrendered by the SDK.
        /// </summary>
        /// <param name="muted">Mutes the application if set to <c>true</c>, unmutes
        /// it otherwise.</param>
        void SetApplicationMuted(bool muted);
    }

    /// <summary>
    /// Client for a custom native template ad.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the identifier of the custom native template.
        /// </summary>
        /// <returns>The template identifier.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the image as a byte array mapped to the specified asset name.
        /// </summary>
        /// <param name="key">Key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets a list of available assets names.
        /// </summary>
        /// <returns>The available assets names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Returns the text value corresponding with a specified asset name.
        /// </summary>
        /// <returns>The text.</returns>
        string GetText(string key);

        /// <summary>
        /// Performs the click action corresponding with a specified asset name.
        /// </summary>
        /// <param name="assetName">The asset name.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression.
        /// </summary>
        void RecordImpression();
    }

    /// <summary>
    /// Client that loads ads through LoadAd and reports the results through its two events.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Occurs when the native custom template ad is loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Occurs when an Ad failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Loads an ad with the specified GoogleMobileAds.api.ad.AdRequest
        /// </summary>
        /// <param name="request"> The GoogleMobileAds.api.ad.AdRequest to use.</param>
        void LoadAd(AdRequest request);
    }
}
