// Stand-in for UnityEngine.Debug: prints to the console (safe from worker threads).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("[warning] " + message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("[error] " + message);
        }
    }
}
