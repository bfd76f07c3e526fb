// Stand-in for Unity 4's UnityEngine.SleepTimeout, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
