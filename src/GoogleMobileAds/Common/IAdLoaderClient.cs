namespace GoogleMobileAds.Common
{
    using System;

    // Defines the client interface for loading various types of ads. If you add native ad formats update
    // GetAdRequest and remove the type from the not supported exception in PopulateAdLoaderClient.
    // Configuration directions can be found here
    // https://developers.google.com/admob/unity/native
    public interface IAdLoaderClient
    {
        /// <summary>
        /// LoadAd returns nothing; its outcome arrives only through these events, as a failure or a
        /// loaded custom native template ad.
        /// </summary>
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
