// Stand-in for Unity 4's UnityEngine.QualitySettings, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public static class QualitySettings
    {
        public static float lodBias = 1;
    }
}
