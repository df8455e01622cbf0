// Stand-in for the Unity engine's UnityEngine.Random: the engine's seeded random numbers.
namespace UnityEngine
{
    public sealed class Random
    {
        static System.Random s_Random = new System.Random();

        public static void InitState(int seed)
        {
            s_Random = new System.Random(seed);
        }

        /// <summary>An int in [min, max); with the bounds swapped, in (max, min].</summary>
        public static int Range(int min, int max)
        {
            return max > min ? s_Random.Next(min, max) : max < min ? s_Random.Next(max + 1, min + 1) : min;
        }

        /// <summary>A float in [0, 1], both ends included.</summary>
        public static float value
        {
            get { return Range(0f, 1f); }
        }

        /// <summary>A float in [min, max], both ends included.</summary>
        public static float Range(float min, float max)
        {
            return min + (float)(s_Random.Next(0, 0x1000001) / (double)0x1000000) * (max - min);
        }
    }
}
