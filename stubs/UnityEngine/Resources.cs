// Stand-in for Unity 4's UnityEngine.Resources, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>
        /// The built-in resource that Player.AddResource put under the path, or null.
        /// </summary>
        public static Object Load(string path)
        {
            return Player.LoadResource(path);
        }

        /// <summary>
        /// The stand-in holds no asset memory; Player.assetUnloads counts the calls.
        /// </summary>
        public static void UnloadUnusedAssets()
        {
            Player.assetUnloads++;
        }
    }
}
