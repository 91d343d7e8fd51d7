namespace GoogleMobileAds.Common
{
    using System;

    /// <summary>
    /// Same shape as IBannerClient: the same events, two create overloads placing the view by
    /// AdPosition or by x and y, then load, show, hide and destroy. Where the comments below say
    /// "banner view", the members act on the native express ad view.
    /// </summary>
    public interface INativeExpressAdClient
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
        void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
            GoogleMobileAds.Api.AdPosition position);

        // Creates the banner view.
        void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, int x, int y);

        // Loads a new ad into the banner view.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Shows the native express ad view on the screen.
        void ShowNativeExpressAdView();

        // Hides the native express ad view from the screen.
        void HideNativeExpressAdView();

        // Destroys the native express ad view.
        void DestroyNativeExpressAdView();
    }
}
