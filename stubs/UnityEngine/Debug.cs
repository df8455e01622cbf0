// Stand-in for the Unity engine's UnityEngine.Debug: logging to the console.
using System;

namespace UnityEngine
{
    public class Debug
    {
        /// <summary>
        /// Unity's "Development Build" option of the player build: here the environment variable UNITY_DEVELOPMENT_BUILD
        /// ("1" or "true"); a release player (false) by default.
        /// </summary>
        public static bool isDebugBuild
        {
            get
            {
                string developmentBuild = Environment.GetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD");
                return developmentBuild == "1" || string.Equals(developmentBuild, "true", StringComparison.OrdinalIgnoreCase);
            }
        }

        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Log(string.Format(format, args));
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogWarning(object message, Object context)
        {
            LogWarning(message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            LogWarning(string.Format(format, args));
        }

        public static void LogWarningFormat(Object context, string format, params object[] args)
        {
            LogWarningFormat(format, args);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }

        public static void LogError(object message, Object context)
        {
            LogError(message);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            LogError(string.Format(format, args));
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine("Exception: " + exception);
        }

        public static void Assert(bool condition, object message)
        {
            if (!condition)
            {
                LogError("Assertion failed: " + message);
            }
        }

        /// <summary>
        /// Does nothing here; in Unity it pauses the editor.
        /// </summary>
        public static void Break()
        {
        }

        /// <summary>
        /// Draws nothing here; Unity draws this and DrawRay in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }
}
