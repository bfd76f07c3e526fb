// Stand-in for Unity 4's UnityEngine.Coroutine, so that the game's scripts run without the engine.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// A routine that a script started, with the frame and the time at which it may go on.
    /// </summary>
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour m_iOwner;
        internal readonly IEnumerator m_iRoutine;
        internal int m_nFrame;
        internal double m_dResumeTime;
        internal bool m_bDone;

        internal Coroutine(MonoBehaviour iOwner, IEnumerator iRoutine)
        {
            m_iOwner = iOwner;
            m_iRoutine = iRoutine;
        }
    }
}
