// Stand-in for Unity 4's UnityEngine.GUIStyle, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public class GUIStyle
    {
        public TextAnchor alignment;
        public bool wordWrap;
        public int fontSize;
    }
}
