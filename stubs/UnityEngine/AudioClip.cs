// Stand-in for the Unity engine's UnityEngine.AudioClip: an asset the game only passes around.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
