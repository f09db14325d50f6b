/*
 * Drives the in-level screens: it restores audio and time on start, swaps the gameplay, pause,
 * game-over, level-clear and stats panels, and records progress in PlayerPrefs. gameOverFtn,
 * reviveFtn and levelClearFtn set the static sharkControl.gameMode string. Game over and level
 * clear then chain Invoke delays into loading the ad scene. Escape and the pause button both go
 * through Paused, which toggles between "Play" and "Pause" and ignores every other mode. Every
 * panel change is mirrored on its "left" twin so both copies show the same state.
 */
using UnityEngine;
using UnityEngine.UI;
using StartApp;

public class GUIManager : MonoBehaviour {
    public VRCamera vrCameraScript;

    AsyncOperation async;

    public GameObject pauseCamera;
    public Transform bgMusic;
    /// <summary>
    /// Each panel has a "left" counterpart that every method switches alongside it, so a new panel
    /// needs its twin added to each call.
    /// </summary>
    public GameObject gameOverPanel, leftgameOverPanel, gamePlayPanel, leftgamePlayPanel, PausePanel, levelClearPanel, leftlevelClearPanel, statsPanel, leftstatsPanel;
    public Text cash, leftcash, fishKilled, leftfishKilled;
    public GameObject reloading, comingSoon, leftreloading, leftcomingSoon;
    public AudioSource underWaterAudio;
    /// <summary>
    /// Set only by reviveFtn, so MusicReviveFtn reactivates the rig only after a revive has found
    /// and hidden it.
    /// </summary>
    private GameObject VRSetup;
    public GameObject rewardedAd,parent;

    private string level;

    // Use this for initialization
    void Start () {

       
        // SoundOff 0 means sound is on and drives the underwater loop; background music follows
        // MusicOff below.
        if (PlayerPrefs.GetInt("SoundOff") == 0)
        {
            underWaterAudio.Play();
        }
        else
        {
            underWaterAudio.Pause();
        }

        

        // Resets the 0.03 time scale and zero volume that a previous pause or game over may have
        // left behind.
        Time.timeScale = 1;
        AudioListener.volume = 1;

        if (PlayerPrefs.GetInt("MusicOff") == 1)
        {
            bgMusic.GetComponent<AudioSource>().Pause();
        }
        else
        {
            bgMusic.GetComponent<AudioSource>().Play();
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    /// <summary>
    /// Undoes reviveFtn once the revive is granted, restoring audio, full time and the VR rig
    /// hidden there.
    /// </summary>
    public void MusicReviveFtn()
    {
        if (PlayerPrefs.GetInt("SoundOff") == 0)
        {
            underWaterAudio.Play();
        }
        else
        {
            underWaterAudio.Pause();
        }

        Time.timeScale = 1;
        AudioListener.volume = 1;



        if (PlayerPrefs.GetInt("MusicOff") == 1)
        {
            bgMusic.GetComponent<AudioSource>().Pause();
        }
        else
        {
            bgMusic.GetComponent<AudioSource>().Play();
        }


        if (VRSetup != null)
        {
            VRSetup.SetActive(true);
        }
    }

    public void OpenstatPanel()
    {
        statsPanel.SetActive(true);
        leftstatsPanel.SetActive(true);
        cash.text = "" + scoreManager.score;

        leftcash.text = "" + scoreManager.score;
        
        // The counter shown depends on the level, for example levels 6 shows dolphinCounter:
        // levels up to 5 read the shark count, 6 and 7 the dolphin count, and 8 the predator
        // count. Above 8 neither text is updated and both keep their previous value.
        if (PlayerPrefs.GetInt("levels") <= 5)
        {
            fishKilled.text = sharkControl.fishKilled.ToString();

            leftfishKilled.text = sharkControl.fishKilled.ToString();
        }
        else if (PlayerPrefs.GetInt("levels") <= 7)
        {
            fishKilled.text = dolphinAttackDamage.dolphinCounter.ToString();

            leftfishKilled.text = dolphinAttackDamage.dolphinCounter.ToString();
        }
        else if (PlayerPrefs.GetInt("levels") == 8)
        {
            fishKilled.text = predatorAttackScript.predatorCounter.ToString();

            leftfishKilled.text = predatorAttackScript.predatorCounter.ToString();
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape pauses only after the game has started; Paused itself decides between pausing
            // and resuming.
            if(sharkControl.startGame)
            Paused();
        }
    }



    public void gameOverFtn()
    {
        print("gameover");
        // Audio is muted at once, while the ad scene loads 2 seconds later via Invoke; that delay
        // runs on scaled time, so it waits while timeScale is 0.
        AudioListener.volume = 0;
        gameOverPanel.SetActive(true);

        leftgameOverPanel.SetActive(true);

        sharkControl.gameMode = "GameOver";
        gamePlayPanel.SetActive(false);
        leftgamePlayPanel.SetActive(false);
        OpenstatPanel();
        PlayerPrefs.SetString("gameMode", "gameOver");

            Invoke("LoadVSAds", 2);
    }

    public void reviveFtn()
    {
        print("revive");
        // Hides the parent object and shows the rewarded ad object; the VR rig is looked up by its
        // clone name and kept in VRSetup for MusicReviveFtn.
        sharkControl.gameMode = "Revive";
        parent.SetActive(false);
        rewardedAd.SetActive(true);

        VRSetup = GameObject.Find("VRSetup(Clone)");
        if (VRSetup != null)
        {
            VRSetup.SetActive(false);
        }
    }

    public void levelClearFtn()
    {
        // Unlocks the next level by writing the string "true" under its key; for example levels 3
        // writes level4Unlocked. Level 8 has no next key.
        if (PlayerPrefs.GetInt("levels") == 1)
        {
            PlayerPrefs.SetString("level2Unlocked", "true");
        }
        else if (PlayerPrefs.GetInt("levels") == 2)
        {
            PlayerPrefs.SetString("level3Unlocked", "true");
        }
        else if (PlayerPrefs.GetInt("levels") == 3)
        {
            PlayerPrefs.SetString("level4Unlocked", "true");
        }
        else if (PlayerPrefs.GetInt("levels") == 4)
        {
            PlayerPrefs.SetString("level5Unlocked", "true");
        }
        else if (PlayerPrefs.GetInt("levels") == 5)
        {
            PlayerPrefs.SetString("level6Unlocked", "true");
        }
        else if(PlayerPrefs.GetInt("levels") == 6)
        {
            PlayerPrefs.SetString("level7Unlocked", "true");
        }
        else if (PlayerPrefs.GetInt("levels") == 7)
        {
            PlayerPrefs.SetString("level8Unlocked", "true");
        }

        // Below level 8 the clear screen shows the reloading object; level 8 and above show
        // comingSoon instead.
        if (PlayerPrefs.GetInt("levels") < 8)
        {
            comingSoon.SetActive(false);
            reloading.SetActive(true);

            leftcomingSoon.SetActive(false);
            leftreloading.SetActive(true);
        }
        else
        {
            comingSoon.SetActive(true);
            reloading.SetActive(false);

            leftcomingSoon.SetActive(true);
            leftreloading.SetActive(false);
        }

        // The panel appears 2 seconds later and showLevelClearPanel waits another 2, so adScene
        // loads about 4 seconds after this call.
        Invoke("showLevelClearPanel", 2);
    }

    void showLevelClearPanel()
    {
        print("level clear");
        sharkControl.gameMode = "LevelClear";
        gamePlayPanel.SetActive(false);
        leftgamePlayPanel.SetActive(false);
        levelClearPanel.SetActive(true);

        leftlevelClearPanel.SetActive(true);

        OpenstatPanel();
        AudioListener.volume = 0;
        // Records which ending was reached in PlayerPrefs before the ad scene loads.
        PlayerPrefs.SetString("gameMode", "levelClear");

            Invoke("LoadVSAds", 2);
    }

    void LoadVSAds()
    {
        Application.LoadLevel("adScene");
    }

    void timeScaleSet()
    {
        Time.timeScale = 0;
    }

    public void restartFtn()
    {
        // Banks the level score into persistent cash and saves before reloading, so the earnings
        // survive the scene change; menuFtn does the same.
        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + scoreManager.score);
        PlayerPrefs.Save();
        Application.LoadLevel(Application.loadedLevel);
        // The static revive count is reset here because a static value is not cleared by loading a
        // scene.
        sharkAttackScript.reviveCounter = 0;
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.hideLargeNativeAd();
    }

    public void menuFtn()
    {
        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + scoreManager.score);
        PlayerPrefs.Save();
        Application.LoadLevel("levelSelection");
        sharkAttackScript.reviveCounter = 0;
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.hideLargeNativeAd();
    }

    public void resumeFtn()
    {
        pauseCamera.SetActive(false);
        vrCameraScript.enabled = true;
        gamePlayPanel.SetActive(true);

        leftgamePlayPanel.SetActive(true);

        PausePanel.SetActive(false);
        statsPanel.SetActive(false);
        leftstatsPanel.SetActive(false);
        sharkControl.gameMode = "Play";
        // Restores the full speed and volume that Paused lowered.
        Time.timeScale = 1;
        AudioListener.volume = 1;


        AdsManager.Instance.hideBanner();
        AdsManager.Instance.hideLargeNativeAd();
    }

    public void Paused()
    {
        if (sharkControl.gameMode == "Play")
        {
            sharkControl.gameMode = "Pause";
            PausePanel.SetActive(true);
            vrCameraScript.enabled = false;
            pauseCamera.SetActive(true);
            gamePlayPanel.SetActive(false);
            leftgamePlayPanel.SetActive(false);
            // Time runs at 3% rather than stopping, so scaled timers and Invoke calls still
            // advance slowly while paused.
            Time.timeScale = .03f;
            AudioListener.volume = 0;

            // The banner and native ad shown here are hidden again by resumeFtn.
            AdsManager.Instance.showHeyzapUnity();
            AdsManager.Instance.showBanner();
            AdsManager.Instance.showNativeAds("large");
        }
        else if(sharkControl.gameMode.Equals("Pause"))
        {
            resumeFtn();
        }
    }
}
