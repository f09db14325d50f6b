/*
 * Wraps the orca's Animator: each public method fires one trigger, so the controller must define
 * "Hit", "Idle", "Bite", "Death" and "Rebirth", and Start must run before any call.
 */
using UnityEngine;

public class orcaAnimationScript : MonoBehaviour
{
    Animator orcaAnimator;
    // Use this for initialization
    void Start()
    {
        orcaAnimator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
	
    }

    public void Hit()
    {
        orcaAnimator.SetTrigger("Hit");
    }

    public void swim()
    {
        orcaAnimator.SetTrigger("Idle");
    }

    public void Bite()
    {
        orcaAnimator.SetTrigger("Bite");
    }

    public void Death()
    {
        orcaAnimator.SetTrigger("Death");
    }

    public void Rebirth()
    {
        orcaAnimator.SetTrigger("Rebirth");
    }

}
