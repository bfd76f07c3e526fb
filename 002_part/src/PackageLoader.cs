namespace Dranenex.Anrufen.Engine
{
    /// <summary>
    /// A resource loader: Instance for the art, UIInstance for the UI.
    /// </summary>
    public class PackageLoader
    {
        public static readonly PackageLoader Instance = new PackageLoader();
        public static readonly PackageLoader UIInstance = new PackageLoader();

        /// <summary>
        /// Where the loader reads resources from.
        /// </summary>
        public string SourcePath = string.Empty;

        /// <summary>
        /// Where downloaded resources are installed.
        /// </summary>
        public string installResourcePath = string.Empty;
    }
}
