/*
 * On the PlayEffect message, spawns the pooled effect at this object's position and rotation; does
 * nothing when effect is null.
 */
using UnityEngine;
using Dranenex.Anrufen.Engine;

public class Animation_Event : MonoBehaviour
{
    //特效
    public GameObject effect;

    private void PlayEffect()
    {
        if (null == effect) return;
        WiFactory.EffectPool.Spawn(effect.transform, transform.position, transform.rotation);
    }
}
