using UnityEngine;

/// <summary>
/// The rewarded-ad panel that GUIManager.reviveFtn opens. adStarted is set when a rewarded ad
/// starts; backBtn turns the revive down and ends the run with game over.
/// </summary>
public class RewardDemoScript : MonoBehaviour
{
    public bool adStarted;
    public GUIManager guiScript;

    public void backBtn()
    {
        // The HUD that reviveFtn hid holds the game over panels, so it is shown again first.
        gameObject.SetActive(false);
        guiScript.parent.SetActive(true);
        guiScript.gameOverFtn();
    }
}
