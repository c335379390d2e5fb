using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    #region DOC_REMOVE

    /// <summary>
    /// Interface for AdLoaderClient.
    /// </summary>

    #endregion DOC_REMOVE

    public interface IAdLoaderClient
    {
        /// <summary>
        /// Loads ad using supplied ad request.
        /// </summary>
        /// <param name="request">The ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Raised when a LoadAd call fails to load an ad.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a custom native template ad has loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
    }
}
