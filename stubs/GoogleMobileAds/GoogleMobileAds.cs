// Stands in for the Google Mobile Ads platform SDK: it serves no ads. The clients keep the state
// that the host prints: whether the banner is on screen and how many interstitials were shown.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class CustomNativeEventArgs : EventArgs { }
}

namespace GoogleMobileAds
{
#pragma warning disable 67 // events with no cause here: no load fails and no one taps an ad
    public class BannerClient : IBannerClient
    {
        public static bool OnScreen;
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y) { }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void ShowBannerView() { OnScreen = loaded; }
        public void HideBannerView() { OnScreen = false; }
        public void DestroyBannerView() { OnScreen = loaded = false; }
    }

    public class InterstitialClient : IInterstitialClient
    {
        public static int Shown;
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public void CreateInterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return loaded; }

        // An interstitial is shown once; the next one has to be loaded.
        public void ShowInterstitial()
        {
            if (!loaded) return;
            loaded = false;
            Shown++;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void DestroyInterstitial() { loaded = false; }
    }
#pragma warning restore 67
}
