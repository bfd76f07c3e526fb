// Stand-in for Unity 4's UnityEngine.MonoBehaviour, so that the game's scripts run without the engine.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the routine to its first yield at once; the player loop resumes it after that.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Player.StartCoroutine(this, routine);
        }
    }
}
