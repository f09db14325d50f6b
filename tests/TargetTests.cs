/*
 * Drives a running game scene through the GameTest helpers: a level is started, prey is placed in
 * reach or touched, simulated time is advanced with Game.Wait, and the test then checks static
 * counters, score, UI panels, animations, saved PlayerPrefs and the loaded scene. The counters on
 * sharkControl, scoreManager and the attack scripts are static and shared between tests. Tests
 * that place prey at a fixed point pass false as StartLevel's second argument.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TargetTests : GameTest
{
    /// <summary>Bites during the intro, while the shark waits at the origin: each time the prey is put in reach and left there for 0.4 s.</summary>
    static void Bite(string prey, int times)
    {
        for (int i = 0; i < times; i++)
        {
            Game.Put(prey, new Vector3(0, 0, 2));
            Game.Wait(0.4f);
        }
    }

    /// <summary>
    /// Waits for startGame and then 5.1 s, the 3.1 s to the reloading or coming-soon state plus 2 s
    /// to the stats panels seen in TimerAndLevelEnd, so the stats text is filled in when this
    /// returns.
    /// </summary>
    static void ClearAndShowStats()
    {
        WaitUntil(() => sharkControl.startGame);
        Game.Wait(5.1f);
    }

    [Fact]
    public void DolphinsAndPredators()
    {
        // Three bites 0.4 s apart kill one dolphin: it is hidden, dolphinCounter is 1,
        // dolphinTarget drops to 1 and the score becomes 50.
        StartLevel(6);
        for (int i = 0; i < 3; i++)
        {
            PutAhead(2, "dolphin1");
            Game.Wait(0.4f);
        }
        Assert.False(Shown("dolphin1"));
        Assert.Equal(1, dolphinAttackDamage.dolphinCounter);
        Assert.Equal(1, sharkControl.dolphinTarget);
        Assert.Equal(50, scoreManager.score);

        StartLevel(8, false);
        // An orca also needs three bites; level 8 has three orcas, so predatorTarget falls from 3
        // to 2.
        Bite("orca1", 3);
        Assert.Equal(1, predatorAttackScript.predatorCounter);
        Assert.Equal(2, sharkControl.predatorTarget);
        Assert.True(Get<riggedfishAttack>("orca1").isDead);
        // Biting an orca that is already dead adds nothing to predatorCounter, and it stays shown
        // until about 1.3 s later.
        Bite("orca1", 2);
        Assert.Equal(1, predatorAttackScript.predatorCounter);
        Game.Wait(1.3f);
        Assert.False(Shown("orca1"));
    }

    [Fact]
    public void ADolphinDiesOnlyAfterItsBitesEachCountingOncePerWindow()
    {
        StartLevel(6, false);
        riggedfishAttack dolphin = Get<riggedfishAttack>("dolphin1");
        // In reach every frame for 0.6 s: bites count at its start and once the 0.35 s window ends.
        Game.Put("dolphin1", new Vector3(0, 0, 2));
        // Two bites 0.3 s apart leave the dolphin alive and dolphinTarget at 2, so the kill needs
        // a third bite.
        Game.Wait(0.3f);
        Game.Put("dolphin1", new Vector3(0, 0, 2));
        Game.Wait(0.3f);
        Assert.True(Shown("dolphin1"));
        Assert.False(dolphin.isDead);
        Assert.Equal(2, sharkControl.dolphinTarget);
        Bite("dolphin1", 1);
        Assert.False(Shown("dolphin1"));
        Assert.True(dolphin.isDead);
        Assert.Equal(1, sharkControl.dolphinTarget);
    }

    [Fact]
    public void TimerAndLevelEnd()
    {
        StartLevel(1, false);
        foreach (string school in new[] { "school1", "school2", "school3" })
            Touch(school);
        // The level-clear state appears one frame after startGame, once all three schools have
        // been touched.
        WaitUntil(() => sharkControl.startGame);
        Host.Frame();
        Assert.True(sharkControl.levelClear);
        Assert.True(Get<Animation>("cameraRig").IsPlaying("camLevelClear"));
        Assert.False(Get<VRCamera>("head").enabled);
        Game.Wait(3.1f);
        // Clearing level 1 saves the level 2 unlock as the string "true".
        Assert.Equal("true", PlayerPrefs.GetString("level2Unlocked"));
        Assert.True(Shown("reloading") && Shown("leftreloading"));
        Assert.False(Shown("comingSoon") || Shown("levelClearPanel"));
        Game.Wait(2);
        Assert.True(Shown("levelClearPanel") && Shown("leftlevelClearPanel") && Shown("statsPanel") && Shown("leftstatsPanel"));
        Assert.False(Shown("gamePlayPanel"));
        // For a fish level, statsKills shows 30, the same figure as the level's starting target.
        Assert.Equal("30", Get<Text>("statsKills").text);
        Assert.Equal("1500", Get<Text>("leftstatsCash").text);
        Game.Wait(2);
        Assert.Equal("adScene", Host.sceneName);
    }

    [Fact]
    public void TheTimerTicksUnder10SecondsPulsesUnder7AndTimeOutEndsInGameOver()
    {
        StartLevel(1);
        Host.Frame();
        Assert.False(Shown("timerTick"));
        Assert.Equal("30", Get<Text>("target").text);
        // The tick shows after 81 s, the pulse starts 2.5 s later and time-over follows 6.7 s
        // after that, about 90.2 s in all.
        Game.Wait(81);
        Assert.True(Shown("timerTick"));
        Assert.False(Get<Animation>("timer").IsPlaying("timerPulse"));
        Game.Wait(2.5f);
        Assert.True(Get<Animation>("timer").IsPlaying("timerPulse") && Get<Animation>("lefttimer").IsPlaying("timerPulse"));
        Game.Wait(6.7f);
        Assert.True(Shown("timeOverText") && Shown("lefttimeOverText"));
        Assert.True(Get<Animation>("cameraRig").IsPlaying("camLevelClear"));
        Game.Wait(3);
        Assert.True(Shown("gameOverPanel") && Shown("statsPanel"));
        // Running out of time stores gameOver as the game mode, then the ad scene loads as it does
        // after a clear.
        Assert.Equal("gameOver", PlayerPrefs.GetString("gameMode"));
        Game.Wait(2);
        Assert.Equal("adScene", Host.sceneName);
    }

    [Fact]
    public void ClearingLevel8ShowsComingSoonUnlocksNothingAndCountsPredators()
    {
        // Level 8 is cleared by killing all three orcas; there statsKills counts predators, giving
        // 3.
        StartLevel(8, false);
        foreach (string orca in new[] { "orca1", "orca2", "orca3" })
            Bite(orca, 3);
        ClearAndShowStats();
        Assert.True(Shown("comingSoon") && Shown("leftcomingSoon"));
        Assert.False(Shown("reloading"));
        Assert.False(PlayerPrefs.HasKey("level9Unlocked"));
        Assert.Equal("3", Get<Text>("statsKills").text);
    }

    [Fact]
    public void ClearingADolphinLevelCountsDolphins()
    {
        StartLevel(6, false);
        Bite("dolphin1", 3);
        Bite("dolphin2", 3);
        ClearAndShowStats();
        // Level 6 unlocks level 7, and its kill stat counts the two dolphins.
        Assert.Equal("true", PlayerPrefs.GetString("level7Unlocked"));
        Assert.Equal("2", Get<Text>("statsKills").text);
    }

    [Fact]
    public void CountersScoreAndReviveCountAreZeroedWhenALevelStarts()
    {
        // Nonzero values are set first, so zeros after StartLevel and one frame show that the
        // level start resets them.
        sharkControl.fishKilled = 5;
        scoreManager.score = 100;
        dolphinAttackDamage.dolphinCounter = 3;
        predatorAttackScript.predatorCounter = 2;
        sharkAttackScript.reviveCounter = 4;
        StartLevel(6, false);
        Host.Frame();
        Assert.Equal(0, sharkControl.fishKilled);
        Assert.Equal(0, scoreManager.score);
        Assert.Equal(0, dolphinAttackDamage.dolphinCounter);
        Assert.Equal(0, predatorAttackScript.predatorCounter);
        Assert.Equal(0, sharkAttackScript.reviveCounter);
    }
}
