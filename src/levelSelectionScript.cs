/*
 * Drives the level select screen. Awake starts or pauses the audio from the MusicOff and SoundOff
 * preferences and shows the ads. Each level button calls levelSelectftn, which saves the chosen id
 * under "levels" and then goes through playBtnFtn. playBtnFtn starts an asynchronous scene load
 * only when that button's "Unlocked" preference is "true", and Update mirrors the load progress on
 * both loading bars. Once a load has begun, playbtnClicked blocks further selections and both ways
 * back to the main menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class levelSelectionScript : MonoBehaviour
{
	public AudioClip clickSound;
	AsyncOperation async;
	bool loadingbar;
	string levelname;
	public Image LoadingBar;
    public Image leftLoadingBar;
	public GameObject loadingBarPanel;
	public AudioSource BGMusic;
	public AudioSource underWaterAudio;
	EventSystem eventSystem; 
	string currentLevelStatus;
    string levelName;
    bool playbtnClicked;
    public GameObject nativeFrame;
	void Awake () 
	{
        Time.timeScale = 1.0f;
        AudioListener.volume = 1.0f;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        eventSystem = EventSystem.current;
        levelName = "scene level2";
        playbtnClicked = false;
		if (PlayerPrefs.GetInt ("MusicOff") == 1) {
			BGMusic.Pause ();
		} else {
			BGMusic.Play ();
		}

		if (PlayerPrefs.GetInt ("SoundOff") == 0) {
			underWaterAudio.Play ();
		} else {
			underWaterAudio.Pause ();
		}

		// Built from the saved level id, e.g. 3 gives "level3Unlocked"; levelSelectftn replaces it
		// with the clicked button's name plus "Unlocked".
		currentLevelStatus = "level" + PlayerPrefs.GetInt ("levels") + "Unlocked";
		print (currentLevelStatus);

        AdsManager.Instance.showBanner();
        AdsManager.Instance.showNativeAds ("large");
        // The native ad frame appears only with a network connection and when
        // MainMenuScript.showFrame is set.
        if (Application.internetReachability != NetworkReachability.NotReachable && MainMenuScript.showFrame == true)
        {
            nativeFrame.SetActive(true);
        }

    }

    public void backBtnFtn()
    {
        if (!playbtnClicked)
        {
            clickFtn();
            Application.LoadLevel("MainMenu");
            AdsManager.Instance.hideBanner();
            AdsManager.Instance.hideLargeNativeAd();
            nativeFrame.SetActive(false);
        }
    }

	void Update ()
	{
			if (loadingbar &&  async!=null) {
				LoadingBar.fillAmount = async.progress;
				leftLoadingBar.fillAmount = async.progress;
				// Load progress stays below 1 until the new scene activates, so from 0.89 on both
				// bars are shown at 0.97.
				if (async.progress >= 0.89f) {
						LoadingBar.fillAmount = 0.97f;
				leftLoadingBar.fillAmount = 0.97f;
    }
		}

		LoadALevel (levelName);
        // Escape returns to the main menu only while no level load has started.
        if (Input.GetKeyDown(KeyCode.Escape) && !playbtnClicked)
        {
            AdsManager.Instance.hideBanner();
            AdsManager.Instance.hideLargeNativeAd();
            nativeFrame.SetActive(false);
            Application.LoadLevel("MainMenu");
        }
	}

	public void clickFtn()
	{
		if (PlayerPrefs.GetInt ("SoundOff") == 0) {
			GetComponent<AudioSource> ().PlayOneShot (clickSound);
		}
	}

	public void levelSelectftn(int levelID)
	{
        if (!playbtnClicked)
        {
            print(levelID);
            clickFtn();
            PlayerPrefs.SetInt("levels", levelID);
            PlayerPrefs.Save();
            // The clicked button's name forms the key, the same name-plus-"Unlocked" key
            // levelPreferences reads for its lock image.
            currentLevelStatus = eventSystem.currentSelectedGameObject.name + "Unlocked";
            playBtnFtn();
        }
	}

	public void playBtnFtn()
	{
        if (!playbtnClicked)
        {
            clickFtn();
            // A locked level only plays the click and leaves playbtnClicked false, so another
            // choice is still possible.
            if (PlayerPrefs.GetString(currentLevelStatus).Equals("true"))
            {
                playbtnClicked = true;
                loadingbar = true;
                loadingBarPanel.SetActive(true);
                // Levels 1 to 5 load "scene level2", and 6 and up load "scene level3".
                if (PlayerPrefs.GetInt("levels") < 6)
                {
                    levelName = "scene level2";
                }
                else
                {
                    levelName = "scene level3";
                }

                async = Application.LoadLevelAsync(levelName);
                // The static revive count starts again at 0 for the new level.
                sharkAttackScript.reviveCounter = 0;
                AdsManager.Instance.hideBanner();
                AdsManager.Instance.hideLargeNativeAd();
                nativeFrame.SetActive(false);
            }
        }
	}

	IEnumerator LoadALevel(string levelName)
	{
			async = Application.LoadLevelAsync (levelName);
			yield return async;
	}
    
}
