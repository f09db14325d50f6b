/*
 * Runs the main menu: it writes default preferences, keeps the sound and music toggles in step
 * with PlayerPrefs, and opens or closes the settings, more and quit panels together with matching
 * ad calls. Escape in Update closes whichever panel is open first, and otherwise toggles the quit
 * prompt, which freezes time after a short delay. Pressing play sets playBtnClicked and shows the
 * loading bar. A coroutine then shows an interstitial before starting an asynchronous load of the
 * level selection scene, whose progress Update copies into the bar.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using StartApp;

public class MainMenuScript : MonoBehaviour {

    /// <summary>
    /// isMoreActive and settingOn let Escape close whichever of these panels is open before it
    /// reaches the quit prompt.
    /// </summary>
    private bool isMoreActive;
    public GameObject morePanel;
    public Text cashText;

    /// <summary>
    /// Assigned by showAdCoroutine and read each frame by Update to fill the loading bar.
    /// </summary>
    AsyncOperation async;

    /// <summary>
    /// loadingbar enables the progress display, QuitMenu tracks the quit prompt, and soundBool and
    /// musicBool mirror the stored preferences and choose the toggle sprites.
    /// </summary>
    private bool loadingbar, QuitMenu, soundBool, musicBool;
    public Image soundBG,musicBG;
    public Sprite soundOff, soundOn, musicOn, musicOff;
    public AudioSource BgMusic;
    public AudioClip clickSound;

    public GameObject quitPanel, loadingBarPanel;

    private bool playBtnClicked;

    public AudioSource underWaterAudio;
    public Image LoadingBar;
       
    private string levelName;

    public GameObject settingPanel;
    public bool settingOn;
    public GameObject menuPanel;

    public GameObject nativeFrame;
    public static bool showFrame;

	// Use this for initialization
	void Start () {
        isMoreActive = false;
        settingOn = false;
        // The only scene this menu loads.
        levelName = "levelSelection";
        loadingbar = false;
        Time.timeScale = 1;

        QuitMenu = false;
        playBtnClicked = false;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Runs in Start because Update and the toggles read SoundOff, MusicOff and levels
        // afterwards.
        preferenceStatus();
    }

    public void openSettingPanel()
    {
        clickFtn();
        settingOn = true;
        settingPanel.SetActive(true);

        // The banner and native ad opened here are hidden again by closeSettingPanel;
        // openMorePanel and closeMorePanel pair the same way.
        AdsManager.Instance.showBanner();
        AdsManager.Instance.showNativeAds("large");

       
    }

    public void openMorePanel()
    {
        clickFtn();
        isMoreActive = true;
        morePanel.SetActive(true);

        AdsManager.Instance.showBanner();
        AdsManager.Instance.showNativeAds("large");
    }

    public void closeMorePanel()
    {
        clickFtn();
        isMoreActive = false;
        morePanel.SetActive(false);

        AdsManager.Instance.hideBanner();
        AdsManager.Instance.hideLargeNativeAd();
    }

    public void closeSettingPanel()
    {
        clickFtn();
        settingOn = false;
        settingPanel.SetActive(false);

        AdsManager.Instance.hideBanner();
        AdsManager.Instance.hideLargeNativeAd();

        nativeFrame.SetActive(false);

    }

    void setTimeScale()
    {
        Time.timeScale = 0;
    }

    // Update is called once per frame
    void Update () {
        // Cash is reread from PlayerPrefs every frame, so the amount banked by a level scene
        // appears here.
        cashText.text = PlayerPrefs.GetInt("cash").ToString();
                
        
            if (Input.GetKeyDown(KeyCode.Escape) && !playBtnClicked)
            {
                // Order matters: the more panel closes first, then settings, and only with neither
                // open does Escape toggle the quit prompt.
                if (isMoreActive)
                {
                        closeMorePanel();
                }
                else if (settingOn)
                {
                        closeSettingPanel();
                }
                else
                {
                        QuitMenu = !QuitMenu;

                    if (QuitMenu)
                    {
                        quitPanel.SetActive(true);
                        menuPanel.SetActive(false);

                        // Time stops 0.667 seconds after the prompt opens rather than at once.
                        // Both closing paths cancel this pending call, so closing quickly does not
                        // leave the menu frozen.
                        Invoke("setTimeScale", 0.667f);
                        
                        AdsManager.Instance.showUnityHeyzap();
                        // Mutes only when sound is enabled; closing restores volume under the same
                        // check.
                        if (PlayerPrefs.GetInt("SoundOff") == 0)
                        {
                            AudioListener.volume = 0;

                        }

                        AdsManager.Instance.showBanner();
                        AdsManager.Instance.showNativeAds("large");

                    }
                    else if(!QuitMenu)
                    {
                        quitPanel.SetActive(false);
                        menuPanel.SetActive(true);

                        CancelInvoke("setTimeScale");
                        Time.timeScale = 1;

                        if (PlayerPrefs.GetInt("SoundOff") == 0)
                        {
                            AudioListener.volume = 1;

                        }

                        AdsManager.Instance.hideBanner();
                        AdsManager.Instance.hideLargeNativeAd();

                        nativeFrame.SetActive(false);
                    }
                }
                
            }

            if (loadingbar && async != null)
            {
                LoadingBar.fillAmount = async.progress;

                // Async progress tops out near 0.9 until the scene activates, so at 0.89 the bar
                // jumps to 0.97 instead of stalling.
                if (async.progress >= 0.89f)
                {
                    LoadingBar.fillAmount = 0.97f;
                }
            }
       
        LoadALevel(levelName);
    }

    IEnumerator LoadALevel(string levelName)
    {
        async = Application.LoadLevelAsync(levelName);
        yield return async;
    }

    public void beeGamePromo()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.vr.brilliant.bee.adventure&hl=en");
    }

    public void spaceJourneyPromo()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.vr.space.journey&hl=en");
    }

    /// <summary>
    /// Button form of the Escape close branch, undoing the same steps: panels, pending freeze,
    /// volume and ads.
    /// </summary>
    public void NoQuit()
    {
        quitPanel.SetActive(false);
        menuPanel.SetActive(true);
        QuitMenu = false;
        clickFtn();

        CancelInvoke("setTimeScale");
        Time.timeScale = 1;

        if (PlayerPrefs.GetInt("SoundOff") == 0)
        {
            AudioListener.volume = 1;

        }

        AdsManager.Instance.hideBanner();
        AdsManager.Instance.hideLargeNativeAd();

        nativeFrame.SetActive(false);
    }

    public void YesQuit()
    {
        clickFtn();
        Application.Quit();
    }

    /// <summary>
    /// Writes defaults only for missing keys (sound and music on, levels 1), then sets the flags,
    /// sprites and playback from the stored values.
    /// </summary>
    void preferenceStatus()
    {
        if (!PlayerPrefs.HasKey("SoundOff"))
        {
            PlayerPrefs.SetInt("SoundOff", 0);
            
        }

        if (!PlayerPrefs.HasKey("MusicOff"))
        {
            PlayerPrefs.SetInt("MusicOff", 0);
            PlayerPrefs.Save();
        }

        if (!PlayerPrefs.HasKey("levels"))
        {
            PlayerPrefs.SetInt("levels", 1);
            PlayerPrefs.Save();
        }

        if (PlayerPrefs.GetInt("MusicOff") == 0)
        {
            musicBool = true;
            musicBG.sprite = musicOn;
            BgMusic.Play();

            
        }
        else
        {
            musicBool = false;
            BgMusic.Pause();
            musicBG.sprite = musicOff;
        }

        if(PlayerPrefs.GetInt("SoundOff") == 0)
        {
            soundBool = true;
            soundBG.sprite = soundOn;
            underWaterAudio.Play();
        }
        else
        {
            soundBool = false;
            soundBG.sprite = soundOff;
            underWaterAudio.Pause();
        }

        // Resets global volume, which the level scenes set to 0 on game over, level clear and
        // pause.
        AudioListener.volume = 1;
    }

    /// <summary>
    /// The click uses the AudioSource on this object and follows SoundOff only, not MusicOff.
    /// </summary>
    public void clickFtn()
    {
        if (PlayerPrefs.GetInt("SoundOff") == 0)
        {
            transform.GetComponent<AudioSource>().PlayOneShot(clickSound);
        }
    }

    public void playBtnFtn()
    {
        // Makes play one-shot; the flag also blocks Escape, the links and sharing afterwards.
        if (!playBtnClicked)
        {
            clickFtn();

            playBtnClicked = true;

            loadingbar = true;

            loadingBarPanel.SetActive(true);

            StartCoroutine("showAdCoroutine");
        }
    }

    public IEnumerator showAdCoroutine()
    {
        // Waits five seconds of scaled time with the bar showing, then swaps the banner for an
        // interstitial. It allows half a second before the load starts; assigning async is what
        // makes Update begin filling the bar.
        yield return new WaitForSeconds(5f);
        print("inside");
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.ShowInterstitail();

        yield return new WaitForSeconds(0.5f);
        async = Application.LoadLevelAsync(levelName);
    }

    public void soundFtn()
    {
        // Toggling is ignored while loading or while the quit prompt is open.
        if (!loadingbar && !QuitMenu)
        {
            clickFtn();

            if (soundBool)
            {
                soundBool = false;
                
                soundBG.sprite = soundOff;

                // 1 means muted; GUIManager reads the same key in the level scene.
                PlayerPrefs.SetInt("SoundOff", 1);
                PlayerPrefs.Save();
                underWaterAudio.Pause();
            }
            else
            {
                soundBool = true;
                soundBG.sprite = soundOn;

                PlayerPrefs.SetInt("SoundOff", 0);
                PlayerPrefs.Save();
                underWaterAudio.Play();
            }
        }
    }

    public void musicFtn()
    {
        if (!loadingbar && !QuitMenu)
        {
            clickFtn();

            if (musicBool)
            {
                musicBool = false;
                BgMusic.Pause();
                musicBG.sprite = musicOff;

                // MusicOff 1 keeps background music paused here and in the level scenes.
                PlayerPrefs.SetInt("MusicOff", 1);
                PlayerPrefs.Save();
            }
            else
            {
                musicBool = true;
                BgMusic.Play();
                musicBG.sprite = musicOn;

                PlayerPrefs.SetInt("MusicOff", 0);
                PlayerPrefs.Save();
            }
        }
    }

    public void privacyPolicyFtn()
    {
        // Links are ignored once play has been clicked.
        if (!playBtnClicked)
        {
            clickFtn();
        Application.OpenURL("http://www.studio-games.example/privacy.htm");
        }
    }

    public void MoreGamesFtn()
    {
        if (!playBtnClicked)
        {
            clickFtn();
            Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
        }
    }

    public void shareFtn()
    {
        if (!playBtnClicked)
        {
            clickFtn();
            // Shares the game's title and store link through the SocialNetworks helper.
            SocialNetworks.ShareURL("Killer Shark Attack VR", "https://play.google.com/store/apps/details?id=com.under.water.fishing.vr");
        }
    }
}
