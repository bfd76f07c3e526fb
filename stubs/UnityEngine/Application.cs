// Stand-in for Unity 4's UnityEngine.Application, so that the game's scripts run without the engine.
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform
        {
            get { return Player.platform; }
        }

        public static bool runInBackground;

        public static string persistentDataPath
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), "PlayerData", "persistent"); }
        }

        public static string streamingAssetsPath
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), "PlayerData", "StreamingAssets"); }
        }

        /// <summary>
        /// Sends OnApplicationQuit to every script, once.
        /// </summary>
        public static void Quit()
        {
            Player.Quit();
        }
    }
}
