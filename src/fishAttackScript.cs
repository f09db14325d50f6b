/*
 * Controls one fish in a school. underAttackFtn marks the fish as attacked for 0.35 s. A fleeing
 * fish also moves forward during that time, until resetBool clears the mark and stops the
 * movement. resetBool also clears shouldEscape, so a fish flees at most once. Touching a
 * Player-tagged collider or trigger kills the fish: it plays sounds, updates sharkControl's static
 * counts and the score, hides the fish, shows the blood effect and schedules bloodEffectOff.
 */
using UnityEngine;
using System.Collections;

public class fishAttackScript : MonoBehaviour {

    public bool underAttack;
    public GameObject bloodEffect, itselfBloodEffect;
    public bool shouldEscape;
    public AudioSource playerAudio ,biteAudio;
    public AudioClip fishDeathSound,sharkAttackSound;


    void Awake()
    {
        if (PlayerPrefs.GetInt("SoundOff") == 0)
        {
            biteAudio.enabled = true;
        }
        else
        {
            biteAudio.enabled = false;
        }
        shouldEscape = false;

        // Only the children at positions 1 and 9 under their parent, counted from 0, flee.
        if(transform.GetSiblingIndex() == 1 || transform.GetSiblingIndex() == 9)
        {
            shouldEscape = true;
        }
        else
        {
            shouldEscape = false;
        }
        underAttack = false;
    }

	public void underAttackFtn()
    {
        underAttack = true;
        Invoke("resetBool",0.35f);
        if (shouldEscape && gameObject.activeSelf)
        {
            StartCoroutine("tryToescape");
        }
    }

    IEnumerator tryToescape()
    {
        while (underAttack)
        {
            // The move uses one frame's deltaTime but happens only once per 0.1 s wait; at 60 fps
            // that is about 0.25 units per step, roughly 2.5 units per second.
            transform.Translate(Vector3.forward * 15 * Time.deltaTime);
            yield return new WaitForSeconds(0.1f);
        }
    }




    void OnCollisionEnter(Collision col)
    {
        print(col.transform.tag);
        if (col.transform.tag.Equals("Player"))
        {
            deathFtn();
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.transform.tag.Equals("Player"))
        {
            deathFtn();
        }
    }

    void deathFtn()
    {
        biteAudio.PlayOneShot(fishDeathSound);
        biteAudio.PlayOneShot(sharkAttackSound);
        // Turning it off and then on restarts the effect even if it was still active.
        itselfBloodEffect.SetActive(false);
        itselfBloodEffect.SetActive(true);
        // The target counter stops at zero, while fishKilled keeps rising.
        if (sharkControl.targetAmount > 0)
        {
            sharkControl.targetAmount--;
        }
        sharkControl.fishKilled++;
        scoreManager.score += 50;
        transform.gameObject.SetActive(false);
        // Cancels any earlier scheduled call, so it cannot switch off the blood effect just turned
        // on.
        CancelInvoke("bloodEffectOff");
        bloodEffect.SetActive(true);
        Invoke("bloodEffectOff",0.75f);
    }
    void bloodEffectOff(){
        bloodEffect.SetActive(false);
        itselfBloodEffect.SetActive(false);
    }
    void resetBool()
    {
        underAttack = false;
        if (shouldEscape)
        {
            StopCoroutine("tryToescape");
            shouldEscape = false;
        }
    }
}
