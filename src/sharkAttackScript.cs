/*
 * Controls the player shark's bite and its level-end sequences. Each LateUpdate before level clear
 * or time over, it finds the nearest object tagged "fish" and the nearest tagged "enemyFish". When
 * one of them lies between 0.2 and 3 units, it plays the attack clip, notifies that target's
 * script and sets sharkControl.isAttacking. resetBool returns to the swim clip 1 s after the last
 * such frame. levelClearFtn and timeOverFtn play the camera clip and call GUIManager after its
 * length, deathFtn shows game over after 6 s, and reviveTimeOverFtn cancels the pending game over
 * and plays the camera clip back.
 */
using UnityEngine;

public class sharkAttackScript : MonoBehaviour 
{
	public VRCamera vrCameraScript;
	public GUIManager guiScript;
	/// <summary>
	/// Static, so the count outlives scene loads; levelSelectionScript sets it back to 0 when a
	/// level starts.
	/// </summary>
	public static int reviveCounter = 0;

	public Animation cameraAnimation;
	public AnimationClip camLevelClearAnim;
	public float attackSpeed;
	public Transform parent;
	public sharkControl parentScript;

	public AnimationClip     swimAnimation;
	public AnimationClip     attackAnimation;
	public AnimationClip     timeOverAnim;

	public Transform shark;
	public Animation _animation;

	public Animation sharkDeathObj;
	public AnimationClip sharkdeathAnim;

	float dist;
	GameObject target_obj;
	bool raycastOnce;
	bool followFish;

	bool scene3;
	public bool scene2;

	Transform target;
	// Use this for initialization
	void Awake () 
	{
		_animation = shark.GetComponent<Animation>();
		raycastOnce = true;
		followFish = false;
        // The attack clip plays at triple speed.
        _animation[attackAnimation.name].speed = 3;
		scene3 = false;

		// Levels 6 and up are played in scene level3.
		if (PlayerPrefs.GetInt ("levels") >= 6) {
			scene3 = true;
		}
	}
	
	// Update is called once per frame
	void LateUpdate () 
	{
		if (!sharkControl.levelClear && !sharkControl.timeOver) {
			CheckForFish ();
			CheckForenemyFish ();
		}
	}

	void followFishFtn()
	{
		if (target == null) {
			return;
		}
	}

	public void levelClearFtn()
	{

		vrCameraScript.enabled = false;
		_animation.Play(attackAnimation.name,PlayMode.StopAll);
		// Forwards again, even after a revive played the clip backwards.
		cameraAnimation [camLevelClearAnim.name].speed = 1.0f;
		cameraAnimation.Play(camLevelClearAnim.name,PlayMode.StopAll);
		Invoke ("showLevelClear",camLevelClearAnim.length);
	}

	void showLevelClear()
	{
		guiScript.levelClearFtn ();
	}

	public void timeOverFtn()
	{
		_animation.Play(swimAnimation.name,PlayMode.StopAll);
		cameraAnimation [camLevelClearAnim.name].speed = 1.0f;
		cameraAnimation.Play(camLevelClearAnim.name,PlayMode.StopAll);
		
		// Game over waits for the full length of the camera clip.
		Invoke ("showGameOver",camLevelClearAnim.length);
	}

	public void reviveTimeOverFtn()
	{
		CancelInvoke ("showGameOver");
		_animation.Play(swimAnimation.name,PlayMode.StopAll);
		// Speed -1 from the clip's end plays the time-over camera clip backwards on revive; after a
		// death the clip never played, so it starts at its beginning and ends at once.
		cameraAnimation [camLevelClearAnim.name].speed = -1;
		if (!sharkControl.isDead)
			cameraAnimation [camLevelClearAnim.name].time = camLevelClearAnim.length;
		cameraAnimation.Play(camLevelClearAnim.name,PlayMode.StopAll);

        

		if (sharkControl.isDead) {
			sharkDeathObj.transform.localPosition = new Vector3 (0, 5.960464e-08f, -0.06899902f);
			sharkDeathObj.transform.localEulerAngles = new Vector3 (0, 0, -90.00001f);
		}

		sharkControl.isDead = false;

		vrCameraScript.enabled = true;
		_animation.Play(swimAnimation.name,PlayMode.StopAll);
	}

	public void deathFtn()
	{
		// The isDead guard turns a second death call into a no-op until reviveTimeOverFtn clears
		// the flag.
		if (!sharkControl.isDead) {
			sharkControl.isDead = true;
			vrCameraScript.enabled = false;
			sharkDeathObj [sharkdeathAnim.name].speed = 1.0f;
			sharkDeathObj.Play (sharkdeathAnim.name, PlayMode.StopAll);
			_animation.Stop ();

			// Game over after a fixed 6 s, whatever the death clip's length.
			Invoke ("showGameOver", 6.0f);
		}
	}

	void showGameOver()
	{
		guiScript.gameOverFtn();
    }

	void loadLevel()
	{
		Application.LoadLevel (Application.loadedLevel);
	}

	void CheckForFish(){
		target_obj = GetTarget ();
		if (target_obj != null) {
			dist = Vector3.Distance (parent.position, target_obj.transform.position);

			if (dist > 0.2f && dist <= 3f && raycastOnce && target_obj.activeSelf) {
				parentScript.isAttacking = true;
				CancelInvoke ("resetBool");
				Invoke ("resetBool", 1f);
				// Targets whose name contains "dolphin" carry dolphinAttackDamage on the object
				// itself; other fish are notified through fishParentScript on their parent.
				if (!target_obj.name.Contains ("dolphin")) {
						target = target_obj.transform.parent;
							target.GetComponent<fishParentScript> ().underAttackFtn ();
					_animation.Play (attackAnimation.name, PlayMode.StopAll);
					followFish = true;
					target = target_obj.transform;
				} else {
					target = target_obj.transform;
					target.GetComponent<dolphinAttackDamage> ().underAttackFtn ();
					_animation.Play (attackAnimation.name, PlayMode.StopAll);
					followFish = true;
					target = target_obj.transform;
				}
			}

			if (followFish && target_obj.activeSelf) {
				followFishFtn ();
			}
		}
	}


	void CheckForenemyFish(){
		target_obj = GetenemyTarget ();
		if (target_obj != null) {
			dist = Vector3.Distance (parent.position, target_obj.transform.position);

			if (dist > 0.2f && dist <= 3.0f && raycastOnce && target_obj.activeSelf) {
				parentScript.isAttacking = true;
				CancelInvoke ("resetBool");
				Invoke ("resetBool", 1f);

				target = target_obj.transform;
				// With scene2 set, the predatorAttackScript call is skipped; the attack clip,
				// flags and timer still apply.
				if (!scene2) {
						target.GetComponent<predatorAttackScript> ().underAttackFtn ();
                }

						_animation.Play (attackAnimation.name, PlayMode.StopAll);
						followFish = true;
						target = target_obj.transform;
			}

			if (followFish && target_obj.activeSelf) {
				followFishFtn ();
			}
		}
	}

	GameObject GetenemyTarget()
	{
		GameObject[] fishes;
		fishes = GameObject.FindGameObjectsWithTag ("enemyFish");
		GameObject closest = null;
		float distance = Mathf.Infinity;
		Vector3 position = parent.position;
		foreach(GameObject fish in fishes)
		{
			Vector3 diff = fish.transform.position - position;
			// Squared lengths keep the same order as distances without a square root; with no
			// tagged objects the result is null and the caller does nothing.
			float curDistance = diff.sqrMagnitude;
			if (curDistance < distance) {
				closest = fish;
				distance = curDistance;
			}
		}
		return closest;
	}

	GameObject GetTarget()
	{
		GameObject[] fishes;
		fishes = GameObject.FindGameObjectsWithTag ("fish");
		GameObject closest = null;
		float distance = Mathf.Infinity;
		Vector3 position = parent.position;
		foreach(GameObject fish in fishes)
		{
				Vector3 diff = fish.transform.position - position;
				float curDistance = diff.sqrMagnitude;
				if (curDistance < distance) {
						closest = fish;
						distance = curDistance;
				}
		}
		return closest;
	}

	void resetBool()
	{
		target = null;
				parentScript.isAttacking = false;
		// After a level clear, the attack clip started by levelClearFtn is left playing.
		if(!sharkControl.levelClear)
			_animation.Play(swimAnimation.name,PlayMode.StopAll);
		raycastOnce = true;
	}
}
