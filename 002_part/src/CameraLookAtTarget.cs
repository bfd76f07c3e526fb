/*
 * Turns this object each frame to face lookatTarget, skipping frames with no target or before
 * Start caches the transform.
 */
using UnityEngine;

public class CameraLookAtTarget : MonoBehaviour 
{
    public Transform lookatTarget;

    private Transform cacheTransform;

    void Start()
    {
        cacheTransform = transform;
    }

    void Update()
    {
        if (lookatTarget != null && cacheTransform != null)
        {
            cacheTransform.LookAt(lookatTarget);
        }
    }
}
