using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra.UI
{
	/// <summary>
	/// ## MatrixLayout
	/// 
	/// A layout group that lays out the elements in a grid where each colum and row will have the same size.
	/// 
	/// Adaptation of UnityEngine.UI.GridLayoutGroup to have constant size on items within the grid.
	/// Since this class is heavily inspired by that class in the Unity Engine, most of the documentation is
	/// identical, with modifications to fit the changed behaviour in lay-outing. Instead of setting a cellSize, the item size (and it's possible width or height support)
	/// will be calculated based on the dimensions of the rect transform, on the 2 axis set by the constraints
	/// </summary>
	[RequireComponent(typeof (RectTransform))]
	[DisallowMultipleComponent]
	public class MatrixLayout : MonoBehaviour, ILayoutGroup, ILayoutElement, ILayoutController
	{
		#region Varialbles
		[SerializeField]
		bool m_ExpandWidth, m_ExpandHeight; 
		[SerializeField]
		bool m_UseCustomRatio;
		
		[SerializeField] Constraint m_Constraint = Constraint.Column; // Which axis is limited by the constraint count.
		/// <summary>
		/// Ignored unless the matching expand flag is off; then it fixes that axis of every cell,
		/// in pixels.
		/// </summary>
		[SerializeField] int m_ConstraintCount = 1; // How many columns or rows there should be (depends on the constraint type). 
		[SerializeField] RectOffset m_Padding = new RectOffset(); // The padding to add around the children.
		[SerializeField] internal Vector2 m_Space = Vector2.zero; // The space to add between the children (or elements of the matrix).
		[SerializeField] Vector2 m_ItemSize = Vector2.one * 100;
		/// <summary>
		/// Width over height when height expands and width doesn't; height over width in the
		/// reverse case.
		/// </summary>
		[SerializeField] float m_CustomRatio = 1;

		RectTransform m_RectTransform;
		DrivenRectTransformTracker m_Tracker;
		readonly List<RectTransform> m_EligibleChildren = new List<RectTransform>();

		Vector2 m_AvailableSize = Vector2.zero;
		/// <summary>
		/// Cell size actually applied, recomputed on each horizontal layout pass and read by both
		/// axis passes.
		/// </summary>
		Vector2 m_ItemEffectiveSize = Vector2.zero;
		Vector2 m_MinSize = Vector2.zero;
		Vector2 m_PreferredSize = Vector2.zero;
		Vector2 m_FlexibleSize = Vector2.zero;

		enum Constraint
		{
			Row,
			Column
		}
		#endregion

		#region Public Properties
			public RectOffset padding {get { return m_Padding; }}
			public float CustomRatio {get { return m_CustomRatio; } set { m_CustomRatio = value; }}
			public int ConstraintCount {get { return m_ConstraintCount; } set { m_ConstraintCount = value; }}
		#endregion

		#region Properties
		RectTransform rectTransform {
			get {
				// The Equals(null) check also catches a destroyed Unity object whose managed
				// reference is still set.
				return m_RectTransform == null || m_RectTransform.Equals (null) ? m_RectTransform = (RectTransform)transform : m_RectTransform;
			}
		}
		#endregion

		#region Base ILayoutElement members
		public float minWidth  { get { return m_MinSize [0]; } }
		public float preferredWidth { get { return m_PreferredSize [0]; } }
		public float flexibleWidth { get { return m_FlexibleSize [0]; } }
		public float minHeight { get { return m_MinSize [1]; } }
		public float preferredHeight { get { return m_PreferredSize [1]; } }
		public float flexibleHeight  { get { return m_FlexibleSize [1]; } }
		public int layoutPriority { get { return 0; } }
		#endregion

		#region Base ILayoutController members

		public void SetLayoutHorizontal() {
			SetChildrenAlongAxis (0);
		}

		public void SetLayoutVertical() {
			SetChildrenAlongAxis (1);
		}
		#endregion

		#region Base ILayoutGroup members

		/// <summary>
		/// Children and cell size are computed here only, so the vertical pass relies on the
		/// horizontal input having run first in the same rebuild.
		/// </summary>
		public void CalculateLayoutInputHorizontal () {
			CalculateEligibleChildren ();
			CalculateAvailableSize ();
		}

		#endregion

		public void CalculateLayoutInputVertical() {
			//Do nothing
		}

		#region Public interface

		/// <summary>
		/// Steps by item size plus padding, not by the effective size and spacing used when laying
		/// out. With Column, 3 columns, item 100x100 and zero padding, index 4 gives (100, 100).
		/// </summary>
		public Vector2 ComputePositionOfItemAt (int mIndex) {
			Vector2 mPosition = new Vector2();
			float xPosition = 0;
			float yPosition = 0;

			if(m_Constraint == Constraint.Row) {
				xPosition = (m_ItemSize.x + padding.left + padding.right) * (mIndex / m_ConstraintCount);
				yPosition = (m_ItemSize.y + padding.top + padding.bottom) * (mIndex % m_ConstraintCount);

			} else { //colum constraint
				xPosition = (m_ItemSize.x + padding.left + padding.right) * (mIndex % m_ConstraintCount);
				yPosition = (m_ItemSize.y + padding.top + padding.bottom) * (mIndex / m_ConstraintCount);
			}

			mPosition.x = xPosition;
			mPosition.y = yPosition;

			return mPosition;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Generates the layout for children along the horizontal or vertical axis (only one axis at a time).
		/// </summary>
		private void SetChildrenAlongAxis(int axis) {

			// Insets are measured from the left or top edge, so row 0 sits at the top and column 0
			// at the left.
			int m_PaddingOnStartOfAxis = m_Padding.left;
			RectTransform.Edge m_SetEdge = RectTransform.Edge.Left;

			//If Vertical, set the correct offsets.
			if(axis == 1) {
				m_PaddingOnStartOfAxis = m_Padding.top;
				m_SetEdge = RectTransform.Edge.Top;
			}

			int[] m_ColumnAndRowIndices = new int[2];

			for(int i = 0; i < m_EligibleChildren.Count; i++) {
				// Slot 0 takes the column and slot 1 the row, so indexing by axis gives the column
				// for x and the row for y.
				GetRowAndColumnForIndex(i, out m_ColumnAndRowIndices[1], out m_ColumnAndRowIndices[0]);

				RectTransform m_EligibleRect = m_EligibleChildren [i];
				m_EligibleRect.SetInsetAndSizeFromParentEdge (
					edge: m_SetEdge,
					offset: m_PaddingOnStartOfAxis + m_ColumnAndRowIndices[axis] * (m_ItemEffectiveSize[axis] + m_Space [axis]),
					size: m_ItemEffectiveSize[axis]
				);

				// Marks position and size as driven so the inspector locks them; the tracker is
				// cleared when children are recollected.
				m_Tracker.Add (this, m_EligibleRect, 
					DrivenTransformProperties.AnchoredPosition |
					DrivenTransformProperties.SizeDelta
				);
			}
		}

		/// <summary>
		/// Get the Column and Row indices for Index.
		/// </summary>
		/// <param name="i">GridIndex</param>
		private void GetRowAndColumnForIndex(int i, out int rowIndex, out int columnIndex) {
			switch(m_Constraint) {
				case Constraint.Row: 
				default:
					// Row constraint fills down each column first: with 3 rows, index 4 is row 1,
					// column 1.
					rowIndex = i % m_ConstraintCount;
					columnIndex = i / m_ConstraintCount;
					break;

				case Constraint.Column:
					rowIndex = i / m_ConstraintCount;
					columnIndex = i % m_ConstraintCount;
					break;
			}
		}

		/// <summary>
		/// Calculate the layout element properties for this layout element along the given axis.
		/// </summary>
		private void CalculateAvailableSize() {

			m_AvailableSize = rectTransform.rect.size;

			m_AvailableSize [0] = Mathf.Max (0, m_AvailableSize [0] - m_Padding.horizontal);
			m_AvailableSize [1] = Mathf.Max (0, m_AvailableSize [1] - m_Padding.vertical);

			int m_RowCount = 0;
			int m_ColumnCount = 0;
			GetRowAndColumnCount (out m_RowCount, out m_ColumnCount);

			// A zero constraint count, or no eligible children, makes a count zero; float division
			// then gives infinity or NaN before the clamp.
			m_ItemEffectiveSize [0] = Mathf.Max (0, (m_AvailableSize [0] / m_ColumnCount) - m_Space[0]); 
			m_ItemEffectiveSize [1] = Mathf.Max (0, (m_AvailableSize [1] / m_RowCount) - m_Space [1]);

			if(!m_ExpandWidth) {
				m_ItemEffectiveSize [0] = m_ItemSize[0];
			}
				
			if(!m_ExpandHeight) {
				m_ItemEffectiveSize [1] = m_ItemSize[1];
			}

			// A ratio is applied only when exactly one axis expands; with both or neither on, it
			// is ignored.
			if(m_UseCustomRatio) {
				if (!m_ExpandWidth && m_ExpandHeight) {
					m_ItemEffectiveSize [0] = CustomRatio * m_ItemEffectiveSize [1];
				} else if (m_ExpandWidth && !m_ExpandHeight) {
					m_ItemEffectiveSize [1] = CustomRatio * m_ItemEffectiveSize [0];
				} 
			}

			// Includes trailing spacing after the last cell. With 2 columns, cell 100, space 10
			// and padding 20, min width is 20 + 2*110 = 240.
			m_MinSize [0] = m_Padding.horizontal + m_ColumnCount * (m_ItemEffectiveSize[0] + m_Space [0]);
			m_MinSize[1] = m_Padding.vertical + m_RowCount * (m_ItemEffectiveSize[1] + m_Space [1]);

			// Preferred equals min and flexible stays zero, so parent layouts will not stretch
			// this group.
			m_PreferredSize = m_MinSize;
		}

		/// <summary>
		/// Returns the row and column count based on the constraint.
		/// </summary>
		private void GetRowAndColumnCount(out int rowCount, out int columnCount) {
			switch (m_Constraint) {
				case Constraint.Row:
				default:
					rowCount = m_ConstraintCount;
					// Ceiling division: 7 children with 3 rows gives 3 columns.
					columnCount = m_EligibleChildren.Count / m_ConstraintCount;

					if(m_EligibleChildren.Count % m_ConstraintCount > 0) {
						columnCount += 1;
					}
					break;

				case Constraint.Column:
					columnCount = m_ConstraintCount;
					rowCount = m_EligibleChildren.Count / m_ConstraintCount;
					if(m_EligibleChildren.Count % m_ConstraintCount > 0) {
						rowCount += 1;
					}
					break;
			}
		}

		/// <summary>
		/// Fill the list of children that we'll be sizing/manipulating.
		/// </summary>
		private void CalculateEligibleChildren() {

			m_EligibleChildren.Clear();

			List<Component> m_LayoutIgnorerComponents = LorriTra.Internal.ListPool<Component>.Get();

			for (int i = 0; i < rectTransform.childCount; i++) {
				RectTransform m_Child = rectTransform.GetChild (i) as RectTransform;
				// Inactive children take no slot, so later items close the gap.
				if (m_Child == null || !m_Child.gameObject.activeInHierarchy) {
					continue;
				}

				// A child is skipped only if every ILayoutIgnorer on it reports ignoreLayout; one
				// that doesn't is enough to keep it.
				m_Child.GetComponents (typeof(ILayoutIgnorer), m_LayoutIgnorerComponents);
				if (m_LayoutIgnorerComponents.Count == 0) {
					m_EligibleChildren.Add (m_Child);
					continue;
				}

				for (int j = 0; j < m_LayoutIgnorerComponents.Count; j++) {
					ILayoutIgnorer ignorer = (ILayoutIgnorer)m_LayoutIgnorerComponents [j];
					if (!ignorer.ignoreLayout) {
						m_EligibleChildren.Add (m_Child);
						break;
					}
				}
			}

			// Returned to the pool; the list must not be used after this.
			LorriTra.Internal.ListPool<Component>.Release(m_LayoutIgnorerComponents);
			m_Tracker.Clear();
		}

		private int GetIndexFor(int rowIndex, int columnIndex) {
			switch(m_Constraint) {
				case Constraint.Row:
				default:
					return (m_ConstraintCount * rowIndex) + columnIndex;

				case Constraint.Column: 
					return (m_ConstraintCount * columnIndex) + rowIndex;
			}
		}

		#endregion
	}
}
