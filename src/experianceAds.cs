/*
 * Waits two seconds after Start, then calls call_Vast3D once on the assigned CallAdManager.
 */
using System.Collections;
using UnityEngine;

public class experianceAds : MonoBehaviour {

    public CallAdManager myObj;
    // Use this for initialization
    void Start()
    {
        StartCoroutine("waitTime");
    }

    IEnumerator waitTime()
    {
        yield return new WaitForSeconds(2);
        myObj.call_Vast3D();
    }
}
