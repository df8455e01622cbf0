// Stand-in for the Unity engine's UnityEngine.UI.VertexHelper: the mesh a Graphic fills; no vertices are kept.
namespace UnityEngine.UI
{
    public class VertexHelper
    {
        public void Clear()
        {
        }
    }
}
