// Stand-in for Unity 4's UnityEngine.ParticleEmitter, so that the game's scripts run without the engine; particles are only counted.
using System;

namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        [NonSerialized]
        private int m_nParticleCount;

        public float minEmission;
        public float maxEmission;
        public bool emit = true;
        public bool enabled = true;

        public int particleCount
        {
            get { return m_nParticleCount; }
        }

        public void Emit(int count)
        {
            m_nParticleCount += count;
        }

        public void ClearParticles()
        {
            m_nParticleCount = 0;
        }
    }
}
