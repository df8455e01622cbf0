// Stand-in for the Unity engine's UnityEngine.UI.GridLayoutGroup: a layout group placing children in a grid of cells.
namespace UnityEngine.UI
{
    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);

        public Vector2 spacing { get; set; }
    }
}
