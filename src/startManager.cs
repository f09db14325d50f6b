/*
 * Runs the level intro as a timed chain. It shows the description panel, fades out after 2
 * seconds, and 1.5 seconds later hides the panels and plays a randomly picked camera animation.
 * Once that clip's length has passed, it starts the shark swim animation, sets
 * sharkControl.startGame, enables the VR camera script and shows the gameplay panels.
 */
using UnityEngine;

public class startManager : MonoBehaviour 
{
	public GameObject levelDescriptionPanel, fadeOutObj;
	public AnimationClip swimAnimation ;
	
	public Animation sharkAnimation; 
	public VRCamera vrCameraScript;
	
	public AnimationClip camAnimation1 , camAnimation2;
	AnimationClip startCamAnim;
	public Animation cameraAnimation ;
	
	public GameObject gamePlayPanel , gamePlayPanel1;
	void Awake()
	{
		levelDescriptionPanel.SetActive(true);
	}
	
	void Start () 
	{
		Time.timeScale = 1 ;
		Invoke("closeMissionPanel",2);
	}

	void closeMissionPanel()
	{
		fadeOutObj.SetActive(true);
		Invoke("StartCamera",1.5f);
	}
	
	void StartCamera()
	{	
		Time.timeScale = 1 ;
		levelDescriptionPanel.SetActive(false);
		fadeOutObj.SetActive(false);
		
		// Picks 0 to 9: even picks camAnimation1 and odd picks camAnimation2, so for example 7
		// plays camAnimation2.
		int randomValue = Random.Range(0,10);
		if(randomValue%2==0)
			startCamAnim = camAnimation1;
		else if(randomValue%2==1)
			startCamAnim = camAnimation2 ;
		
		cameraAnimation.Play(startCamAnim.name, PlayMode.StopAll);
		//camera anim time in seconds
		Invoke("gameStartFtn",startCamAnim.length);
	}
	
	void gameStartFtn()
	{
		sharkAnimation.Play(swimAnimation.name, PlayMode.StopAll);
		sharkControl.startGame = true;
		vrCameraScript.enabled = true ;
		
		gamePlayPanel.SetActive(true);
		gamePlayPanel1.SetActive(true);
	}
	
	public void restartFtn()
	{
		// Reloads the current scene; sharkControl's Awake then resets its static state.
		Application.LoadLevel(Application.loadedLevel);
	}
}
