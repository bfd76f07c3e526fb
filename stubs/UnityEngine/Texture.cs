// Stand-in for Unity 4's UnityEngine.Texture, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }

        public int height { get; protected set; }
    }
}
