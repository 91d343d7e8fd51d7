namespace GoogleMobileAds.Common
{
    using System;

    /// <summary>
    /// Platform client behind an interstitial ad. Load results come through OnAdLoaded or
    /// OnAdFailedToLoad rather than from LoadAd. IsLoaded lets a caller check before calling
    /// ShowInterstitial.
    /// </summary>
    public interface IInterstitialClient
    {
        // Fired when an interstitial ad has loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Fired when an interstitial ad fails to load.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Fired when an interstitial ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Fired when an interstitial ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Fired when the ad created a new app which moved the user away from the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads a new interstitial ad.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Returns true if the interstitial ad is loaded.
        bool IsLoaded();

        // Shows an interstitial ad.
        void ShowInterstitial();

        // Destroys an interstitial ad.
        void DestroyInterstitial();
    }
}
