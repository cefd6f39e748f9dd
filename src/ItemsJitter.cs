/*
 * Shakes a transform around the local position it had when enabled while the shake timer is
 * positive, then snaps it back there.
 */
using UnityEngine;

public class ItemsJitter : MonoBehaviour {

    public Transform camTransform;

    public float shake = 0f;

    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;

    Vector3 originalPos;

    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        originalPos = camTransform.localPosition;
    }

    void Update()
    {
        if (shake > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            // With decreaseFactor 1, a shake of 0.5 runs for about half a second.
            shake -= Time.deltaTime * decreaseFactor;
        }
        else {
            shake = 0f;
            camTransform.localPosition = originalPos;
        }
    }
}
