/*
 * Keeps this object facing a camera that renders its layer.
 */
using UnityEngine;

public class LookAt_Camera : MonoBehaviour
{
    private Transform gameCameraTrans;
    private Transform cacheTrans;
	// Use this for initialization
	void Start () 
	{
        cacheTrans = transform;
        foreach (Camera cam in Camera.allCameras)
        {
            // The search runs once, and when several enabled cameras include the layer, the last
            // one listed wins.
            int val = 1 << gameObject.layer;
            if ((cam.cullingMask & val) > 0)
            {
                gameCameraTrans = cam.transform;
            }
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (gameCameraTrans != null && cacheTrans != null)
        {
            cacheTrans.LookAt(gameCameraTrans);
        }
	}
}
