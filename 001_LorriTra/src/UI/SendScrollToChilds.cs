using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra.UI
{
	/// <summary>
	/// Passes a drag on this object to every scroll view under it, so the rows scroll together
	/// wherever the drag starts.
	/// </summary>
	public class SendScrollToChilds : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public void OnBeginDrag(PointerEventData eventData)
		{
			ScrollRect[] scrolls = GetComponentsInChildren<ScrollRect>();
			for (int i = 0; i < scrolls.Length; i++)
			{
				scrolls[i].OnBeginDrag(eventData);
			}
		}

		public void OnDrag(PointerEventData eventData)
		{
			ScrollRect[] scrolls = GetComponentsInChildren<ScrollRect>();
			for (int i = 0; i < scrolls.Length; i++)
			{
				scrolls[i].OnDrag(eventData);
			}
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			ScrollRect[] scrolls = GetComponentsInChildren<ScrollRect>();
			for (int i = 0; i < scrolls.Length; i++)
			{
				scrolls[i].OnEndDrag(eventData);
			}
		}

		/// <summary>
		/// Brings every scroll view under it back to its start: left and top.
		/// </summary>
		public void ResetPositions()
		{
			ScrollRect[] scrolls = GetComponentsInChildren<ScrollRect>();
			for (int i = 0; i < scrolls.Length; i++)
			{
				scrolls[i].horizontalNormalizedPosition = 0f;
				scrolls[i].verticalNormalizedPosition = 1f;
			}
		}
	}
}
