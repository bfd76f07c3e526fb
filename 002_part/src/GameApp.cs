using System;
using UnityEngine;
using Dranenex.Anrufen.Engine;
using Dranenex.Anrufen.UnityPart;

namespace Dranenex.Anrufen.Game
{
    /// <summary>
    /// The game app that Main creates once the logo is done, and drives each frame.
    /// </summary>
    public class GameApp
    {
        /// <summary>
        /// The bundle version packed into one int, as Main.ParseBundleVersion gives it.
        /// </summary>
        public static int CLIENT_VERSION = 0;

        private UnityPartInterface m_iUnityPart = null;
        private InputHandler m_iInputHandler = null;

        /// <summary>
        /// The folder where downloaded resources are installed.
        /// </summary>
        public static string GetInstallPath(string strSubPath)
        {
            return Application.persistentDataPath + "/" + strSubPath;
        }

        /// <summary>
        /// The folder of the preloaded resources that ship in the package.
        /// </summary>
        public static string GetPrevLoadResourcePath()
        {
            return Application.streamingAssetsPath + "/";
        }

        /// <summary>
        /// Keeps the unity part and creates the effect pool and the input handler.
        /// </summary>
        public void Create(UnityPartInterface iUnityPart)
        {
            m_iUnityPart = iUnityPart;

            GameObject iPoolObj = new GameObject("EffectPool");
            UnityEngine.Object.DontDestroyOnLoad(iPoolObj);
            WiFactory.EffectPool = iPoolObj.AddComponent<SpawnPool>();

            m_iInputHandler = new InputHandler();
            Debug.Log("Game app created, client version " + CLIENT_VERSION);
        }

        public void Update(float fDeltaTime)
        {
            RpgAniLogic.aa().Update();
        }

        /// <summary>
        /// Frees what the game holds and does not use: the pooled effects kept for reuse, then
        /// unused assets and garbage.
        /// </summary>
        public void OnMemoryWarning()
        {
            if (null != WiFactory.EffectPool)
            {
                WiFactory.EffectPool.DestroyDespawned();
            }
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }

        /// <summary>
        /// Unloads the unused assets of the level left.
        /// </summary>
        public void OnLevelWasLoaded(int nLevel)
        {
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Main passes no pause state, so there is nothing known to do here.
        /// </summary>
        public void OnApplicationPause()
        {
        }

        /// <summary>
        /// Releases the effect pool.
        /// </summary>
        public void Destroy()
        {
            if (null != WiFactory.EffectPool)
            {
                UnityEngine.Object.Destroy(WiFactory.EffectPool.gameObject);
                WiFactory.EffectPool = null;
            }
        }

        public InputHandler GetInputHandler()
        {
            return m_iInputHandler;
        }
    }
}
