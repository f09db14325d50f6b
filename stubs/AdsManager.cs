// Stand-in for the game's ad plug-in (AdMob, Unity Ads, Heyzap, AppLovin). No ad network runs here:
// each call prints what it would do, and the manager keeps what would be on screen (the banner and
// which native ads) for the example's `show`.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();
    public static bool BannerAtTop;

    public bool bannerShown;
    public readonly HashSet<string> nativeAdsShown = new HashSet<string>();

    static void Log(string call)
    {
        Console.WriteLine("AdsManager." + call);
    }

    public void initAdmobInterstitial(string id) { Log("initAdmobInterstitial(" + id + ")"); }
    public void initAdmobBanner(string id) { Log("initAdmobBanner(" + id + ")" + (BannerAtTop ? " at top" : "")); }
    public void initSmallNativeAd(string id, int width, int height, AdPosition position) { Log("initSmallNativeAd(" + id + ", " + width + "x" + height + ", " + position + ")"); }
    public void initLargeNativeAd(string id, int width, int height, AdPosition position) { Log("initLargeNativeAd(" + id + ", " + width + "x" + height + ", " + position + ")"); }
    public void InitUnityadd(string id) { Log("InitUnityadd(" + id + ")"); }
    public void InitHeyzap(string id) { Log("InitHeyzap(" + id + ")"); }
    public void InitAppLovin(string key) { Log("InitAppLovin(" + key + ")"); }
    public void LoadAppLovin() { Log("LoadAppLovin()"); }
    public void RequestRewardBasedVideo(string id) { Log("RequestRewardBasedVideo(" + id + ")"); }

    public void showBanner()
    {
        Log("showBanner()");
        bannerShown = true;
    }

    public void hideBanner()
    {
        Log("hideBanner()");
        bannerShown = false;
    }

    /// <summary>kind is "small", "medium" or "large".</summary>
    public void showNativeAds(string kind)
    {
        Log("showNativeAds(" + kind + ")");
        nativeAdsShown.Add(kind);
    }

    public void hideSmallNativeAd() { HideNative("small"); }
    public void hideMediumNativeAd() { HideNative("medium"); }
    public void hideLargeNativeAd() { HideNative("large"); }

    void HideNative(string kind)
    {
        Log("hide native ad (" + kind + ")");
        nativeAdsShown.Remove(kind);
    }

    public void ShowInterstitail() { Log("ShowInterstitail()"); }
    public void ShowRewardBasedVideo() { Log("ShowRewardBasedVideo()"); }
    public void ShowRewardedUnityADS() { Log("ShowRewardedUnityADS()"); }
    public void ShowAppLovin() { Log("ShowAppLovin()"); }
    public void ShowApLovinRewardedVideo() { Log("ShowApLovinRewardedVideo()"); }
    public void heyzapShow() { Log("heyzapShow()"); }
    public void showTestSuite() { Log("showTestSuite()"); }
    public void showUnityHeyzap() { Log("showUnityHeyzap()"); }
    public void showHeyzapUnity() { Log("showHeyzapUnity()"); }
}
