/*
 * Public handlers each load a scene by name with SceneManager.LoadScene, which replaces the
 * current scene, so the names must match scenes added to the build.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class clickManagr : MonoBehaviour
{
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void interstitialAD()
    {
        // ReturnScene is set before LoadScene so the value is in place when the interstitial scene
        // starts, since static state survives the scene swap.
        InterstitialAdData.ReturnScene = "GVR Ad Scene";
        SceneManager.LoadScene("InterstitialScene");
        print("inside click");
    }
	public void rewardedVideoFtn()
    {
		print("inside click");
		SceneManager.LoadScene("RewardDemoScene");
    }
	/// <summary>
	/// The menu, restart, next and resume handlers all load RewardDemoScene, so each one reloads
	/// that scene from scratch.
	/// </summary>
	public void menuFtn()
	{
		print("inside click");
		SceneManager.LoadScene("RewardDemoScene");
	}
	public void restartFtn()
	{
		print("inside click");
		SceneManager.LoadScene("RewardDemoScene");
	}
	public void nextFtn()
	{
		print("inside click");
		SceneManager.LoadScene("RewardDemoScene");
	}
	public void resumeFtn()
	{
		print("inside click");
		SceneManager.LoadScene("RewardDemoScene");
	}
	public void backToAdScene()
	{
		SceneManager.LoadScene("Standard_sample");
		print("inside click");
	}
	public void backToGVRScene()
	{
		SceneManager.LoadScene("GVR Ad Scene");
		print("inside click");
	}
	public void backToCubeDemo()
	{
		SceneManager.LoadScene("CubeDemoScene");
	}
}
