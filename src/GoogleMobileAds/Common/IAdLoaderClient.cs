namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    /// <summary>
    /// A client for creating and loading native ads.
    /// </summary>
    public interface IAdLoaderClient
    {

        /// <summary>
        /// Loads a Custom Native Template Ad.
        /// </summary>
        /// <param name="request">The <see cref="AdRequest"/> to be loaded.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Called when an custom native template ad has been loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Called when an ad request failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
    }
}
