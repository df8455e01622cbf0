/*
 * Acts as an ILayoutGroup for a UIPoolingList assigned through parent. Horizontal layout clears
 * the driven-transform tracker and derives full-width anchors and a row-height size; vertical
 * layout does nothing beyond the parent check.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI {
	internal class UIPoolingListLayout : MonoBehaviour, ILayoutGroup
	{
		private UIPoolingList m_Parent;
		private DrivenRectTransformTracker m_Tracker;

		internal UIPoolingList parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}

		public bool IsActive()
		{
			// Unity's object-to-bool conversion is false for null or destroyed objects.
			return parent == true;
		}

		public void SetLayoutHorizontal()
		{
			if (!IsActive())
				return;

			m_Tracker.Clear();
			Vector2 anchorMax = CalculateAnchorMax();
			Vector2 anchorMin = CalculateAnchorMin();
			Vector2 sizeDelta = CalculateSizeDelta();
		}

		public void SetLayoutVertical()
		{
			if (!IsActive())
				return;

			
		}

		private Vector2 CalculateSizeDelta() {
			return new Vector2(0, parent.itemHeight);
		}

		/// <summary>
		/// Keeps this component out of saved scenes and read-only in the Inspector.
		/// </summary>
		private void Awake()
		{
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
