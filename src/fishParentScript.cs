using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A school of fish. When attacked, it passes the attack to the children that can flee and resumes
/// its waypoint movement.
/// </summary>
public class fishParentScript : MonoBehaviour
{

    hoMove waypointScript;
    public Transform[] childfish;
    List<fishAttackScript> childScript = new List<fishAttackScript>();

    // Start, not Awake: the children's Awake decides which of them flee, and Unity runs every Awake
    // before any Start but in no set order.
    void Start()
    {
        foreach (Transform child in childfish)
        {
            // Only fleeing children are kept. The list is built once here and never rebuilt.
            if (child.GetComponent<fishAttackScript>().shouldEscape)
            {
                childScript.Add(child.GetComponent<fishAttackScript>());
            }
        }
        waypointScript = transform.GetComponent<hoMove>();
    }

    void resumeWaypoint()
    {
        waypointScript.Resume();
    }
    public void underAttackFtn()
    {
        // Waypoint movement resumes 1.25 s after each attack.
        Invoke("resumeWaypoint", 1.25f);
        foreach (fishAttackScript child in childScript)
        {
            child.underAttackFtn();
        }
    }
}
