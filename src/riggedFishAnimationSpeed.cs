/*
 * In Awake, sets the swim clip's playback speed on _transform's Animation to animationSpeed.
 */
using UnityEngine;

public class riggedFishAnimationSpeed : MonoBehaviour
{
 public Transform _transform;
	public AnimationClip swimAnim;
	public int animationSpeed = 1;
	
    void Awake()
    {
		_transform.GetComponent<Animation>()[swimAnim.name].speed = animationSpeed;
	}
}
