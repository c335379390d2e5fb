/*
 * Reads a custom native template ad's id, its image bytes and text by asset key, and its asset
 * names, and reports clicks and impressions back to the ad.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    #region DOC_REMOVE

    /// <summary>
    /// Interface for CustomNativeTemplateAdClient.
    /// </summary>

    #endregion DOC_REMOVE

    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
