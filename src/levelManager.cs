/*
 * Runs the per-level countdown and the win or lose check for one play session. Start reads the
 * "levels" preference to pick one of three goal modes: dolphins for levels 6 and 7, predators for
 * level 8, and a fish count otherwise. It also sets the starting seconds and the static target
 * counter on sharkControl. Each frame while sharkControl's static flags show the game running,
 * Update shows the remaining target and clears the level once it reaches zero, or else drains the
 * timer and fills both timer bars. At zero it starts the time-over path once through
 * sharkAttackScript, and revive restarts a 50-second timer and hands off to sharkAttackScript and
 * sharkControl.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class levelManager : MonoBehaviour
{
    public sharkControl sharkControlScript;
    /// <summary>
    /// dolphinLevel and predatorLevel are set together in Start, so at most one is true; when
    /// neither is, the level counts fish through sharkControl.targetAmount.
    /// </summary>
    bool dolphinLevel;
    bool predatorLevel;

    /// <summary>
    /// Seconds remaining; it drops by Time.deltaTime each running frame and is clamped to 0 at time
    /// over.
    /// </summary>
    float timerValue;
    public AudioSource audio;
    public sharkAttackScript sharkAttackScript;
    public Text fishKilledText;
    public Text leftfishKilledText;
    public AudioClip timeOverSound;
    public GameObject timOverText;
    public GameObject leftTimeOverText;

    public AnimationClip timerAnim;
    public Color green;
    public Color red;

    public AudioSource timerSound;
    public GameObject timerImage;
    public Image timerFG;
    public GameObject lefttimerImage;
    public Image lefttimerFG;

    string timeLeft;
    int secs;
    int mins;
    /// <summary>
    /// Makes the time-over sound, timeOverFtn and the delayed text run only once per countdown;
    /// revive clears it.
    /// </summary>
    bool timeOverOnce;
    /// <summary>
    /// updatedValue is timerValue / startedValue, the 0 to 1 fill of both bars; startedValue is the
    /// full-scale seconds, e.g. level 3 starts at 130, so 65 seconds left fills the bars halfway.
    /// </summary>
    float updatedValue;
    float startedValue;

    Animation timerImageAnimation;
    Animation lefttimerImageAnimation;

    // Use this for initialization
    void Start()
    {
        timeOverOnce = false;

        // A "levels" value outside 6 to 8, including 0 when the key was never saved, falls into
        // the fish-count mode.
        if (PlayerPrefs.GetInt("levels") == 6 || PlayerPrefs.GetInt("levels") == 7)
        {
            dolphinLevel = true;
            predatorLevel = false;
        }
        else if (PlayerPrefs.GetInt("levels") == 8)
        {
            predatorLevel = true;
            dolphinLevel = false;
        } else
        {
            dolphinLevel = false;
            predatorLevel = false;
        }

        

        // GetInt returns 0 for a missing key, so the tick sound is enabled unless SoundOff was
        // saved as nonzero.
        if (PlayerPrefs.GetInt("SoundOff") == 0)
        {
            timerSound.enabled = true;
        }
        else
        {
            timerSound.enabled = false;
        }


        //Timer configuration//
        startedValue = timerValue = 60.0f;

        if (PlayerPrefs.GetInt("levels") == 1)
        {
            startedValue = timerValue = 90.0f;
            // Update reads this static counter back every frame and clears the level once it is at
            // or below zero.
            sharkControl.targetAmount = 30;
        }
        else if (PlayerPrefs.GetInt("levels") == 2)
        {
            startedValue = timerValue = 110.0f;
            sharkControl.targetAmount = 50;

        }
        else if (PlayerPrefs.GetInt("levels") == 3)
        {
            startedValue = timerValue = 130.0f;
            sharkControl.targetAmount = 70;
        }
        else if (PlayerPrefs.GetInt("levels") == 4)
        {
            startedValue = timerValue = 150.0f;
            sharkControl.targetAmount = 80;
        }
        else if (PlayerPrefs.GetInt("levels") == 5)
        {
            startedValue = timerValue = 180.0f;
            sharkControl.targetAmount = 90;
        }
        else if (PlayerPrefs.GetInt("levels") == 6)
        {
            startedValue = timerValue = 120.0f;
            // Dolphin and predator levels set only their own counter; targetAmount is left as it
            // was and is not read in those modes.
            sharkControl.dolphinTarget = 2;
        }
        else if (PlayerPrefs.GetInt("levels") == 7)
        { 
            startedValue = timerValue = 180.0f;
            sharkControl.dolphinTarget = 4;
        }else if (PlayerPrefs.GetInt("levels") == 8)
        {
            startedValue = timerValue = 180.0f;
            sharkControl.predatorTarget = 3;
        }
        updatedValue = 0;

        // Replaces any AudioSource assigned in the inspector with this object's own component,
        // which plays the time-over clip.
        audio = GetComponent<AudioSource>();

        // Both timer images need an Animation component; checkTimerAnimation uses these on every
        // running frame.
        timerImageAnimation = timerImage.GetComponent<Animation>();
        lefttimerImageAnimation = lefttimerImage.GetComponent<Animation>();
    }

    /// <summary>
    /// Gives a fixed 50 seconds whatever the level and makes 50 the new full scale, so the bars
    /// start full; it cancels a showTimeOver still pending from the 0.1 s delay, hides both texts,
    /// sets the mode back to "Play", then lets sharkAttackScript and sharkControl undo their own
    /// time-over state.
    /// </summary>
    public void revive()
    {
        timeOverOnce = false;
        timerValue = 50.0f;
        startedValue = timerValue;
        // Only the main bar is set here; the left bar catches up on the next running Update from
        // updatedValue.
        timerFG.fillAmount = 1.0f;
        sharkControl.timeOver = false;
        CancelInvoke("showTimeOver");
        timOverText.SetActive(false);
        leftTimeOverText.SetActive(false);
        sharkControl.gameMode = "Play";
        sharkAttackScript.reviveTimeOverFtn();
        sharkControlScript.reviveFtn();
    }

    /// <summary>
    /// Below 7 seconds the warning clip starts on both images, only when not already playing so it
    /// is not restarted each frame; at 7 or more both stop and their scale is forced back to the
    /// resting size, because stopping leaves the last animated scale in place.
    /// </summary>
    void checkTimerAnimation()
    {
        if (timerValue < 7.0f)
        {
            if (!timerImageAnimation.IsPlaying(timerAnim.name))
            {
                timerImageAnimation.Play(timerAnim.name, PlayMode.StopAll);
                lefttimerImageAnimation.Play(timerAnim.name, PlayMode.StopAll);
            }

        }
        else
        {
            timerImageAnimation.Stop();
            lefttimerImageAnimation.Stop();
            timerImage.transform.localScale = new Vector3(0.6709715f, 0.6709715f, 0.6709715f);
            lefttimerImage.transform.localScale = new Vector3(0.6709715f, 0.6709715f, 0.6709715f);
        }
    }

    /// <summary>
    /// Runs 0.1 s after time over through Invoke.
    /// </summary>
    void showTimeOver()
    {
        timOverText.SetActive(true);
        leftTimeOverText.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // The countdown runs only after sharkControl.startGame, outside the "Revive" mode and
        // before level clear or time over; in every other case the tick sound object is switched
        // off.
        if (sharkControl.startGame && sharkControl.gameMode != "Revive" && !sharkControl.levelClear && !sharkControl.timeOver)
        {
            // The tick sound object is active only in the last 10 seconds.
            if (timerValue < 10.0f)
            {
                timerSound.gameObject.SetActive(true);
            }
            else
            {
                timerSound.gameObject.SetActive(false);
            }

            if (predatorLevel)
            {
                // The three mode branches are the same except for which static counter they read.
                if (timerValue > 0.0f)
                {
                    fishKilledText.text = sharkControl.predatorTarget.ToString();
                    leftfishKilledText.text = sharkControl.predatorTarget.ToString();

                    // The target is checked before the timer drops; setting levelClear here stops
                    // this whole block from running on later frames.
                    if (sharkControl.predatorTarget <= 0)
                    {
                        sharkControl.levelClear = true;
                        sharkAttackScript.levelClearFtn();
                    }
                    else
                    {
                        timerValue -= Time.deltaTime;
                        // Example: startedValue 120 and timerValue 30 give 0.25, a quarter-full
                        // bar.
                        updatedValue = (1.0f / startedValue) * timerValue;
                        timerFG.fillAmount = updatedValue;
                        lefttimerFG.fillAmount = updatedValue;
                        checkTimerAnimation();
                    }

                }
                else
                {
                    // Reached on the frame after the timer falls to zero or below; timeOverOnce
                    // together with sharkControl.timeOver keeps this from repeating until revive
                    // clears both.
                    if (timerValue <= 0.0f && !timeOverOnce)
                    {
                        audio.PlayOneShot(timeOverSound);
                        timeOverOnce = true;
                        timerValue = 0.0f;

                        sharkControl.timeOver = true;
                        sharkAttackScript.timeOverFtn();
                        timerSound.gameObject.SetActive(false);
                        Invoke("showTimeOver", 0.1f);
                    }
                }
            }
            else if (dolphinLevel)
            {

                if (timerValue > 0.0f)
                {
                    fishKilledText.text = sharkControl.dolphinTarget.ToString();
                    leftfishKilledText.text = sharkControl.dolphinTarget.ToString();

                    if (sharkControl.dolphinTarget <= 0)
                    {
                        sharkControl.levelClear = true;
                        sharkAttackScript.levelClearFtn();
                    }
                    else
                    {
                        timerValue -= Time.deltaTime;
                        updatedValue = (1.0f / startedValue) * timerValue;
                        timerFG.fillAmount = updatedValue;
                        lefttimerFG.fillAmount = updatedValue;
                        checkTimerAnimation();
                    }

                }
                else
                {
                    if (timerValue <= 0.0f && !timeOverOnce)
                    {
                        audio.PlayOneShot(timeOverSound);
                        timeOverOnce = true;
                        timerValue = 0.0f;

                        sharkControl.timeOver = true;
                        sharkAttackScript.timeOverFtn();
                        timerSound.gameObject.SetActive(false);
                        Invoke("showTimeOver", 0.1f);
                    }
                }
            }
            else
            {
                if (timerValue > 0.0f)
                {
                    fishKilledText.text = sharkControl.targetAmount.ToString();
                    leftfishKilledText.text = sharkControl.targetAmount.ToString();

                    if (sharkControl.targetAmount <= 0)
                    {
                        sharkControl.levelClear = true;
                        sharkAttackScript.levelClearFtn();
                    }
                    else
                    {
                        timerValue -= Time.deltaTime;
                        updatedValue = (1.0f / startedValue) * timerValue;
                        timerFG.fillAmount = updatedValue;
                        lefttimerFG.fillAmount = updatedValue;
                        checkTimerAnimation();
                    }

                }
                else
                {
                    if (timerValue <= 0.0f && !timeOverOnce)
                    {
                        audio.PlayOneShot(timeOverSound);
                        timeOverOnce = true;
                        timerValue = 0.0f;

                        sharkControl.timeOver = true;
                        sharkAttackScript.timeOverFtn();

                        timerSound.gameObject.SetActive(false);
                        Invoke("showTimeOver", 0.1f);
                    }
                }
            }


            // Splits the whole seconds: 130.7 truncates to 130, giving 2 minutes and 10 seconds,
            // formatted "02 : 10".
            secs = (int)timerValue % 60;
            mins = (int)timerValue / 60;
            timeLeft = string.Format("{0:00} : {1:00}", mins, secs);
        }
        else
        {
            timerSound.gameObject.SetActive(false);
        }
    }
}
