// Stand-in for the Unity engine's UnityEngine.RuntimePlatform: what the player runs on.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsPlayer,
        WindowsEditor,
        Android,
        LinuxPlayer,
    }
}
