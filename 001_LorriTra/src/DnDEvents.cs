using LorriTra.UI;
using UnityEngine.EventSystems;

namespace LorriTra
{
	/// <summary>
	/// Event functions sent through ExecuteEvents while a card is dragged: the drop zones under
	/// the pointer are told a drop may come, and told again when the pointer leaves them.
	/// </summary>
	public static class DnDEvents
	{
		public static readonly ExecuteEvents.EventFunction<IPotentialDropHandler> potentialDropHandler = ExecutePotentialDrop;

		public static readonly ExecuteEvents.EventFunction<IPotentialDropCancelledHandler> potentialDropCancelledHandler = ExecutePotentialDropCancelled;

		private static void ExecutePotentialDrop(IPotentialDropHandler handler, BaseEventData eventData)
		{
			handler.OnPotentialDrop(eventData as DragEventData);
		}

		private static void ExecutePotentialDropCancelled(IPotentialDropCancelledHandler handler, BaseEventData eventData)
		{
			handler.OnPotentialDropCancelled(eventData as DragEventData);
		}
	}
}
