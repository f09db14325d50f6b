/*
 * Exercises the main menu by clicks and the back key. It covers the settings and more panels with
 * their ads, the quit dialog with its muting and delayed time freeze, and play with its delayed
 * interstitial and scene change. It also checks the links, the cash text and which controls stay
 * locked.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Settings()
    {
        Game.Start();
        Game.Click("openSettingPanel");
        Assert.True(Shown("settingPanel"));
        Assert.True(AdsManager.Instance.bannerShown);
        Assert.Contains("large", AdsManager.Instance.nativeAdsShown);

        Game.Click("soundFtn");
        Game.Click("musicFtn");
        Assert.Equal("soundOff", Get<Image>("soundFtn").sprite.name);
        Assert.Equal("musicOff", Get<Image>("musicFtn").sprite.name);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundOff"));
        Assert.Equal(1, PlayerPrefs.GetInt("MusicOff"));
        Assert.False(Get<AudioSource>("underWaterAudio").isPlaying);
        Assert.False(Get<AudioSource>("bgMusic").isPlaying);

        Game.Click("closeSettingPanel");
        Assert.False(Shown("settingPanel"));
        Assert.False(AdsManager.Instance.bannerShown);
        Assert.Empty(AdsManager.Instance.nativeAdsShown);
        Game.Click("openMorePanel");
        Assert.True(Shown("morePanel"));
        Game.Click("closeMorePanel");
        Assert.False(Shown("morePanel"));
    }

    [Fact]
    public void QuitDialog()
    {
        Game.Start();
        // Opening the quit dialog mutes the listener and shows a banner at once, while the time
        // freeze is only expected by 0.7 seconds.
        Game.Back();
        Assert.True(Shown("quitPanel"));
        Assert.False(Shown("menuPanel"));
        Assert.Equal(0, AudioListener.volume);
        Assert.True(AdsManager.Instance.bannerShown);
        Assert.Contains("showUnityHeyzap", Printed);
        Game.Wait(0.7f);
        Assert.Equal(0, Time.timeScale);

        // A second back press closes the dialog and undoes all of it: time, volume and banner.
        Game.Back();
        Assert.False(Shown("quitPanel"));
        Assert.True(Shown("menuPanel"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.False(AdsManager.Instance.bannerShown);

        Game.Back();
        Game.Click("NoQuit");
        Assert.True(Shown("menuPanel"));
        Game.Click("openSettingPanel");
        // With settings open, back closes settings and must not open the quit dialog.
        Game.Back();
        Assert.False(Shown("settingPanel"));
        Assert.False(Shown("quitPanel"));
        Game.Back();
        Game.Click("YesQuit");
        Assert.Contains("Application.Quit", Printed);
    }

    [Fact]
    public void PlayFromTheMenu()
    {
        Game.Start();
        Game.Click("playBtnFtn");
        Assert.True(Shown("loadingBarPanel"));
        // Back is ignored while loading, so no quit dialog appears.
        Game.Back();
        Assert.False(Shown("quitPanel"));
        // The interstitial is due between 4.9 and 5.1 seconds after the click, right after the
        // banner is hidden. The scene changes to levelSelection only within the next 0.5 seconds.
        Game.Wait(4.9f);
        Assert.DoesNotContain("ShowInterstitail", Printed);
        Game.Wait(0.2f);
        // Carriage returns are stripped so the line break between the two calls matches whatever
        // line ending was printed.
        Assert.Contains("hideBanner()\nAdsManager.ShowInterstitail()", Printed.Replace("\r", ""));
        Assert.Equal("MainMenu", Host.sceneName);
        Game.Wait(0.5f);
        Assert.Equal("levelSelection", Host.sceneName);
    }

    [Fact]
    public void MenuLinksAndCash()
    {
        Game.Start();
        PlayerPrefs.SetInt("cash", 250);
        Host.Frame();
        Assert.Equal("250", Get<Text>("cash").text);
        foreach (string link in new[] { "privacyPolicyFtn", "MoreGamesFtn", "beeGamePromo", "spaceJourneyPromo", "shareFtn" })
            Game.Click(link);
        Assert.Contains("OpenURL: http://www.studio-games.example/privacy.htm", Printed);
        Assert.Contains("OpenURL: https://play.google.com/store/apps/dev?id=", Printed);
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.vr.brilliant.bee.adventure", Printed);
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.vr.space.journey", Printed);
        Assert.Contains("Share: Killer Shark Attack VR https://play.google.com/store/apps/details?id=com.under.water.fishing.vr", Printed);
    }

    [Fact]
    public void SoundAndMusicAreLockedWhileTheQuitDialogIsOpenOrWhileLoading()
    {
        Game.Start();
        Game.Back();
        // While the dialog is open the sound click must change nothing, and once play has been
        // clicked the music click must change nothing either.
        Game.Click("soundFtn");
        Assert.Equal(0, PlayerPrefs.GetInt("SoundOff"));
        Game.Back();
        Game.Click("playBtnFtn");
        Game.Click("musicFtn");
        Assert.Equal(0, PlayerPrefs.GetInt("MusicOff"));
    }

    [Fact]
    public void ClosingTheQuitDialogBeforeTimeFreezesCancelsTheFreeze()
    {
        Game.Start();
        Game.Back();
        Game.Wait(0.3f);
        // The dialog is closed at 0.3 seconds, before the freeze is due, so even 0.9 seconds in
        // all after it opened the scale stays 1.
        Game.Click("NoQuit");
        Game.Wait(0.6f);
        Assert.Equal(1, Time.timeScale);
    }
}
