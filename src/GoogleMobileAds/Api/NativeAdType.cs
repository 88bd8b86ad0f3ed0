namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad types Google provides for native ads.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate = 0,
    }
}
