// Stand-in for the Unity engine's UnityEngine.Physics: global physics settings.
namespace UnityEngine
{
    public class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
    }
}
