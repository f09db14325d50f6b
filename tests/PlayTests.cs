/*
 * Plays levels from the intro to the end of a run: intro text and camera, swimming speed, the
 * turn-around at the edge, eating fish, enemy and mine damage, death, pause, restart, menu and
 * revive. Each test starts a level with StartLevel, then places or touches objects and waits. It
 * then reads the scripts' static fields, the health and which objects are shown. Passing false to
 * StartLevel is used where play must not have begun.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : GameTest
{
    [Fact]
    public void LevelIntro()
    {
        // Level 3 plays in scene level2, and both the plain and the left-prefixed copies of the
        // intro text must match.
        StartLevel(3, false);
        Assert.Equal("scene level2", Host.sceneName);
        foreach (string eye in new[] { "", "left" })
        {
            Assert.Equal("Level 3", Get<Text>(eye + "levelName").text);
            Assert.Equal("kill 70 fish in 3 minutes", Get<Text>(eye + "levelDescription").text);
        }
        // By 2.1 seconds the fade-out shows and by 3.6 the description panel is gone, yet play has
        // not begun and the camera runs an intro clip.
        Game.Wait(2.1f);
        Assert.True(Shown("fadeOut"));
        Game.Wait(1.5f);
        Assert.False(Shown("levelDescriptionPanel"));
        Animation camera = Get<Animation>("cameraRig");
        Assert.True(camera.IsPlaying("camIntro1") || camera.IsPlaying("camIntro2"));
        Assert.False(sharkControl.startGame);

        WaitUntil(() => sharkControl.startGame);
        Assert.True(Get<Animation>("shark").IsPlaying("PA_SharkSwimClip"));
        Assert.True(Get<VRCamera>("head").enabled);
        Assert.True(Shown("gamePlayPanel") && Shown("leftgamePlayPanel"));
    }

    [Fact]
    public void SwimmingAndBounds()
    {
        StartLevel(1);
        Vector3 start = Shark.position;
        // Facing 90 degrees the shark swims along x, 5.5 to 6.1 units in one second, with under
        // 0.5 of drift in z.
        Game.Look(90);
        Game.Wait(1);
        Assert.InRange(Shark.position.x - start.x, 5.5f, 6.1f);
        Assert.InRange(Shark.position.z - start.z, 0, 0.5f);

        Game.Look(0);
        // At z = 58 the turn-around warning shows in both eyes within a second, and three seconds
        // later it is gone with the shark's forward z under 0.5.
        Game.Put("sharkRig", new Vector3(0, 0, 58));
        Game.Wait(1);
        Assert.True(Shown("turnAround") && Shown("leftturnAround"));
        Game.Wait(3);
        Assert.False(Shown("turnAround"));
        Assert.True(Shark.forward.z < 0.5f);
    }

    [Fact]
    public void Hunting()
    {
        StartLevel(1);
        // With a school 2.5 units ahead, one frame moves fish1_1 forward in z while fish1_0 stays
        // at 0.
        Game.Put("school1", Shark.position + new Vector3(0, 0, 2.5f));
        Host.Frame();
        Assert.True(Find("fish1_1").transform.localPosition.z > 0.2f);
        Assert.Equal(0, Find("fish1_0").transform.localPosition.z);

        Game.Wait(0.5f);
        Assert.InRange(sharkControl.fishKilled, 1, 10);
        // Each fish scores 50 and counts off the target of 30; for example 4 kills give 200 points
        // and 26 left.
        Assert.Equal(50 * sharkControl.fishKilled, scoreManager.score);
        Assert.Equal(30 - sharkControl.fishKilled, sharkControl.targetAmount);
        Assert.True(Shown("school1Blood"));
        Game.Wait(1);
        Assert.False(Shown("school1Blood"));
    }

    [Fact]
    public void EnemiesAndMines()
    {
        StartLevel(4);
        // From level 4 an enemy placed 3.5 units ahead has its z fall within 0.1 seconds;
        // EnemiesChaseOnlyFromLevel4 expects level 3 to leave it in place.
        PutAhead(3.5f, "enemy1");
        float placed = Find("enemy1").transform.position.z;
        Game.Wait(0.1f);
        Assert.True(Find("enemy1").transform.position.z < placed);

        WaitUntil(() => Health < 1);
        // One enemy hit takes 0.1 off a health of 1, shows the same on the left bar, shakes the
        // camera and plays the hit clip.
        Assert.Equal(0.9f, Health, 3);
        Assert.Equal(0.9f, Get<sharkControl>("sharkRig").lefthealthBarFG.fillAmount, 3);
        Assert.True(Get<cameraShake>("cameraRig").enabled);
        Assert.True(Shown("hitEffect"));
        Assert.True(Get<Animation>("shark").IsPlaying("PA_SharkHitClip"));
        Game.Wait(0.6f);
        // The enemy is flagged stung 0.6 seconds after the hit and cleared again by 3.6.
        Assert.True(Get<riggedfishAttack>("enemy1").stung);
        Game.Wait(3);
        Assert.False(Shown("hitEffect"));
        Assert.False(Get<riggedfishAttack>("enemy1").stung);

        Touch("mine1");
        Assert.Equal(0.8f, Health, 3);
        Assert.True(Shown("mine1Explosion"));
        Assert.False(Shown("mine1Body"));
        // A mine takes 0.1 more (0.9 to 0.8) and explodes only once, so a second touch leaves
        // health at 0.8.
        Touch("mine1");
        Assert.Equal(0.8f, Health, 3);
    }

    [Fact]
    public void EnemiesChaseOnlyFromLevel4()
    {
        StartLevel(3);
        PutAhead(3.5f, "enemy1");
        float placed = Find("enemy1").transform.position.z;
        Game.Wait(0.1f);
        Assert.True(Find("enemy1").transform.position.z >= placed);
    }

    [Fact]
    public void ASquidTintsTheSharkGreenInsteadOfTheHitEffectAndTheTintEnds()
    {
        StartLevel(1);
        Material skin = Get<SkinnedMeshRenderer>("shark").material;
        Touch("squid");
        Assert.Equal(new Color(0, 1, 0), skin.color);
        Assert.False(Shown("hitEffect"));
        Game.Wait(6);
        Assert.Equal(Color.white, skin.color);
    }

    [Fact]
    public void HealthRunsOutAndTheSharkDiesOnlyOnce()
    {
        StartLevel(4);
        KillShark();
        Assert.True(sharkControl.isDead);
        Assert.Equal(0, Health);
        // Touches after death must not cause a second death. The game-over panel appears between
        // 5.8 seconds (2.1 + 3.7) and 6.1 seconds after KillShark, and gameover is printed only
        // once.
        Game.Wait(2.1f);
        Touch("enemy1", "enemy2", "squid");
        Game.Wait(3.7f);
        Assert.False(Shown("gameOverPanel"));
        Game.Wait(0.3f);
        Assert.True(Shown("gameOverPanel") && Shown("leftgameOverPanel"));
        Assert.Single(Regex.Matches(Printed, "gameover"));
    }

    [Fact]
    public void BackDoesNothingBeforePlayStarts()
    {
        StartLevel(1, false);
        Game.Back();
        Assert.False(Shown("PausePanel"));
        Assert.Equal("Play", sharkControl.gameMode);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Pause()
    {
        StartLevel(1);
        Game.Back();
        Assert.True(Shown("PausePanel") && Shown("pauseCamera"));
        Assert.False(Shown("gamePlayPanel") || Shown("leftgamePlayPanel"));
        Assert.False(Get<VRCamera>("head").enabled);
        // Pause slows time to 0.03 rather than stopping it, mutes the listener and shows a banner;
        // the next back press restores all of it.
        Assert.Equal(0.03f, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(AdsManager.Instance.bannerShown);
        Game.Back();
        Assert.False(Shown("PausePanel"));
        Assert.True(Shown("gamePlayPanel") && Get<VRCamera>("head").enabled);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);

        Touch("school1");
        PlayerPrefs.SetInt("cash", 100);
        sharkAttackScript.reviveCounter = 2;
        Game.Back();
        Game.Click("restartFtn");
        Host.Frame();
        // Touching school1 is worth 500 cash, added to the 100 stored when the level is restarted
        // from pause.
        Assert.Equal(100 + 500, PlayerPrefs.GetInt("cash"));
        Assert.Equal(0, sharkAttackScript.reviveCounter);
        Assert.Equal("scene level2", Host.sceneName);
        Assert.False(sharkControl.startGame);
    }

    [Fact]
    public void MenuFromPauseSavesTheScoreAndGoesToLevelSelection()
    {
        StartLevel(1);
        Touch("school1");
        sharkAttackScript.reviveCounter = 2;
        Game.Back();
        Game.Click("menuFtn");
        Host.Frame();
        Assert.Equal(500, PlayerPrefs.GetInt("cash"));
        Assert.Equal(0, sharkAttackScript.reviveCounter);
        Assert.Equal("levelSelection", Host.sceneName);
    }

    [Fact]
    public void Revive()
    {
        StartLevel(4);
        string level = Host.sceneName;
        KillShark();
        // Revive hides the HUD and VR rig for the rewarded ad and sets the mode to Revive;
        // Continue restores them with full health.
        Game.Click("reviveFtn");
        Assert.True(Shown("rewardedAd"));
        Assert.False(Shown("HUD") || Shown("VRSetup(Clone)"));
        Assert.Equal("Revive", sharkControl.gameMode);

        Game.Click("Continue");
        Assert.False(Shown("rewardedAd"));
        Assert.True(Shown("HUD") && Shown("VRSetup(Clone)"));
        Assert.False(sharkControl.isDead);
        Assert.Equal(1, Health);
        Assert.Equal("Play", sharkControl.gameMode);
        Animation camera = Get<Animation>("cameraRig");
        Assert.True(camera.IsPlaying("camLevelClear"));
        Assert.Equal(-1, camera["camLevelClear"].speed);
        Assert.Equal(0, camera["camLevelClear"].time);
        Assert.True(Get<Animation>("shark").IsPlaying("PA_SharkSwimClip"));
        Assert.True(Get<VRCamera>("head").enabled);
        Assert.Equal(1, AudioListener.volume);
        Game.Wait(1);
        // One second into the revived play the timer fill is 0.97 to 0.99, just below full.
        Assert.InRange(Get<Image>("timerFill").fillAmount, 0.97f, 0.99f);
        Game.Wait(7);
        Assert.Equal("Play", sharkControl.gameMode);
        Assert.False(Shown("gameOverPanel"));
        Assert.Equal(level, Host.sceneName);

        // After time over the camera clip is rewound from its end; a level cleared later plays it forwards.
        StartLevel(1);
        WaitUntil(() => sharkControl.timeOver);
        Game.Click("reviveFtn");
        Game.Click("Continue");
        camera = Get<Animation>("cameraRig");
        Assert.Equal(3, camera["camLevelClear"].time);
        foreach (string school in new[] { "school4", "school5", "school6" })
            Touch(school);
        Host.Frame();
        Assert.True(sharkControl.levelClear);
        Assert.Equal(1, camera["camLevelClear"].speed);
    }

    [Fact]
    public void WithNoAdStartedIn22SecondsTheReviveIsTurnedDown()
    {
        StartLevel(1);
        // Revive is clicked here during play, not after a death. The rewarded ad stays open up to
        // 22 seconds with none started, then game over and stats show, and the ad scene follows
        // within two more seconds.
        Game.Click("reviveFtn");
        Game.Wait(21.9f);
        Assert.True(Shown("rewardedAd"));
        Game.Wait(0.2f);
        Assert.False(Shown("rewardedAd"));
        Assert.True(Shown("gameOverPanel") && Shown("statsPanel"));
        Assert.Equal("GameOver", sharkControl.gameMode);
        Game.Wait(2);
        Assert.Equal("adScene", Host.sceneName);
    }
}
