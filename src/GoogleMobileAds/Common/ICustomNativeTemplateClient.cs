using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Encapsulating class for the app to use a CustomNativeTemplateAd.
    public interface ICustomNativeTemplateClient
    {
        // Returns the ID of the CustomNativeTemplateAd template which was used to load this ad.
        string GetTemplateId();

        // Gets the asset for the given asset key and returns it as an array of bytes. This returns null if
        // the given asset is not an image.
        //
        // - Parameters
        //   - key: The key for the asset which needs to be returned.
        byte[] GetImageByteArray(string key);

        // Performs the click action associated with the asset specified by the given key.
        //
        // - Parameters
        //   - assetName: The key for the asset for which the click action needs to be performed.
        void PerformClick(string assetName);

        // Records an impression to the DFP server.
        void RecordImpression();

        // Returns a list of strings which represent the asset keys for the different assets included in
        // an ad.
        List<string> GetAvailableAssetNames();

        // Gets the value associated with the given asset key and returns it as a string.
        //
        // - Parameters
        // - key: The key for the asset which needs to be returned.
        string GetText(string key);
    }
}
