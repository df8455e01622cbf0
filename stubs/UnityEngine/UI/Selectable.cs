// Stand-in for the Unity engine's UnityEngine.UI.Selectable: base of the UI controls that can be interactable.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        public SpriteState spriteState { get; set; }
    }
}
