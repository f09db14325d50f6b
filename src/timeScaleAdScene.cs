/*
 * Sets the time scale back to 1 when this object awakes.
 */
using UnityEngine;

public class timeScaleAdScene : MonoBehaviour 
{
	void Awake()
	{
		Time.timeScale = 1 ;
	}
}
