// Stand-in for the Unity engine's UnityEngine.Renderer, MeshRenderer and TrailRenderer: renderers hold their material; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class TrailRenderer : Renderer
    {
        public void Clear()
        {
        }
    }
}
