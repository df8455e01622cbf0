// Stand-in for the Unity engine's UnityEngine.AudioSource: a sound player; nothing is heard.
namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        public bool mute { get; set; }
    }
}
