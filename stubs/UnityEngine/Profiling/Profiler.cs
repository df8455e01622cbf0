// Stand-in for the Unity engine's UnityEngine.Profiling.Profiler: profiler settings; nothing is recorded.
namespace UnityEngine.Profiling
{
    public sealed class Profiler
    {
        public static bool enableBinaryLog { get; set; }

        public static string logFile { get; set; }

        public static int maxNumberOfSamplesPerFrame { get; set; }
    }
}
