namespace Dranenex.Anrufen.Config
{
    /// <summary>
    /// The folders of NGUI's atlases and textures.
    /// </summary>
    public static class NGuiConst
    {
        public const string STR_NGUI_ATLAS_PATH = "Atlas";
        public const string STR_NGUI_TEXTURE_PATH = "Texture";
    }
}
