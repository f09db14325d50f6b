/*
 * Sets the time scale back to 1, then asks the shared ad instance to show an ad.
 */
using UnityEngine;

public class showImmersvAD : MonoBehaviour
{

		void Start ()
		{
		Time.timeScale = 1 ;
				ImmersiveAds.ImmersvAdsInstance.showAd ();
		}
}
