// Stand-in for the Unity engine's UnityEngine.UI.VerticalLayoutGroup: a layout group placing children in a column.
namespace UnityEngine.UI
{
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }
}
