// Stand-in for Unity 4's UnityEngine.CameraClearFlags, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
    }
}
