// Stand-in for Unity 4's UnityEngine.Time, so that the game's scripts run without the engine.
namespace UnityEngine
{
    /// <summary>
    /// The clock that Player.Step advances.
    /// </summary>
    public static class Time
    {
        public static float time
        {
            get { return (float)Player.s_dTime; }
        }

        public static float deltaTime
        {
            get { return Player.s_fDeltaTime; }
        }

        public static int frameCount
        {
            get { return Player.s_nFrameCount; }
        }
    }
}
