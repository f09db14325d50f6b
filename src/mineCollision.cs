/*
 * Makes a mine explode on its first contact with an object tagged "Player", through either a
 * collision or a trigger. The blast plays the sound if enabled, swaps the mine child for the
 * explosion object and disables the collider so it cannot fire again. It then calls attackFtn on
 * attackEffects, and resetColor 3 s later.
 */
using UnityEngine;

public class mineCollision: MonoBehaviour
{
    public attackEffects playerAttackScript;
    public GameObject explosion;
    public GameObject mineChild;

    public SphereCollider boxCol;

    public AudioClip explosionSound;
    public AudioSource itselfSound;
    void attackFtn()
    {
        if (PlayerPrefs.GetInt("SoundOff") == 0)
        {
            itselfSound.PlayOneShot(explosionSound);
        }
        explosion.SetActive(true);
        mineChild.SetActive(false);
        boxCol.enabled = false;
        playerAttackScript.attackFtn(false);
        Invoke("resetColor", 3.0f);
    }

    void resetColor()
    {
        playerAttackScript.resetColor(false);
    }


    void OnCollisionEnter(Collision col)
    {
        print(col.transform.name + "  " + col.transform.tag);
        if (col.transform.tag.Equals("Player"))
        {
            attackFtn();
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.transform.tag.Equals("Player"))
        {
            attackFtn();
        }
    }
}
