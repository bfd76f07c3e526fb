/*
 * Deactivates its object once VisibleTime seconds of frame time have passed after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SetVisible : MonoBehaviour {
    public float VisibleTime = 5f;
	// Use this for initialization
    public void Start()
    {
        StartCoroutine(SetInVisibleInTimes(VisibleTime));
	}
	
	// Update is called once per frame
    public void Update()
    {

	}

    IEnumerator SetInVisibleInTimes(float seconds)
    {
        // A zero or negative time deactivates the object immediately inside Start, without waiting
        // a frame.
        while (seconds > 0)
        {
            yield return null;
            seconds -= Time.deltaTime;
        }
        this.gameObject.SetActive(false);
    }
}
