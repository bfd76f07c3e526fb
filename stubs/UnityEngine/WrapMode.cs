// Stand-in for Unity 4's UnityEngine.WrapMode, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8,
    }
}
