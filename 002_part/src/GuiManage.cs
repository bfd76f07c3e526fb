/*
 * Keeps two folder paths in static state that every caller shares; the getters return what
 * SetAtlasPath and SetTexturePath last stored.
 */
namespace Dranenex.Anrufen.Engine
{
    /// <summary>
    /// Keeps the folders that NGUI's atlases and textures load from.
    /// </summary>
    public static class GuiManage
    {
        /// <summary>
        /// Both paths start empty, so a read before a setter runs gives an empty string, not null.
        /// </summary>
        private static string m_strAtlasPath = string.Empty;
        private static string m_strTexturePath = string.Empty;

        public static string AtlasPath
        {
            get { return m_strAtlasPath; }
        }

        public static string TexturePath
        {
            get { return m_strTexturePath; }
        }

        /// <summary>
        /// Stores the path exactly as given; null is accepted, and the last call wins.
        /// </summary>
        public static void SetAtlasPath(string strPath)
        {
            m_strAtlasPath = strPath;
        }

        public static void SetTexturePath(string strPath)
        {
            m_strTexturePath = strPath;
        }
    }
}
