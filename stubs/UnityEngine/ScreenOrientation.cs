// Stand-in for the Unity engine's UnityEngine.ScreenOrientation: the ways the screen can be held.
namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }
}
