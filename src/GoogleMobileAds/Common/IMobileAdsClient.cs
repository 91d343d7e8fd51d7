namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Per-platform client for SDK-wide setup, separate from the per-format ad clients.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Initializes Google's Mobile Ads SDK for your app's AdMob APP Identifier.
        void Initialize(string appId);
    }
}
