// Stand-in for the Unity engine's UnityEngine.YieldInstruction: base of what a coroutine can wait for.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}
