/*
 * Lets a rigged sea creature leave its hoMove path and lunge at the player. On level 4 and up,
 * LateUpdate measures the distance each frame. Inside the band between nearRange and farRange it
 * pauses hoMove, plays the attack clip or the orca's Bite trigger, and moves toward
 * playerPosition. resetBool resumes the path 0.5 s after the last in-band frame. stingFtn, called
 * from riggedAttackScript, ends the chase until resetStingFtn clears the flag, and while the shark
 * is dead or out of time the path is resumed every frame.
 */
using UnityEngine;

public class riggedfishAttack : MonoBehaviour {

	public bool isDead;
	public bool dolphin;
	public bool stung;
	public bool orca;
	public bool squid;
	bool attackLevel;

	public Transform player;
	public Transform _transform;
	public float attackSpeed;
	float dist;
	bool raycastOnce;
	bool followPlayer;

	public hoMove homoveScript;
	public Transform child;
	public AnimationClip swimAnimation;
	public AnimationClip attackAnimation;
	orcaAnimationScript orcaScript;

	float farRange;
	float nearRange;

	public Transform playerPosition;

	int layerMask;
	bool callOnce;

	bool isRayHit;
	RaycastHit hit = new RaycastHit ();
	bool level8;
	Vector3 moveDirection;
	// Use this for initialization
	void Awake () 
	{
		
		isDead = false;
		// The raycast mask covers only layer 9: 1 << 9 is 512.
		layerMask = 1 << 9;
		callOnce = true;
		isRayHit = false;
		stung = false;

		level8 = false;

		if (PlayerPrefs.GetInt ("levels") >= 4) {
			attackLevel = true;
		} else {
			attackLevel = false;
		}

		if (PlayerPrefs.GetInt ("levels") == 8) {
			level8 = true;
		}

		raycastOnce = true;
		followPlayer = false;

		if (!orca) {
			child.GetComponent<Animation> ()[attackAnimation.name].speed = 3;
		} else
			orcaScript = child.GetComponent<orcaAnimationScript> ();

		// Bands in world units: a squid attacks between 0.5 and 2.5 and other creatures between
		// 0.1 and 4; level 8 narrows these to 0.1 to 0.5 and 0.1 to 1.
		if (squid) {
			farRange = 2.5f;
			nearRange = 0.5f;
		} else {
			farRange = 4.0f;
			nearRange = 0.1f;
		}

		if (level8) {
			if (squid) {
				farRange = 0.5f;
				nearRange = 0.1f;
			} else {
				farRange = 1f;
				nearRange = 0.1f;
			}
		}
	}
	
	// Update is called once per frame
	void LateUpdate () 
	{
		if (!sharkControl.isDead && !sharkControl.timeOver && !sharkControl.levelClear && attackLevel && !isDead) {
			CheckForPlayer ();
		}
		if (sharkControl.isDead || sharkControl.timeOver) {
			homoveScript.Resume();
			resetBool();
        }
	}

	void followPlayerFtn()
	{
		rayCastHitFtn ();
		_dir = playerPosition.position - _transform.position;
		_dir.Normalize ();
		if (!squid) {
			_transform.rotation = Quaternion.LookRotation (_dir);
		}

		// Movement stops while isRayHit is set, which happens 0.5 s after the 0.1-long ray first
		// hits a "Player"-tagged collider; any miss clears it and allows movement again.
		if (!isRayHit) {
			_transform.position = Vector3.MoveTowards (_transform.position, playerPosition.position, attackSpeed * Time.deltaTime);
		}
	}

	void changeBool()
	{
		isRayHit = true;
	}

	Vector3 _dir;
	void rayCastHitFtn()
	{
		if (Physics.Raycast(_transform.position,_dir,out hit, 0.1f,layerMask)){
			if(hit.collider.transform.tag.Equals("Player")){
				if (callOnce) {
					print (isRayHit);
					Invoke ("changeBool", 0.5f);
					callOnce = false;
				}
			}
			else{
				isRayHit = false;
				callOnce = true;
			}
		}else{
			isRayHit = false;
			callOnce = true;
		}
	}

	void CheckForPlayer(){
		dist = Vector3.Distance( _transform.position, player.transform.position );
		
		// Example below level 8: a non-squid at distance 3 is inside 0.1 to 4 and starts the
		// chase, while at distance 5 it stays on its path.
		if( dist > nearRange && dist <= farRange && raycastOnce && !stung )
		{
			homoveScript.Pause();
			CancelInvoke ("resetBool");
			Invoke ("resetBool", 0.5f);
			followPlayer = true;
			if (!orca) {
				child.GetComponent<Animation> ().Play (attackAnimation.name, PlayMode.StopAll);
			} else {
				orcaScript.Bite ();
			}
		}

		if (followPlayer) {
			followPlayerFtn ();
		}
		
	}

	void resetBool()
	{
		raycastOnce = true;
		followPlayer = false;
		homoveScript.Resume();
	}

	public void resetStingFtn()
	{
		stung = false;
	}

	public void stingFtn()
	{
		stung = true;
		raycastOnce = true;
		followPlayer = false;
		Invoke ("resumeWaypointFtn", 1.0f);

		if (!orca) {
			child.GetComponent<Animation> ().Play (swimAnimation.name, PlayMode.StopAll);
		} else {
			orcaScript.swim ();
		}
	}

	void resumeWaypointFtn()
	{
		homoveScript.Resume();
	}
}
