using System.Collections.Generic;
using UnityEngine;

namespace Dranenex.Anrufen.Game
{
    /// <summary>
    /// Queues the resource loads that animation events ask for; the game app's next Update serves
    /// them.
    /// </summary>
    public class RpgAniLogic
    {
        /// <summary>
        /// Called with the path, the loaded asset or null, and the object given at registration.
        /// </summary>
        public delegate void ResourceCallBack(string strPath, Object iAsset, object iCallbackObj);

        private class ResourceRequest
        {
            public string strPath;
            public ResourceCallBack fnCallBack;
            public object iCallbackObj;
        }

        private static RpgAniLogic m_iInstance = null;

        private List<ResourceRequest> m_ltRequests = new List<ResourceRequest>();

        /// <summary>
        /// The one instance.
        /// </summary>
        public static RpgAniLogic aa()
        {
            if (null == m_iInstance)
            {
                m_iInstance = new RpgAniLogic();
            }
            return m_iInstance;
        }

        /// <summary>
        /// iLoadParam is only passed as null by the files, and is not read.
        /// </summary>
        public void RegistResource(string strPath, ResourceCallBack fnCallBack, object iCallbackObj, object iLoadParam)
        {
            ResourceRequest iRequest = new ResourceRequest();
            iRequest.strPath = strPath;
            iRequest.fnCallBack = fnCallBack;
            iRequest.iCallbackObj = iCallbackObj;
            m_ltRequests.Add(iRequest);
        }

        /// <summary>
        /// Loads each registered resource and hands it to its callback. Loads that a callback
        /// registers wait for the next Update.
        /// </summary>
        public void Update()
        {
            List<ResourceRequest> ltRequests = m_ltRequests;
            m_ltRequests = new List<ResourceRequest>();
            for (int i = 0; i < ltRequests.Count; i++)
            {
                ResourceRequest iRequest = ltRequests[i];
                iRequest.fnCallBack(iRequest.strPath, Resources.Load(iRequest.strPath), iRequest.iCallbackObj);
            }
        }
    }
}
