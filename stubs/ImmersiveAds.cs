// Stand-in for the VR ad SDK (Immersv ads, the 3D VAST ad manager and the interstitial demo's data).
// No ad is shown here: each call prints what it would show.
using System;
using UnityEngine;

public class ImmersiveAds
{
    public static readonly ImmersiveAds ImmersvAdsInstance = new ImmersiveAds();

    public void showAd()
    {
        Console.WriteLine("ImmersiveAds: VR ad shown");
    }
}

public class CallAdManager : MonoBehaviour
{
    public void call_Vast3D()
    {
        Console.WriteLine("CallAdManager: 3D VAST ad called");
    }
}

public static class InterstitialAdData
{
    /// <summary>The scene that the interstitial demo goes back to.</summary>
    public static string ReturnScene;
}
