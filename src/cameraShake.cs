using UnityEngine;

/// <summary>
/// Shakes two transforms independently around their rest positions while shakeDuration is above 0.
/// </summary>
public class cameraShake : MonoBehaviour
{

    // Transform of the camera to shake. Grabs the gameObject's transform
    // if null.
    public Transform camTransform;
    public Transform camTransform1;

    // How long the object should shake for.
    public float shakeDuration ;

    // Amplitude of the shake. A larger value shakes the camera harder.
    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;

    Vector3 originalPos;
    Vector3 originalPos1;

    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
        if (camTransform1 == null)
        {
            camTransform1 = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        // Rest positions are taken on enable. Setting enabled to true while already enabled does
        // not call this again.
        originalPos = camTransform.localPosition;
        originalPos1 = camTransform1.localPosition;
    }

    void Update()
    {
        if (shakeDuration > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
            camTransform1.localPosition = originalPos1 + Random.insideUnitSphere * shakeAmount;

            // decreaseFactor scales how fast the shake runs out: at 2, a 0.5 s shake lasts 0.25 s.
            shakeDuration -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            // Clears any negative overshoot and holds both transforms at rest every frame while
            // enabled.
            shakeDuration = 0f;
            camTransform.localPosition = originalPos;
            camTransform1.localPosition = originalPos1;
        }
    }
}
