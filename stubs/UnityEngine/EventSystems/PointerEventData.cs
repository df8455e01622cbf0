// Stand-in for the Unity engine's UnityEngine.EventSystems.PointerEventData: a pointer (touch or mouse) event.
namespace UnityEngine.EventSystems
{
    public class PointerEventData : BaseEventData
    {
        /// <summary>
        /// Unity also has Right and Middle buttons.
        /// </summary>
        public enum InputButton
        {
            Left,
        }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public InputButton button { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public Vector2 scrollDelta { get; set; }
        public Camera pressEventCamera { get; set; }
        public GameObject pointerDrag { get; set; }
    }
}
