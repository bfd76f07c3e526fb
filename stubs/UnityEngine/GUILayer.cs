// Stand-in for Unity 4's UnityEngine.GUILayer, so that the game's scripts run without the engine; nothing is drawn.
namespace UnityEngine
{
    public class GUILayer : Behaviour
    {
    }
}
