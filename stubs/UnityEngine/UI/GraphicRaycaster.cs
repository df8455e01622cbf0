// Stand-in for the Unity engine's UnityEngine.UI.GraphicRaycaster: finds Graphics under a point; nothing is drawn, so none.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GraphicRaycaster : BaseRaycaster
    {
    }
}
