using UnityEngine;

/// <summary>
/// A dolphin that the shark can kill. Bites count at most once per attack window; after
/// bitesToKill bites the dolphin dies and counts toward the level's dolphin target.
/// </summary>
public class dolphinAttackDamage : MonoBehaviour {

    // Dolphins killed this run; every dolphin sets it to zero when the level wakes.
    public static int dolphinCounter;
    public bool underAttack;
    public int bitesToKill = 3;

    riggedfishAttack parentScript;
    int bites;

    void Awake()
    {
        dolphinCounter = 0;
        underAttack = false;
        bites = 0;
        parentScript = GetComponent<riggedfishAttack>();
    }

    public void underAttackFtn()
    {
        // Called every frame the dolphin is in bite range; a bite counts once per 0.35 s, as a
        // fish's attack state lasts.
        if (underAttack)
        {
            return;
        }
        underAttack = true;
        Invoke("resetBool", 0.35f);
        bites++;
        if (bites >= bitesToKill)
        {
            deathFtn();
        }
    }

    void deathFtn()
    {
        // Stops the chase, then counts the kill like a fish; the target stops at 0.
        parentScript.isDead = true;
        dolphinCounter++;
        if (sharkControl.dolphinTarget > 0)
        {
            sharkControl.dolphinTarget--;
        }
        scoreManager.score += 50;
        transform.gameObject.SetActive(false);
    }

    void resetBool()
    {
        underAttack = false;
    }
}
