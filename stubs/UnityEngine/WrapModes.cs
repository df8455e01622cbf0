// Stand-in for the Unity engine's UnityEngine.HorizontalWrapMode and VerticalWrapMode: what text does at the rectangle's edges.
namespace UnityEngine
{
    public enum HorizontalWrapMode
    {
        Wrap,
    }

    public enum VerticalWrapMode
    {
        Truncate,
    }
}
