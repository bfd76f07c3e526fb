// Stand-in for Unity 4's UnityEngine.GUISkin, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle button = new GUIStyle();
    }
}
