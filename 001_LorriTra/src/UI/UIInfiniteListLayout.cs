/*
 * Places the infinite list's pooled items during the layout pass. Each instance spans the content
 * width at a fixed height, and its vertical position comes from its pool index and the list's
 * scroll offset.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
	internal class UIInfiniteListLayout : MonoBehaviour, ILayoutGroup
	{
		private UIInfiniteList m_Parent;
		private DrivenRectTransformTracker m_Tracker = new DrivenRectTransformTracker();
	    internal UIInfiniteList parent
	    {
	      get { return m_Parent; }
	      set { m_Parent = value; }
	    }

		public bool IsActive()
		{
			return parent;
		}

		public void SetLayoutHorizontal()
		{
			if (!IsActive())
				return;

			parent.CalculateEligibleChildren();

			// Clearing first releases the properties driven in the previous pass before the
			// current instances are driven again.
			m_Tracker.Clear();
			var anchorMax = CalculateAnchorMax();
			var anchorMin = CalculateAnchorMin();
			var sizeDelta = CalculateSizeDelta();

			for (int i = 0; i < parent.itemInstances.Count; i++)
			{
				var itemInstance = parent.itemInstances[i];
				// Anchors from (0,1) to (1,1), with a sizeDelta x of 0, stretch each item across
				// the width and pin it to the top edge.
				itemInstance.anchorMin = anchorMin;
				itemInstance.anchorMax = anchorMax;
				itemInstance.anchoredPosition = CalculateAnchoredPosition(i);
				itemInstance.sizeDelta = sizeDelta;
				m_Tracker.Add(this, itemInstance, DrivenTransformProperties.AnchoredPosition | DrivenTransformProperties.Anchors | DrivenTransformProperties.SizeDelta);
			}
		}

		public void SetLayoutVertical()
		{
			if (!IsActive())
				return;
			//Do nothing
		}

		private Vector2 CalculateSizeDelta()
		{
			return new Vector2(0, parent.itemHeight);
		}

		private Vector2 CalculateAnchoredPosition(int index)
		{
			// Example with itemCountAbove 2, a step of 55 and offset y 10: index 2 sits at 10 and
			// index 0 at 120.
			Vector2 anchoredPosition = new Vector2(0, -((index - parent.itemCountAbove) * (parent.itemHeight + parent.itemSpace)));
			anchoredPosition += parent.contentOffset;
			return anchoredPosition;
		}
		
		private void Awake()
		{
			// The component is not saved with the scene and cannot be edited in the inspector.
			hideFlags |= HideFlags.DontSave | HideFlags.NotEditable;
		}

		private Vector2 CalculateAnchorMax()
		{
			return Vector2.one;
		}

		private Vector2 CalculateAnchorMin()
		{
			return Vector2.up;
		}
	}
}
