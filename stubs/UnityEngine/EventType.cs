// Stand-in for Unity 4's UnityEngine.EventType, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public enum EventType
    {
        MouseDown = 0,
        MouseUp = 1,
        MouseDrag = 3,
    }
}
