/*
 * Enumerates native ad kinds; its only member is the custom template.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate,
    }
}
