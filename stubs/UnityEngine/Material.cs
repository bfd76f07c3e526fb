// Stand-in for Unity 4's UnityEngine.Material, so that the game's scripts run without the engine.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds the colours and texture offsets set on it by name; "_MainTex" is the main texture.
    /// </summary>
    public class Material : Object
    {
        private readonly Dictionary<string, Color> m_dicColors = new Dictionary<string, Color>();
        private readonly Dictionary<string, Vector2> m_dicOffsets = new Dictionary<string, Vector2>();

        public Vector2 mainTextureScale = new Vector2(1, 1);

        public void SetColor(string propertyName, Color color)
        {
            m_dicColors[propertyName] = color;
        }

        public Color GetColor(string propertyName)
        {
            Color iColor;
            return m_dicColors.TryGetValue(propertyName, out iColor) ? iColor : new Color(0, 0, 0, 0);
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            m_dicOffsets[propertyName] = offset;
        }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 v2Offset;
            return m_dicOffsets.TryGetValue(propertyName, out v2Offset) ? v2Offset : new Vector2(0, 0);
        }

        public Vector2 mainTextureOffset
        {
            get { return GetTextureOffset("_MainTex"); }
            set { SetTextureOffset("_MainTex", value); }
        }
    }
}
