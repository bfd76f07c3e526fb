// Stand-in for Unity 4's UnityEngine.Screen, so that the game's scripts run without the engine.
namespace UnityEngine
{
    /// <summary>
    /// The device's screen as Player sets it.
    /// </summary>
    public static class Screen
    {
        public static int width
        {
            get { return Player.screenWidth; }
        }

        public static int height
        {
            get { return Player.screenHeight; }
        }

        public static int sleepTimeout;
    }
}
