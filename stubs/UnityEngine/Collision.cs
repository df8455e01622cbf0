// Stand-in for the Unity engine's UnityEngine.Collision and ContactPoint: what a physics contact reports.
namespace UnityEngine
{
    public class Collision
    {
        public Transform transform { get; internal set; }

        public ContactPoint[] contacts { get; internal set; } = new ContactPoint[0];
    }

    public struct ContactPoint
    {
        public Vector3 point { get; internal set; }

        public Vector3 normal { get; internal set; }
    }
}
