/*
 * Unity event-system handler that receives drag data when a potential drop is cancelled.
 */
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
    public interface IPotentialDropCancelledHandler : IEventSystemHandler
    {
        void OnPotentialDropCancelled(DragEventData dragEventData);
    }
}
