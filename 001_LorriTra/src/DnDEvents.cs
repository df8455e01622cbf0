using UnityEngine.EventSystems;
using LorriTra.UI;

namespace LorriTra
{
	/// <summary>
	/// The drag and drop events of a Draggable, to send through ExecuteEvents like Unity's own.
	/// </summary>
	public static class DnDEvents
	{
		/// <summary>
		/// A dragged item came over the handler's object; the event data is a DragEventData.
		/// </summary>
		public static readonly ExecuteEvents.EventFunction<IPotentialDropHandler> potentialDropHandler =
			(handler, eventData) => handler.OnPotentialDrop((DragEventData)eventData);

		/// <summary>
		/// The dragged item left the handler's object, or was released.
		/// </summary>
		public static readonly ExecuteEvents.EventFunction<IPotentialDropCancelledHandler> potentialDropCancelledHandler =
			(handler, eventData) => handler.OnPotentialDropCancelled((DragEventData)eventData);
	}
}
