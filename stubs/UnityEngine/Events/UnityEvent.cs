// Stand-in for the Unity engine's UnityEngine.Events.UnityEvent: an event with no argument whose listeners are called in order.
using System;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            Remove(call);
        }

        public void Invoke()
        {
            foreach (Delegate listener in Listeners())
            {
                ((UnityAction)listener)();
            }
        }
    }
}
