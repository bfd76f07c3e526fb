// Stand-in for Unity 4's UnityEngine.Behaviour, so that the game's scripts run without the engine.
namespace UnityEngine
{
    /// <summary>
    /// A component that can be switched off; switching sends OnEnable or OnDisable while the
    /// object is active.
    /// </summary>
    public class Behaviour : Component
    {
        private bool m_bEnabled = true;

        public bool enabled
        {
            get { return m_bEnabled; }
            set
            {
                if (value == m_bEnabled)
                {
                    return;
                }
                m_bEnabled = value;
                if (m_bAwoken && gameObject.activeInHierarchy)
                {
                    Player.Send(this, value ? "OnEnable" : "OnDisable", null);
                }
            }
        }
    }
}
