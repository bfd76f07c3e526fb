/*
 * A coroutine started in Start spawns pooled effects in sequence: entry i waits effectTime[i]
 * seconds after the previous entry, then appears at effectPosition[i]'s position and rotation. The
 * arrays are read in parallel by index, so effectTime and effectPosition need at least as many
 * entries as effect.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Dranenex.Anrufen.Engine;

public class EffectTime : MonoBehaviour {
    public GameObject [] effect;
    public float [] effectTime;
    public Transform [] effectPosition;
    public float[] scale;

	// Use this for initialization
	public void  Start () {
        StartCoroutine( InsEffect() );

	}
	
	// Update is called once per frame
	public void Update () {
	}

    IEnumerator InsEffect()
    {
        for (int i = 0; i < effect.Length; i++)
        {
            // The wait happens even for null entries, so delays add up: effectTime {1, 2} spawns
            // the second effect 3 seconds after start.
            yield return new WaitForSeconds(effectTime[i]);
            if (effect[i] != null)
            {
                if (WiFactory.EffectPool != null)
                {
                    Transform new_transform = WiFactory.EffectPool.Spawn(effect[i].transform, effectPosition[i].position, effectPosition[i].rotation) ;

                    if( !Dranenex.Anrufen.Engine.WiTools.ENABLE_SOUND )
                    {
                       WiAudioManager audio = new_transform.GetComponent<WiAudioManager>();
                       if( null != audio )
                       {
                           audio.StopAll();
                       }
                    }

                    // An empty scale array keeps the spawned scale; a non-empty one is read at
                    // every index and applied uniformly.
                    if (scale.Length > 0)
                    {
                        new_transform.localScale = new Vector3(1 * scale[i], 1 * scale[i], 1 * scale[i]);
                    }
                }
            }
        }
    }
}
