using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as Unity's is, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class IntroTests
{
    [Fact]
    public void LevelIntroShowsTheLevelsNameAndObjectiveInBothEyes()
    {
        Host.NewRun();
        PlayerPrefs.SetInt("levels", 3);
        GameObject panel = new GameObject("levelDescriptionPanel");
        panel.SetActive(false);
        levelDescriptionManager intro = panel.AddComponent<levelDescriptionManager>();
        intro.levelNameText = panel.AddComponent<Text>();
        intro.leftlevelName = panel.AddComponent<Text>();
        intro.levelDescription = panel.AddComponent<Text>();
        intro.leftlevelDescription = panel.AddComponent<Text>();

        panel.SetActive(true);

        Assert.Equal("Level 3", intro.levelNameText.text);
        Assert.Equal("Level 3", intro.leftlevelName.text);
        Assert.Equal("kill 70 fish in 3 minutes", intro.levelDescription.text);
        Assert.Equal("kill 70 fish in 3 minutes", intro.leftlevelDescription.text);
    }
}
