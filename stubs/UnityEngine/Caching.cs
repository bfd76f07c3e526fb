// Stand-in for Unity 4's UnityEngine.Caching, so that the game's scripts run without the engine.
namespace UnityEngine
{
    /// <summary>
    /// The stand-in downloads nothing, so its cache is always empty.
    /// </summary>
    public static class Caching
    {
        public static bool CleanCache()
        {
            return true;
        }
    }
}
