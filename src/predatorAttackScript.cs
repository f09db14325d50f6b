using UnityEngine;

/// <summary>
/// A predator (orca) that the shark can kill. Each counted bite plays the hit animation; the
/// killing bite plays the death animation, counts toward the level's predator target and removes
/// the predator once that clip has played.
/// </summary>
public class predatorAttackScript : MonoBehaviour {

    // Predators killed this run; every predator sets it to zero when the level wakes.
    public static int predatorCounter;
    public bool underAttack;
    public int bitesToKill = 3;
    public AnimationClip deathAnimation;

    riggedfishAttack parentScript;
    orcaAnimationScript orcaScript;
    int bites;
    bool isDead;

    void Awake()
    {
        predatorCounter = 0;
        underAttack = false;
        isDead = false;
        bites = 0;
        parentScript = GetComponent<riggedfishAttack>();
        orcaScript = parentScript.child.GetComponent<orcaAnimationScript>();
    }

    public void underAttackFtn()
    {
        // Called every frame the predator is in bite range; a bite counts once per 0.35 s, and
        // none count while it is dying.
        if (underAttack || isDead)
        {
            return;
        }
        underAttack = true;
        Invoke("resetBool", 0.35f);
        bites++;
        if (bites < bitesToKill)
        {
            orcaScript.Hit();
        }
        else
        {
            deathFtn();
        }
    }

    void deathFtn()
    {
        isDead = true;
        parentScript.isDead = true;
        orcaScript.Death();
        predatorCounter++;
        if (sharkControl.predatorTarget > 0)
        {
            sharkControl.predatorTarget--;
        }
        scoreManager.score += 50;
        Invoke("removeFtn", deathAnimation.length);
    }

    void removeFtn()
    {
        transform.gameObject.SetActive(false);
    }

    void resetBool()
    {
        underAttack = false;
    }
}
