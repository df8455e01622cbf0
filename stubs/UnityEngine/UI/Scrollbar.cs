// Stand-in for the Unity engine's UnityEngine.UI.Scrollbar: a bar showing a scroll position.
namespace UnityEngine.UI
{
    public class Scrollbar : Selectable
    {
        public enum Direction
        {
            LeftToRight,
            RightToLeft,
            BottomToTop,
            TopToBottom,
        }
    }
}
