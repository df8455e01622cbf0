/*
 * Unity event-system handler that receives drag data for a potential drop.
 */
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
    public interface IPotentialDropHandler : IEventSystemHandler
    {
        void OnPotentialDrop(DragEventData dragEventData);
    }
}
