// Stand-in for the Unity engine's UnityEngine.EventSystems.EventTriggerType: which UI event an EventTrigger entry answers.
namespace UnityEngine.EventSystems
{
    public enum EventTriggerType
    {
        BeginDrag,
        Drag,
        EndDrag,
    }
}
