// Stand-in for the Unity engine's UnityEngine.Material: an asset the game only passes around.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
