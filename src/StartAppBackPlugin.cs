using UnityEngine;
using StartApp;

/// <summary>
/// Hands the back button to the StartApp SDK first; quits only when the SDK does not use the press.
/// </summary>
public class StartAppBackPlugin : MonoBehaviour {

    // Use this for initialization
    void Start () {
        StartAppWrapper.loadAd();
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // The object name is passed so the SDK can address this object.
            if (!StartAppWrapper.onBackPressed(gameObject.name))
            {
                exit();
            }
        }
    }

    void exit()
    {
        Application.Quit();
    }
}
