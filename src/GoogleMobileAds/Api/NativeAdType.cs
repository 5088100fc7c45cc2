namespace GoogleMobileAds.Api
{
    // Specifies that an ad is eligible to be used as an AdLoader Native Ad.
    public enum NativeAdType
    {
        // Custom native ad format.
        CustomTemplate = 0
    }
}
