/*
 * Hands ad setup and ad display requests to the shared AdsManager instance, using unit IDs,
 * positions and native-ad sizes set in the Inspector. Awake sets game time to normal speed on
 * every scene load. On the first load only, it initializes the interstitial, banner, small and
 * large native ads, Unity Ads, Heyzap and AppLovin, then requests an AppLovin ad, and a static
 * flag stops later loads from repeating this. Most public methods make one AdsManager call each
 * and take no arguments, so they can be wired to UI events. Two of them load scenes instead.
 */
using UnityEngine;

using GoogleMobileAds.Api;
using UnityEngine.UI;
using UnityEngine.Advertisements;



public class adInitialize : MonoBehaviour {

    /// <summary>
    /// Admob Banner
    /// </summary>
    [SerializeField]
    private string BannerId;
    
    /// <summary>
    /// Admob Interstitial Ad
    /// </summary>
    [SerializeField]
    private string InterstitialId;

    /// <summary>
    /// Unityads
    /// </summary>
    [SerializeField]
    private string unityid;

    /// <summary>
    /// APPLOVIN
    /// </summary>
    [SerializeField]
    private string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";

    /// <summary>
    /// Heyzap
    /// </summary>
    [SerializeField]
    private string heyzappid;

    /// <summary>
    /// Admob Rewarded Video Ad
    /// </summary>
    [SerializeField]
    private string admobRewardedVideo;
    /// <summary>
    /// Native ad unit IDs and screen positions, one per size; only the small and large ones are
    /// passed on in Awake.
    /// </summary>
    public string smallNativeID, mediumNativeID, largeNativeID;
    public AdPosition smallNativePosition, mediumNativePosition, largeNativePosition;
    /// <summary>
    /// Native ad sizes in whatever units AdsManager takes; the defaults give a width of 280 and
    /// heights of 80, 132 and 250.
    /// </summary>
    public int smallheight = 80, smallwidth = 280, mediumheight = 132, mediumwidth = 280, largeheight = 250, largewidth = 280;

    /// <summary>
    /// Static, so it keeps its value across scene reloads and is shared by every instance; it is
    /// true until the first Awake finishes the init calls.
    /// </summary>
    public static bool initializeOnce = true;
    // Use this for initialization
    void Awake()
    {
        // This runs outside the flag check, so every scene load with this component starts with
        // time running at normal speed.
        Time.timeScale = 1;
        if (initializeOnce)
        {            
            AdsManager.BannerAtTop = true;
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initSmallNativeAd(smallNativeID, smallwidth, smallheight, smallNativePosition);
            AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);
            AdsManager.Instance.InitUnityadd(unityid);
            AdsManager.Instance.InitHeyzap(heyzappid);

            AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
            // Requests an AppLovin ad right after initialization, the same call that loadApplovin
            // makes.
            AdsManager.Instance.LoadAppLovin();

            // This is cleared only after every init call has returned; if one of them throws, the
            // flag stays true and the next Awake repeats all of them.
            initializeOnce = false;
        }
        
    }

    void Start()
    {
      
    }


    public void showOguryFtn()
    {
    }

    /// <summary>
    /// Admob All ad
    /// </summary>
    #region Admob Rewarded Video
    public void requestAdmobRewarded()
    {
        // Unlike the other units, the rewarded video ID is passed to AdsManager only here, not in
        // Awake.
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
    }

    public void showAdmobRewarded()
    {
        AdsManager.Instance.ShowRewardBasedVideo();
    }
    #endregion

    #region Admob Native Advertisment 
    public void hideNativeAd()
    {
    }

    /// <summary>
    /// Native Large Ad
    /// </summary>
    public void hideLargeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
    }

    /// <summary>
    /// Native Small Ad
    /// </summary>
    public void hideSmallNativeAd()
    {
        AdsManager.Instance.hideSmallNativeAd();
    }

    /// <summary>
    /// Native Medium Ad
    /// </summary>
    public void hideMediumNativeAd()
    {
        AdsManager.Instance.hideMediumNativeAd();
    }

    /// <summary>
    /// Native Small Ad
    /// </summary>
    public void showSmallNativeAd()
    {
        // The size is picked by a string key; the three show methods differ only in "small",
        // "medium" or "large".
        AdsManager.Instance.showNativeAds("small");
    }

    /// <summary>
    /// Native Medium Ad
    /// </summary>
    public void showmediumNativeAd()
    {
        AdsManager.Instance.showNativeAds("medium");
    }


    /// <summary>
    /// Native Large Ad
    /// </summary>
    public void showlargeNativeAd()
    {
        AdsManager.Instance.showNativeAds("large");
    }
    #endregion

    #region Admob Banner
    /// <summary>
    /// Banner Ads
    /// </summary>
    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }


    public void gvrFtn()
    {
        // Loads the scene at build index 1.
        Application.LoadLevel(1);
    }

    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();
    }
    #endregion

    #region Admob Interstitial
    public void loadAdmobInterstitial()
    {
    }

    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }
    #endregion

    /// <summary>
    /// UnityAds
    /// </summary>
    public void showUnityAD()
    {
        AdsManager.Instance.ShowRewardedUnityADS();
    }

    /// <summary>
    /// StartApp
    /// </summary>
    public void showStartApp()
    {
    }

    #region APPLOVIN
    /// <summary>
    /// Applovin interstitial
    /// </summary>
    public void showApplovin()
    {     
        AdsManager.Instance.ShowAppLovin();
    }

    public void loadApplovin()
    {
        AdsManager.Instance.LoadAppLovin();
    }
    #endregion

    #region AppLovin Rewarded video

    public void showRewardedApplovin()
    {
        AdsManager.Instance.ShowApLovinRewardedVideo();
    }
    #endregion

    #region Heyzap
    /// <summary>
    /// Heyzap
    /// </summary>
    public void showHeyzap()
    {
        AdsManager.Instance.heyzapShow();
    }
    #endregion

    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();
    }

    public void VSAds()
    {
        // Loads the scene by name, so "AdScene" must be listed in the build settings.
        Application.LoadLevel("AdScene");
    }



    /// <summary>
    /// Airpush
    /// </summary>
    public void initAirpush()
    {
      
    }

    public void airpushsmartWallAD()
    {
    }

    public void airpushShowAD()
    {
    }
}
