// Stand-in for the VR SDK's head tracker, on the shark's head object. While enabled it turns the head
// to the yaw the headset reports; the host (the example's `look`) sets that yaw.
using UnityEngine;

public class VRCamera : MonoBehaviour
{
    /// <summary>The yaw, in degrees, that the headset reports.</summary>
    public static float headsetYaw;

    void Update()
    {
        transform.localEulerAngles = new Vector3(0, headsetYaw, 0);
    }
}
