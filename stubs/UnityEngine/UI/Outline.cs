// Stand-in for the Unity engine's UnityEngine.UI.Outline: an outline effect on a Graphic; nothing is drawn.
namespace UnityEngine.UI
{
    public class Outline : Shadow
    {
    }
}
