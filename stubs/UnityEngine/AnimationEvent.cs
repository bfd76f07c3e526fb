// Stand-in for Unity 4's UnityEngine.AnimationEvent, so that the game's scripts run without the engine.
namespace UnityEngine
{
    /// <summary>
    /// Calls functionName at time; the method takes the event, its string, its int, its float or
    /// nothing.
    /// </summary>
    public class AnimationEvent
    {
        public string functionName;
        public float time;
        public string stringParameter;
        public int intParameter;
        public float floatParameter;
    }
}
