// Stand-in for Unity 4's UnityEngine.SystemInfo, so that the game's scripts run without the engine.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    /// <summary>
    /// This machine's values where .NET knows them, the device's model and graphics vendor from
    /// Player, and plain values for a graphics device that is not there.
    /// </summary>
    public static class SystemInfo
    {
        public static string deviceModel { get { return Player.deviceModel; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceType { get { return "Desktop"; } }
        /// <summary>
        /// The machine name stands in for Unity's per-device unique identifier, so machines sharing
        /// a name share the value.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
        /// <summary>
        /// The total memory the .NET garbage collector may use, in MB, rather than the device's
        /// physical RAM that Unity reports.
        /// </summary>
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        public static int graphicsDeviceID { get { return 0; } }
        public static string graphicsDeviceName { get { return "None"; } }
        public static string graphicsDeviceVendor { get { return Player.graphicsDeviceVendor; } }
        public static int graphicsDeviceVendorID { get { return 0; } }
        public static string graphicsDeviceVersion { get { return "None"; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static int graphicsPixelFillrate { get { return -1; } }
        public static int graphicsShaderLevel { get { return 0; } }
        public static int maxTextureSize { get { return 4096; } }
        public static string npotSupport { get { return "None"; } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string processorType { get { return RuntimeInformation.ProcessArchitecture.ToString(); } }
        public static int supportedRenderTargetCount { get { return 0; } }
        public static bool supports3DTextures { get { return false; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supportsComputeShaders { get { return false; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsImageEffects { get { return false; } }
        public static bool supportsInstancing { get { return false; } }
        public static bool supportsLocationService { get { return false; } }
        public static bool supportsRenderTextures { get { return false; } }
        public static bool supportsShadows { get { return false; } }
        public static bool supportsStencil { get { return false; } }
        public static bool supportsVertexPrograms { get { return false; } }
        public static bool supportsVibration { get { return false; } }
    }
}
