// Stand-in for the Unity engine's UnityEngine.Rigidbody: physics body values; no simulation runs.
namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public Vector3 position { get; set; }
        public float mass { get; set; } = 1f;
        public Vector3 velocity { get; set; }
    }
}
