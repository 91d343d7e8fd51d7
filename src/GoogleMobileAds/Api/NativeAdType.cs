namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom template ad.
        /// </summary>
        CustomTemplate
    }
}
