/*
 * Checks the level selection screen. Lock icons follow the unlock keys in PlayerPrefs and music
 * follows MusicOff. A locked level only takes the click, an open one stores its number and loads
 * its scene, and back returns to the menu.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
    [Fact]
    public void LevelSelection()
    {
        Game.Start();
        // Level 6 is unlocked by a string value, not an int.
        PlayerPrefs.SetString("level6Unlocked", "true");
        PlayerPrefs.SetInt("MusicOff", 1);
        Load("levelSelection");
        Assert.False(Shown("level1Lock"));
        Assert.True(Shown("level2Lock"));
        Assert.False(Shown("level6Lock"));
        Assert.False(Get<AudioSource>("bgMusic").isPlaying);
        Assert.True(Get<AudioSource>("underWaterAudio").isPlaying);

        Game.Click("level6");
        Assert.Equal(6, PlayerPrefs.GetInt("levels"));
        Assert.True(Shown("loadingBarPanel"));
        Host.Frame();
        // Level buttons map onto fewer scenes: level 6 loads scene level3, while level 1 below
        // loads scene level2.
        Assert.Equal("scene level3", Host.sceneName);
    }

    [Fact]
    public void ALockedLevelOnlyClicksAndLeavesTheChoiceOpen()
    {
        Game.Start("levelSelection");
        Game.Click("level3");
        Host.Frame();
        Assert.Equal("levelSelection", Host.sceneName);
        Assert.False(Shown("loadingBarPanel"));
        Game.Click("level1");
        Host.Frame();
        Assert.Equal("scene level2", Host.sceneName);
    }

    [Fact]
    public void TheBackButtonAndTheBackKeyReturnToTheMenu()
    {
        Game.Start("levelSelection");
        Game.Click("backBtnFtn");
        Host.Frame();
        Assert.Equal("MainMenu", Host.sceneName);
        Load("levelSelection");
        Game.Back();
        Assert.Equal("MainMenu", Host.sceneName);
        Assert.False(AdsManager.Instance.bannerShown);
    }
}
