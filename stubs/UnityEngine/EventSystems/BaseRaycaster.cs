// Stand-in for the Unity engine's UnityEngine.EventSystems.BaseRaycaster: base of what finds UI objects under a point.
namespace UnityEngine.EventSystems
{
    public abstract class BaseRaycaster : UIBehaviour
    {
    }
}
