/*
 * Holds a static flag, a method that only prints a message, and a coroutine that only waits five
 * seconds.
 */
using System.Collections;
using UnityEngine;

public class fetchAds : MonoBehaviour
{ 
    public static bool initializeOnce = true;

    // Use this for initialization
    void Awake() {
  
        
    }

    void CachevideoAd ()
    { 
		   print ("cashe Video Ad");          
    }
    public IEnumerator showAdCoroutine()
    {    
        yield return new WaitForSeconds (5);        
    }
}
