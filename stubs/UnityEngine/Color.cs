// Stand-in for Unity 4's UnityEngine.Color, so that the game's scripts run without the engine.
namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public Color(float r, float g, float b) : this(r, g, b, 1)
        {
        }

        public static Color black
        {
            get { return new Color(0, 0, 0, 1); }
        }
    }
}
