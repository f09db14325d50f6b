/*
 * Moves the player shark with a CharacterController and keeps game state in static fields that
 * other scripts read or set, such as startGame, which the intro script turns on. Awake resets that
 * state and the health bars. Update swims only while the game has started and is not cleared,
 * timed out, dead or paused; after a time-out it glides to a stop as a coroutine decays the speed.
 * LateUpdate casts rays against one layer to toggle the turn-around indicators and set
 * manualRotate.shouldRotate.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class sharkControl : MonoBehaviour 
{
	public Image healthBarFG;
	public Image lefthealthBarFG;
	public static int fishKilled ;
	public static int health;
	public float healthPerHit ;

	public static bool timeOver ;
	public static bool levelClear;
	public static bool startGame;
	public static bool isDead;

	public static string gameMode;

	public static int targetAmount;
	public static int dolphinTarget;
	public static int predatorTarget;

	Vector3 moveDirection = Vector3.zero;
	Transform _transform ;
	CharacterController controller ;
	public float speed= 6;

	float timeOverSpeed = 0.5f;

	public bool isAttacking;

	RaycastHit hit = new RaycastHit ();
	int layerMask ;

	public GameObject turnAround ,leftturnAround;

	bool timeOverOnce;

	Vector3 leftSide , rightSide ;

	public Transform child;
	void Awake()
	{
		// Bit mask selecting only layer 4, so the boundary rays ignore every other layer.
		layerMask = (1 << 4);

		// Static fields survive a scene reload, so they are reset here or a restarted level would
		// keep the old kill count and end flags.
		targetAmount = 0 ;
		fishKilled  = 0; 
		timeOver = levelClear = isDead = false ;
		
		gameMode = "Play";

		startGame = false ;

		timeOverOnce = true ;

		_transform = transform ;	
		controller = GetComponent<CharacterController>();	
		moveDirection = Vector3.zero ;

		isAttacking = false ;


		timeOverSpeed = 0.5f;

		// Health is set to 10 and read back, so healthPerHit is 1/10 = 0.1, a tenth of the bar's
		// fill per hit.
		PlayerPrefs.SetFloat("health",10) ;
		//healthbar amount accordinng to health level
		healthPerHit = 1f/ PlayerPrefs.GetFloat("health");
		healthBarFG.fillAmount =1f ;
		lefthealthBarFG.fillAmount =1f ;
	}

	public void reviveFtn()
	{
		healthBarFG.fillAmount =1f ;
		lefthealthBarFG.fillAmount =1f ;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!gameMode.Equals("Pause"))
		{
			if(startGame && !levelClear && !timeOver && !isDead)
				swimControl();

			if(timeOver)
			{
				slowDownSwim();
				
				// Guard so the decay coroutine is started only once, not on every time-out frame.
				if(timeOverOnce)
				{
					
					StartCoroutine("slowDownSpeedFtn");
					timeOverOnce = false ;
					
				}
			}
			
			
		}
	}

	void LateUpdate()
	{
		if(startGame && !levelClear && !timeOver && !isDead && !gameMode.Equals("Pause"))
		{
			checkForBoundary();
		}
	}

	void checkForBoundary()
	{
		// Side ray directions: the movement vector bent 5 units toward the root's right or left.
		rightSide = moveDirection + _transform.root.right*5 ;
		leftSide = moveDirection - _transform.root.right*5 ;

		//raycast at bow collider
		if(Physics.Raycast(_transform.position  ,moveDirection, out hit , 3.5f,layerMask))
		{
			turnAround.SetActive(true);
            leftturnAround.SetActive(true);
            manualRotate.shouldRotate = true ;
        }
        else
        {
            turnAround.SetActive(false);
            leftturnAround.SetActive(false);
        }
        //circular swim collider

        if (Physics.Raycast(_transform.position, rightSide, out hit, 5, layerMask))
        {
            manualRotate.shouldRotate = true;
        }
        else if (Physics.Raycast(_transform.position, leftSide, out hit, 5, layerMask))
        {
            manualRotate.shouldRotate = true;
        }

        else
        {
            // Only the side rays decide the final value: a forward hit sets shouldRotate to true,
            // but if neither side ray hits it is set back to false here.
            manualRotate.shouldRotate = false;
        }

    }

	/// <summary>
	/// Lowers speed by 0.1 every 0.1 s: from 0.5 it reaches about zero after five steps, and
	/// anything not above zero is clamped to 0. The loop never exits on its own.
	/// </summary>
	IEnumerator slowDownSpeedFtn()
	{
		while(true)
		{
			if(timeOverSpeed > 0)
				timeOverSpeed -= 0.1f;
			else
				timeOverSpeed = 0  ;
			yield return new WaitForSeconds(0.1f);
		}
	}


	void slowDownSwim()
	{
		// Forward local speed scaled by speed, so the glide starts at 0.5 × 6 = 3 units per
		// second.
		moveDirection = new Vector3(0,0,timeOverSpeed);
		moveDirection = _transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		controller.Move(moveDirection* Time.deltaTime);
	}

	void swimControl()
	{
		// In the editor the horizontal axis steers; on device the shark only moves straight ahead
		// along the child's facing.
		if (Application.isEditor)
		{
			moveDirection = new Vector3(Input.GetAxis("Horizontal"),0,1);
		}
		else
		{
			moveDirection = new Vector3(0,0,1);
		}
		moveDirection = child.TransformDirection(moveDirection);
		moveDirection *= speed;
		// Scaling by Time.deltaTime makes speed 6 mean 6 units per second at any frame rate.
		controller.Move(moveDirection* Time.deltaTime);
	}
	
	
}
