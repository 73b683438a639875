namespace GoogleMobileAds.Common
{
    // This interface defines the functions that are required by AdLoader's Impl class to load ads through
    // the platform specific mechanisms that have been put in place.
    public interface IAdLoaderClient
    {
        // Called when an ad request failed to load.
        event System.EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when a CustomNativeAd is received.
        event System.EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs>
            OnCustomNativeTemplateAdLoaded;

        // Loads an ad for the given request.
        //
        // - Parameter request: An AdRequest object that represents a programmatic ad request passed in
        //   from the AdLoader's Impl class.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
