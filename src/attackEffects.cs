/*
 * Plays the shark's reaction to a hit. Each hit plays a sound and lowers two health bars. While
 * health remains, it shakes the camera, shows a green tint for a squid or a hit-effect object
 * otherwise, and plays a sped-up hit animation that switches back to swimming when it ends. Once
 * the main bar is empty, it plays the death sound and calls sharkAttackScript.deathFtn. resetColor
 * undoes a hit afterwards: it stops the shake, then either flashes the squid tint and ends on
 * white, or hides the hit effect.
 */
using UnityEngine;
using System.Collections;

public class attackEffects : MonoBehaviour {

    /// <summary>
    /// Read from renderer.material, which gives this renderer its own material instance, so tint
    /// changes affect only this shark.
    /// </summary>
    Material sharkMaterial ;
    
    public sharkAttackScript sharkAttackControl;
    public SkinnedMeshRenderer sharkMesh;
    public cameraShake camShakeScript;
    public Color greenColor, darkGreenColor;
    public Transform shark;
    public AnimationClip hitAnim;
    public GameObject hitEffect;
    public sharkControl sharkControlScript;
    public AudioClip sharkHitSound;
    public AudioClip sharkDeathSound;
    public AudioSource itsAudio;

    void Start()
    {
        sharkMaterial = sharkMesh.material;
        // The hit clip plays at double speed, so a clip 1 s long finishes in 0.5 s.
        shark.GetComponent<Animation>()[hitAnim.name].speed = 2f;
        // A missing SoundOff key reads as 0, so audio is on by default.
        if (PlayerPrefs.GetInt("SoundOff") == 0)
        {
            itsAudio.enabled = true;
        }
        else
        {
            itsAudio.enabled = false;
        }
    }

	public void attackFtn(bool squid)
    {
        itsAudio.PlayOneShot(sharkHitSound);
        // Both bars lose the same amount, but only healthBarFG decides death; for example, a fill
        // of 0.1 minus healthPerHit 0.1 gives 0, which is not above 0 and leads to the death
        // branch.
        sharkControlScript.healthBarFG.fillAmount -= sharkControlScript.healthPerHit;
        sharkControlScript.lefthealthBarFG.fillAmount -= sharkControlScript.healthPerHit;

        if(sharkControlScript.healthBarFG.fillAmount > 0f)
        {
            camShakeScript.shakeAmount = 0.05f;
            camShakeScript.shakeDuration = 0.5f;
            camShakeScript.enabled = true;
            if (squid)
            {
                sharkMaterial.color = greenColor;

            }
            else
            {
                hitEffect.SetActive(true);
            }
            shark.GetComponent<Animation>().Play(hitAnim.name, PlayMode.StopAll);
            // AnimationClip.length is measured at normal speed, so half of it matches the end of
            // the double-speed playback set in Start.
            Invoke("resetAnimationFtn",hitAnim.length/2f);
        }
        else
        {
            camShakeScript.shakeAmount = 0.05f;
            camShakeScript.shakeDuration = 0.5f;
            camShakeScript.enabled = true;
            itsAudio.PlayOneShot(sharkDeathSound);
            sharkAttackControl.deathFtn();
        }
    }

    void resetAnimationFtn()
    {
        shark.GetComponent<Animation>().Play("PA_SharkSwimClip", PlayMode.StopAll);
    }

    /// <summary>
    /// Eight colour changes 0.25 s apart, about 2 s in all, ending on white.
    /// </summary>
    IEnumerator changeColor()
    {
        sharkMaterial.color = greenColor;
        yield return new WaitForSeconds(0.25f);
        sharkMaterial.color = darkGreenColor;
        yield return new WaitForSeconds(0.25f);
        sharkMaterial.color = greenColor;
        yield return new WaitForSeconds(0.25f);
        sharkMaterial.color = darkGreenColor;
        yield return new WaitForSeconds(0.25f);
        sharkMaterial.color = greenColor;
        yield return new WaitForSeconds(0.25f);
        sharkMaterial.color = darkGreenColor;
        yield return new WaitForSeconds(0.25f);
        sharkMaterial.color = greenColor;
        yield return new WaitForSeconds(0.25f);
        sharkMaterial.color = darkGreenColor;
        yield return new WaitForSeconds(0.25f);
        sharkMaterial.color = Color.white;
    }

    public void resetColor(bool squid)
    {
        // Disabling the shake component stops its per-frame Update.
        camShakeScript.enabled = false;
        if (squid)
        {

            StartCoroutine("changeColor");
        }
        else
        {
            hitEffect.SetActive(false);
        }
    }
}
