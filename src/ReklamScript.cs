using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Banner and interstitial ads. Each client is created and loaded on first use; an interstitial is
/// shown once, so the next one is loaded right after it.
/// </summary>
public static class ReklamScript
{
    const string BannerId = "ca-app-pub-3940256099942544/6300978111";
    const string InterstitialId = "ca-app-pub-3940256099942544/1033173712";

    static IBannerClient banner;
    static IInterstitialClient interstitial;

    public static void BannerGoster()
    {
        if (banner == null)
        {
            banner = new BannerClient();
            banner.CreateBannerView(BannerId, AdSize.Banner, AdPosition.Bottom);
            banner.LoadAd(new AdRequest());
        }
        banner.ShowBannerView();
    }

    public static void BannerGizle()
    {
        if (banner != null)
        {
            banner.HideBannerView();
        }
    }

    public static void InsterstitialGoster()
    {
        if (interstitial == null)
        {
            interstitial = new InterstitialClient();
            interstitial.CreateInterstitialAd(InterstitialId);
            interstitial.LoadAd(new AdRequest());
        }
        if (interstitial.IsLoaded())
        {
            interstitial.ShowInterstitial();
            interstitial.LoadAd(new AdRequest());
        }
    }
}
