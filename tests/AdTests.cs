/*
 * Drives the game through its ad scenes and checks the loaded scene, the time scale and the text
 * printed for each ad call. One test reaches the ad scene from the main menu's quit dialog and
 * quits with the back key. The other walks the demo scenes' buttons in turn.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AdTests : GameTest
{
    [Fact]
    public void AdScene()
    {
        adInitialize.initializeOnce = true;
        Game.Start();
        Game.Back();
        // The quit dialog has frozen time within 0.7 seconds, so entering the ad scene must set
        // the scale back to 1.
        Game.Wait(0.7f);
        Assert.Equal(0, Time.timeScale);
        Game.Click("VSAds");
        Game.Wait(0.02f);
        Assert.Equal("adScene", Host.sceneName);
        Assert.Equal(1, Time.timeScale);
        Game.Wait(0.02f);
        Assert.Contains("ImmersiveAds: VR ad shown", Printed);
        // The 3D ad is due between 1.94 seconds (0.02 + 0.02 + 1.9) and 2.14 seconds after the
        // click.
        Game.Wait(1.9f);
        Assert.DoesNotContain("3D VAST ad called", Printed);
        Game.Wait(0.2f);
        Assert.Contains("3D VAST ad called", Printed);
        Assert.Single(Regex.Matches(Printed, "initAdmobBanner"));

        Game.Click("showAdmobBanner");
        Game.Click("showSmallNativeAd");
        Assert.True(AdsManager.Instance.bannerShown);
        Assert.Contains("small", AdsManager.Instance.nativeAdsShown);
        Game.Click("showHeyzap");
        Assert.Contains("AdsManager.heyzapShow()", Printed);

        Game.Back();
        string printed = Printed;
        // The back-key hook must print before the quit call.
        Assert.True(printed.IndexOf("onBackPressed(StartAppBackPlugin)") < printed.IndexOf("Application.Quit"));
        Assert.Contains("Application.Quit", printed);
    }

    [Fact]
    public void AdDemoNavigation()
    {
        InterstitialAdData.ReturnScene = null;
        Game.Start("GVR Ad Scene");
        Game.Click("interstitialAD");
        Assert.Equal("GVR Ad Scene", InterstitialAdData.ReturnScene);
        Host.Frame();
        Assert.Equal("InterstitialScene", Host.sceneName);
        string[,] buttons = { { "rewardedVideoFtn", "RewardDemoScene" }, { "backToAdScene", "Standard_sample" }, { "restartFtn", "RewardDemoScene" },
            { "backToCubeDemo", "CubeDemoScene" }, { "backToGVRScene", "GVR Ad Scene" } };
        for (int i = 0; i < buttons.GetLength(0); i++)
        {
            Game.Click(buttons[i, 0]);
            Host.Frame();
            Assert.Equal(buttons[i, 1], Host.sceneName);
        }
    }
}
