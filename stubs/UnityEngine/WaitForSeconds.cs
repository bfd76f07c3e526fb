// Stand-in for Unity 4's UnityEngine.WaitForSeconds, so that the game's scripts run without the engine.
namespace UnityEngine
{
    /// <summary>
    /// Yielded by a coroutine, resumes it after that much game time.
    /// </summary>
    public sealed class WaitForSeconds
    {
        internal readonly float m_fSeconds;

        public WaitForSeconds(float seconds)
        {
            m_fSeconds = seconds;
        }
    }
}
