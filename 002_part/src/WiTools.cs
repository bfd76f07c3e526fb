using System.IO;
using UnityEngine;

namespace Dranenex.Anrufen.Engine
{
    public static class WiTools
    {
        /// <summary>
        /// Sound is on unless set off; effects spawned while it is off have their sounds stopped.
        /// </summary>
        public static bool ENABLE_SOUND = true;

        private static string m_strMemInfoPath = "/proc/meminfo";

        /// <summary>
        /// The memory still available, in MB, as the kernel reports it on an Android device: its
        /// MemAvailable, or on a kernel without one, MemFree + Buffers + Cached. 0 when the kernel
        /// tells nothing.
        /// </summary>
        public static long GetLeftMemory()
        {
            if (!File.Exists(m_strMemInfoPath))
            {
                return 0;
            }
            long nFreeKb = 0;
            foreach (string strLine in File.ReadAllLines(m_strMemInfoPath))
            {
                string[] strParts = strLine.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (strLine.StartsWith("MemAvailable:"))
                {
                    return long.Parse(strParts[1]) / 1024;
                }
                if (strLine.StartsWith("MemFree:") || strLine.StartsWith("Buffers:") || strLine.StartsWith("Cached:"))
                {
                    nFreeKb += long.Parse(strParts[1]);
                }
            }
            return nFreeKb / 1024;
        }

        /// <summary>
        /// The system memory in MB.
        /// </summary>
        public static int GetSystemMemory()
        {
            return SystemInfo.systemMemorySize;
        }
    }
}
