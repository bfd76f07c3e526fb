// Stand-in for Unity 4's UnityEngine.Debug, so that the game's scripts run without the engine.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Writes to the console.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}
