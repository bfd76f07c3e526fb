using System;
using System.Collections;
using UnityEngine;

namespace Dranenex.Anrufen.Engine
{
    public static class TimeCallBack
    {
        /// <summary>
        /// Calls fnCallBack once fDelay seconds have passed, on the owner's coroutines, so the call
        /// is dropped with the owner. A delay of 0 calls it on the next frame. iParam and nId are
        /// for the caller alone; nothing here reads them.
        /// </summary>
        public static void Begin(MonoBehaviour iOwner, float fDelay, object iParam, Action fnCallBack, int nId)
        {
            iOwner.StartCoroutine(CallAfter(fDelay, fnCallBack));
        }

        private static IEnumerator CallAfter(float fDelay, Action fnCallBack)
        {
            yield return new WaitForSeconds(fDelay);
            fnCallBack();
        }
    }
}
