// Stand-in for Unity 4's UnityEngine.GUITexture, so that the game's scripts run without the engine; nothing is drawn.
namespace UnityEngine
{
    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
    }
}
