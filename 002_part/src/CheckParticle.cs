/*
 * Each frame, once the assigned legacy emitter has no live particles, turns its emission off; with
 * no emitter set it does nothing.
 */
using UnityEngine;

public class CheckParticle : MonoBehaviour
{
    public ParticleEmitter emitter;
    public ParticleSystem particlesystem;

    public void Start()
    {
    }

    public void Update()
    {
        if (emitter != null)
        {
            if (emitter.particleCount <= 0)
            {
                emitter.emit = false;
            }
        }
    }
}
