// Stand-in for Unity 4's UnityEngine.RuntimePlatform, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        LinuxPlayer = 13,
    }
}
