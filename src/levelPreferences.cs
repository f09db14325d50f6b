/*
 * Hides this level button's lock image when PlayerPrefs holds "true" under the object's name plus
 * "Unlocked"; Start always marks level 1 unlocked first.
 */
using UnityEngine;

public class levelPreferences : MonoBehaviour
{
	public GameObject lockImage;
	public void setTextures()
	{
		print ("preference: "+PlayerPrefs.GetString(transform.name + "Unlocked"));
		if (PlayerPrefs.GetString (transform.name + "Unlocked").Equals ("true")) {
			lockImage.SetActive (false);
		} else {
			lockImage.SetActive (true);
		}
	}
	void Start () 
	{
		PlayerPrefs.SetString ("level1Unlocked","true");
		setTextures ();
    }
}
