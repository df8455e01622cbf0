// Stand-in for the Unity engine's UnityEngine.Font: an asset the game only passes around.
namespace UnityEngine
{
    public class Font : Object
    {
    }
}
