namespace GoogleMobileAds.Api
{
    // <summary>
    // Native ad type constants.
    // </summary>
    public enum NativeAdType
    {
        // <summary>
        // Programmer defined native ad template.
        // </summary>
        CustomTemplate
    }
}
