// Stand-in for the Unity engine's UnityEngine.UI.HorizontalOrVerticalLayoutGroup: a layout group placing children in a row or column.
namespace UnityEngine.UI
{
    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
    }
}
