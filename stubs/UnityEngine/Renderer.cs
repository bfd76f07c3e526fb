// Stand-in for Unity 4's UnityEngine.Renderer, so that the game's scripts run without the engine; nothing is drawn.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [NonSerialized]
        private Material m_iMaterial;

        public bool enabled = true;

        /// <summary>
        /// This renderer's own material, made on first use.
        /// </summary>
        public Material material
        {
            get
            {
                if (m_iMaterial == null)
                {
                    m_iMaterial = new Material();
                }
                return m_iMaterial;
            }
        }
    }
}
