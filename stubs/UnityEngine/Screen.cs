// Stand-in for the Unity engine's UnityEngine.Screen: the size of the (undrawn) screen, in pixels.
namespace UnityEngine
{
    public sealed class Screen
    {
        public static int width
        {
            get { return 1920; }
        }

        public static int height
        {
            get { return 1080; }
        }

        /// <summary>The orientation the game asks for; the undrawn screen keeps its size.</summary>
        public static ScreenOrientation orientation { get; set; }
    }
}
