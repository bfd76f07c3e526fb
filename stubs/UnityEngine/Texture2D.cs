// Stand-in for Unity 4's UnityEngine.Texture2D, so that the game's scripts run without the engine; it holds no pixels.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
