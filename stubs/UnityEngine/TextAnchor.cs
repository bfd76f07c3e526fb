// Stand-in for Unity 4's UnityEngine.TextAnchor, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public enum TextAnchor
    {
        MiddleCenter = 4,
    }
}
