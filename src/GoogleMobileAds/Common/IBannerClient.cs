namespace GoogleMobileAds.Common
{
    using System;
    
    /// <summary>
    /// Platform client behind a banner ad. CreateBannerView places the view either by an AdPosition
    /// anchor or by explicit x and y. LoadAd, Show, Hide and Destroy then act on that view.
    /// </summary>
    public interface IBannerClient
    {
        // Fired when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Fired when an error occurs while an ad is loaded into the banner view.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Fired when the ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Fired when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Fired when the ad created a new app which moved the user away from the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates the banner view.
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
            GoogleMobileAds.Api.AdPosition position);

        // Creates the banner view.
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, int x, int y);

        // Loads a new ad into the banner view.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
