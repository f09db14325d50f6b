using UnityEngine;

/// <summary>
/// Spins the object about its Y axis at rotateSpeed degrees per second while the shared flag is
/// set.
/// </summary>
public class manualRotate : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag drives every instance, and each Start clears it.
    /// </summary>
    public static bool shouldRotate;

    public float rotateSpeed;

    // Use this for initialization
    void Start()
    {
        shouldRotate = false;
        print(rotateSpeed * Time.deltaTime);
    }

    // Update is called once per frame
    void Update()
    {
        if (shouldRotate)
        {
            transform.Rotate(new Vector3(0.0f, rotateSpeed * Time.deltaTime, 0.0f));
        }
    }
}
