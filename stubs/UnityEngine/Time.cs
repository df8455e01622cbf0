// Stand-in for the Unity engine's UnityEngine.Time: the frame clock, advanced by the Engine driver.
namespace UnityEngine
{
    public class Time
    {
        /// <summary>Scaled seconds since the start.</summary>
        public static float time { get; internal set; }

        /// <summary>Scaled seconds of the current frame.</summary>
        public static float deltaTime { get; internal set; }

        public static float unscaledDeltaTime { get; internal set; }

        /// <summary>Unscaled seconds since the start: the sum of the frames' real lengths given to the driver.</summary>
        public static float realtimeSinceStartup { get; internal set; }

        public static float timeScale { get; set; } = 1f;

        public static int frameCount { get; internal set; }
    }
}
