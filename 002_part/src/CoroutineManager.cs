using System.Collections;
using UnityEngine;

namespace Dranenex.Anrufen.Engine
{
    /// <summary>
    /// Runs coroutines on an object of its own, so that they outlive the object that starts them,
    /// even one that is being disabled.
    /// </summary>
    public class CoroutineManager : MonoBehaviour
    {
        private static CoroutineManager m_iInstance = null;

        public static Coroutine Start(IEnumerator iRoutine)
        {
            if (m_iInstance == null)
            {
                GameObject iObj = new GameObject("CoroutineManager");
                DontDestroyOnLoad(iObj);
                m_iInstance = iObj.AddComponent<CoroutineManager>();
            }
            return m_iInstance.StartCoroutine(iRoutine);
        }
    }
}
