// Stand-in for the Unity engine's UnityEngine.UI.ICanvasElement: an element the canvas rebuilds before drawing.
namespace UnityEngine.UI
{
    public interface ICanvasElement
    {
    }
}
