/*
 * Handles a rigged creature's contact with the player. On a "Player" collision it plays the attack
 * sound for one second and calls attackFtn on attackEffects with the squid flag. It marks the
 * parent riggedfishAttack as stung, at once for a squid and after 0.5 s otherwise; dolphins skip
 * the parent calls. After 3.5 s the colour is reset and the sting cleared, and collidedOnce blocks
 * repeat hits for 2 s.
 */
using UnityEngine;

public class riggedAttackScript : MonoBehaviour
{
    public riggedfishAttack parentScript;
    public attackEffects playerAttackScript;
    public bool squid;
    public bool dolphin;
    public AudioSource attackSound;
    bool collidedOnce;
	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.GetInt ("SoundOff") == 0) {
			attackSound.enabled = true;
		} else {
			attackSound.enabled = false;
		}
        collidedOnce = true;
    }

    void attackFtn()
    {
		attackSound.Play ();
		Invoke ("stopAudioFtn",1.0f);
        playerAttackScript.attackFtn(squid);
        if (!squid)
        {
            Invoke("stingFtn", 0.5f);
        }
        else
        {
            stingFtn();
        }
        Invoke("resetColor", 3.5f);
    }

	void stopAudioFtn()
	{
		attackSound.Stop ();
	}

    void stingFtn()
    {
        if (!dolphin)
        {
            parentScript.stingFtn();
        }
    }

    void resetColor()
    {
        playerAttackScript.resetColor(squid);
        if (!dolphin)
        {
            parentScript.resetStingFtn();
        }
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.transform.tag.Equals("Player") && collidedOnce == true)
        {
            attackFtn();
            collidedOnce = false;
            Invoke("resetBool", 2.0f);
        }
    }

    void resetBool()
    {
        collidedOnce = true;
    }
}
