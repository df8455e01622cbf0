// Stand-in for the Unity engine's UnityEngine.Caching: the download cache, which here is always empty.
namespace UnityEngine
{
    public sealed class Caching
    {
        public static bool ready
        {
            get { return true; }
        }

        public static bool CleanCache()
        {
            return true;
        }
    }
}
