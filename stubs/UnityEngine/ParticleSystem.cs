// Stand-in for Unity 4's UnityEngine.ParticleSystem, so that the game's scripts run without the engine; particles are only counted.
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        [NonSerialized]
        private bool m_bPlaying;

        [NonSerialized]
        private int m_nParticleCount;

        public float emissionRate = 10;

        public int particleCount
        {
            get { return m_nParticleCount; }
        }

        private void Awake()
        {
            m_bPlaying = true;
        }

        public void Play()
        {
            m_bPlaying = true;
        }

        public void Stop()
        {
            m_bPlaying = false;
        }

        public void Emit(int count)
        {
            m_nParticleCount += count;
        }

        public void Clear()
        {
            m_nParticleCount = 0;
        }

        /// <summary>
        /// Playing or holding particles, this system or, with withChildren, any system below it.
        /// </summary>
        public bool IsAlive(bool withChildren)
        {
            if (m_bPlaying || m_nParticleCount > 0)
            {
                return true;
            }
            return withChildren && Array.Exists(GetComponentsInChildren<ParticleSystem>(), s => s != this && s.IsAlive(false));
        }
    }
}
