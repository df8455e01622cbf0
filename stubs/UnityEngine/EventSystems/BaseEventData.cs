// Stand-in for the Unity engine's UnityEngine.EventSystems.BaseEventData: what a UI event handler is told.
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }
}
