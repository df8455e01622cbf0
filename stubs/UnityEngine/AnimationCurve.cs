// Stand-in for the Unity engine's UnityEngine.AnimationCurve: a curve of keys; one made in code has none.
namespace UnityEngine
{
    public class AnimationCurve
    {
        /// <summary>A curve without keys evaluates to 0.</summary>
        public float Evaluate(float time)
        {
            return 0f;
        }
    }
}
