/*
 * Each time the panel is enabled, gameOver is scheduled 22 seconds later and calls
 * rewardedScript.backBtn unless adStarted is set; canclInvokeFtn cancels any pending call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class revivePanelScript : MonoBehaviour
{
    public RewardDemoScript rewardedScript;
    public static revivePanelScript revivePanelInstance;
    void Start()
    {
        revivePanelInstance = this;
    }

    void OnEnable()
    {
        // Each enable queues another call, so re-enabling without cancelling leaves two pending.
        Invoke("gameOver", 22f);
    }

    void gameOver()
    {
        if (!rewardedScript.adStarted)
        {
            rewardedScript.backBtn();
        }
    }
    public void canclInvokeFtn()
    {
        CancelInvoke("gameOver");
    }
}
