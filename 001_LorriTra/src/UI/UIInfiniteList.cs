/*
 * Shows a long data list through a small pool of item instances that are reused as the list
 * scrolls vertically. Data lives in m_Datas, m_ItemDataIndexOffset maps each pooled instance to a
 * data index, and m_ContentOffset holds the scroll position. Pointer drags, and the inertia or
 * elastic pass in LateUpdate, change m_ContentOffset and mark the content for a layout rebuild.
 * During that rebuild UIInfiniteListLayout places each instance from its pool index and the
 * offset. After each frame's motion, RearrangeItemInstances moves instances that passed the top or
 * bottom to the other end and gives them new data, which brings the vertical offset back to
 * between zero and one item step. Data edits only set a pending flag and schedule PerformUpdate,
 * which resizes the pool and binds data to every instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LorriTra.Internal;
using System.Collections.Generic;

namespace LorriTra.UI
{
	public class UIInfiniteList : UIListBase, LorriTra._Scheduler.IUpdatable,
		IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler
	{
		/// <summary>
		/// Bit flags, so that several requested operations can build up in m_PendingOperations
		/// until the next PerformUpdate.
		/// </summary>
		[System.Flags]
		private enum PendingOperation
		{
			None = 0,
			UpdateItems = 1 << 0
		}
		[SerializeField] private RectTransform m_ItemTemplate;
    	[SerializeField] private RectTransform m_Content;
    	/// <summary>
    	/// Extra instances kept above and below the visible rows, so that items exist past the view
    	/// edges while scrolling. Both counts add to the pool size.
    	/// </summary>
    	[SerializeField] private int m_ItemCountAbove = 2;
    	[SerializeField] private int m_ItemCountBelow = 2;
    	[SerializeField] private float m_ItemHeight = 50;
    	[SerializeField] private float m_ItemSpace = 5;
		/// <summary>
		/// Added to each data index before the parity test in UpdateItemData, which shifts which
		/// rows count as even.
		/// </summary>
		[SerializeField] private int m_EvenOddOffset;
		[SerializeField] private bool m_ScrollVertical = true;
		[SerializeField] private bool m_ScrollHorizontal = true;
		[SerializeField] private ScrollRect.MovementType m_MovementType = ScrollRect.MovementType.Elastic;
		[SerializeField] private float m_Elasticity = 0.1f;
		[SerializeField] private bool m_Inertia = true;
		[SerializeField] private float m_DecelerationRate = 0.135f;
		
		private UIInfiniteListLayout m_ContentLayout;
		private List<RectTransform> m_ItemInstances = new List<RectTransform>();
		/// <summary>
		/// Scroll position. A rising y moves the items upward and toward later data, and
		/// RearrangeItemInstances shifts it by whole item steps when it reuses instances.
		/// </summary>
		private Vector2 m_ContentOffset = Vector2.zero;
		/// <summary>
		/// Offset at the previous LateUpdate, used to estimate velocity while dragging.
		/// </summary>
		private Vector2 m_PrevContentOffset = Vector2.zero;
		private Vector2 m_Velocity = Vector2.zero;
		/// <summary>
		/// The offset and pointer position captured in OnBeginDrag. OnDrag measures from these
		/// rather than adding up the delta of each event.
		/// </summary>
		private Vector2 m_ContentStartOffset = Vector2.zero;
		private Vector2 m_PointerStartLocalCursor = Vector2.zero;
		private bool m_Dragging = false;
		private PendingOperation m_PendingOperations = PendingOperation.None;
		private List<object> m_Datas = new List<object>();
		/// <summary>
		/// Data index shown by the instance at pool index itemCountAbove. See
		/// CalculateDataIndexForItemIndex.
		/// </summary>
		private int m_ItemDataIndexOffset = 0;

		public RectTransform itemTemplate { get { return m_ItemTemplate; } }
		public RectTransform content { get { return m_Content; } }
		/// <summary>
		/// Same RectTransform as content, so drag coordinates and clamping bounds are measured in
		/// the content's local space.
		/// </summary>
		public RectTransform viewRect { get { return m_Content; } }
		public int itemCountAbove { get { return m_ItemCountAbove; } }
		public int itemCountBelow { get { return m_ItemCountBelow; } }
		public float itemHeight { get { return m_ItemHeight; } }
		public float itemSpace { get { return m_ItemSpace; } }
		public int evenOffOffset { get { return m_EvenOddOffset; } }
		public override int dataCount { get { return m_Datas.Count; } }

		internal List<RectTransform> itemInstances { get { return m_ItemInstances; } }
		internal Vector2 contentOffset { get { return m_ContentOffset; } }
		
		internal override Transform GetInstanceAtDataIndex(int index)
		{
			// Returns null and logs when the data item has no instance in the pool, for example
			// when it is scrolled far out of view.
			int itemIndex = CalculateItemIndexForDataIndex(index);
			if (itemIndex < 0 || itemIndex >= itemInstances.Count)
			{
				Debug.LogError(index + " " + itemInstances.Count);
				return null;
			}
			return itemInstances[itemIndex];
		}

		private UIInfiniteListLayout contentLayout
		{
			get
			{
				EnsureContentLayoutComponent();
				return m_ContentLayout;
			}
		}
		/// <summary>
		/// Distance between the tops of neighbouring items: 50 + 5 = 55 with the defaults.
		/// </summary>
		private float itemFullHeight { get { return itemHeight + itemSpace; } }

		public override bool IsActive()
	    {
		   return base.IsActive() && m_ItemTemplate && m_Content;
		}

		///<summary>Destroys all the item instances found under the content.</summary>
		public void ClearItemInstances()
		{
			// Rescans the content first, so every eligible child under it is destroyed, not only
			// those already tracked.
			CalculateEligibleChildren();

			for (int i = 0; i < m_ItemInstances.Count; i++)
			{
				Destroy(m_ItemInstances[i].gameObject);
			}

			m_ItemInstances.Clear();
		}

		public void OnBeginDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;

			if (!IsActive())
				return;

			m_PointerStartLocalCursor = Vector2.zero;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
		    // Storing the start offset lets OnDrag set an absolute position measured from the
		    // start of the drag.
		    m_ContentStartOffset = m_ContentOffset;
			m_Dragging = true;
		}

		public void OnInitializePotentialDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;

			// A new press stops any inertia motion still running.
			m_Velocity = Vector2.zero;
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;

			m_Dragging = false;
		}

		public void OnDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;

			if (!IsActive())
				return;

			Vector2 localCursor;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out localCursor))
				return;

			// The target is the start offset plus the total pointer travel. CalculateOffset
			// returns the correction that keeps it inside the bounds, and adding that correction
			// pins the target at the edge.
			Vector2 pointerDelta = localCursor - m_PointerStartLocalCursor;
			Vector2 offsetPosition = m_ContentStartOffset + pointerDelta;
			Vector2 positionDelta = CalculateOffset(offsetPosition - m_ContentOffset);
			offsetPosition += positionDelta;
			
			// Elastic mode then gives back part of the overshoot through RubberDelta, so the list
			// stretches past the edge by a shrinking amount.
			if (m_MovementType == ScrollRect.MovementType.Elastic)
			{
				if (positionDelta.x != 0)
					offsetPosition.x -= RubberDelta(positionDelta.x, viewRect.rect.width);
				if (positionDelta.y != 0)
					offsetPosition.y -= RubberDelta(positionDelta.y, viewRect.rect.height);
			}

			SetContentOffset(offsetPosition);
		}

		public override void ScrollTo(int dataIndex, float anchor = 0)
		{
		}

		public override void TeleportTo(int dataIndex, float anchor = 0)
		{
			m_Dragging = true;
			int visibleItemCount = CalculateVisibleItemCount();

			// Returns without moving when there are fewer data items than visible rows.
			if (m_Datas.Count < visibleItemCount)
				return;

			// With 10 visible rows and anchor 0.5, this is ceil(4.5) = 5 rows above the target.
			int anchoredOffset = Mathf.CeilToInt((visibleItemCount - 1) * anchor);
			dataIndex = Mathf.Clamp(dataIndex, 0, m_Datas.Count - 1);
			// Example with 100 items, dataIndex 50 and 10 visible rows: Clamp(45, 0, 90) - 1 = 44,
			// so the row at itemCountAbove shows data 44. The clamp keeps the window inside the
			// data before the final subtraction.
			int itemDataIndexOffset = Mathf.Clamp(dataIndex - anchoredOffset, 0, m_Datas.Count - visibleItemCount) - 1;
			m_ItemDataIndexOffset = itemDataIndexOffset;
			ScheduleOperation(PendingOperation.UpdateItems);
		}

		private void SetContentOffset(Vector2 draggedOffset)
		{
			// Axes that cannot scroll keep their current offset.
			if (!m_ScrollHorizontal)
				draggedOffset.x = m_ContentOffset.x;

			if (!m_ScrollVertical)
				draggedOffset.y = m_ContentOffset.y;

			// A rebuild is requested only when the offset changes. It makes UIInfiniteListLayout
			// reposition every instance.
			if (m_ContentOffset != draggedOffset)
			{
				m_ContentOffset = draggedOffset;
				LayoutRebuilder.MarkLayoutForRebuild(viewRect);
			}
		}

		#region Clamped movement calculation
		/// <summary>
		/// Returns the shift that brings content moved by delta back within the view on each scroll
		/// axis. It is zero when the content already fits or in Unrestricted mode. Example: if the
		/// moved content top ends 20 units below the view top, y gets +20.
		/// </summary>
		private Vector2 CalculateOffset(Vector2 delta)
		{
			Vector2 clampedDelta = Vector2.zero;
			if (m_MovementType == ScrollRect.MovementType.Unrestricted)
			{
				return clampedDelta;
			}

			Bounds itemBounds = CalculateContentBounds();
			Bounds viewBounds = new Bounds(viewRect.rect.center, viewRect.rect.size);
			Vector2 min = itemBounds.min;
			Vector2 max = itemBounds.max;

			if (m_ScrollHorizontal)
			{
				min.x += delta.x;
				max.x += delta.x;
				if (min.x > viewBounds.min.x)
				{
					clampedDelta.x = viewBounds.min.x - min.x;
				}
				else if (max.x < viewBounds.max.x)
				{
					clampedDelta.x = viewBounds.max.x - max.x;
				}
			}

			if (m_ScrollVertical)
			{
				min.y += delta.y;
				max.y += delta.y;
				// The top edge is checked before the bottom, so content shorter than the view is
				// aligned to the top. Horizontally, the left edge is checked first.
				if (max.y < viewBounds.max.y)
				{
					clampedDelta.y = viewBounds.max.y - max.y;
				}
				else if (min.y > viewBounds.min.y)
				{
					clampedDelta.y = viewBounds.min.y - min.y;
				}
			}
			return clampedDelta;
		}

		/// <summary>
		/// Reused buffers, so the bounds check that runs every frame does not allocate.
		/// </summary>
		private readonly Vector3[] m_CalculateContentBounds_Corners = new Vector3[4];
		private readonly RectTransform[] m_CalculateContentBounds_Items = new RectTransform[2];
		/// <summary>
		/// Bounds in viewRect space that span the instances showing the first and last data items.
		/// When either item is outside the pool, the first or last pooled instance is used instead.
		/// Returns empty bounds when there is no content or no instance.
		/// </summary>
		private Bounds CalculateContentBounds()
		{
			if (!content || m_ItemInstances.Count == 0)
			{
				return new Bounds();
			}

			int firstItemIndex = CalculateItemIndexForDataIndex(0);
			int lastItemIndex = CalculateItemIndexForDataIndex(dataCount - 1);
			m_CalculateContentBounds_Items[0] = firstItemIndex >= 0 && firstItemIndex < m_ItemInstances.Count ? m_ItemInstances[firstItemIndex] : m_ItemInstances[0];
			m_CalculateContentBounds_Items[1] = lastItemIndex >= 0 && lastItemIndex < m_ItemInstances.Count ? m_ItemInstances[lastItemIndex] : m_ItemInstances[m_ItemInstances.Count - 1];

			Vector3 vMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			Vector3 vMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);
			var toLocal = viewRect.worldToLocalMatrix;
			for (int j = 0; j < m_CalculateContentBounds_Items.Length; j++)
			{
				m_CalculateContentBounds_Items[j].GetWorldCorners(m_CalculateContentBounds_Corners);
				for (int i = 0; i < 4; i++)
				{
					Vector3 v = toLocal.MultiplyPoint3x4(m_CalculateContentBounds_Corners[i]);
					vMin = Vector3.Min(v, vMin);
					vMax = Vector3.Max(v, vMax);
				}
			}

			Bounds bounds = new Bounds(vMin, Vector3.zero);
			bounds.Encapsulate(vMax);
			return bounds;
		}
		#endregion

		public override void Clear()
		{
			m_Datas.Clear();
			// Each edit only flags an update. The instances are rebuilt later, in PerformUpdate.
			ScheduleOperation(PendingOperation.UpdateItems);
		}

		public override bool TrySetDataAt(int dataIndex, object data)
		{
			if (dataIndex < 0 || dataIndex >= m_Datas.Count)
				return false;

			m_Datas[dataIndex] = data;
			ScheduleOperation(PendingOperation.UpdateItems);
			return true;
		}

		public override bool TryGetData(int index, out object data)
		{
			if (index < 0 || index >= m_Datas.Count)
			{
				data = null;
				return false;
			}

			data = m_Datas[index];
			return true;
		}

		public override bool TryInsertAt(int index, object data)
		{
			// An index equal to Count is accepted and appends the item.
			if (index < 0 || index > m_Datas.Count)
				return false;

			m_Datas.Insert(index, data);
			ScheduleOperation(PendingOperation.UpdateItems);
			return true;
		}

		public override bool TryRemoveAt(int index)
		{
			if (index < 0 || index >= m_Datas.Count)
				return false;

			m_Datas.RemoveAt(index);
			ScheduleOperation(PendingOperation.UpdateItems);
			return true;
		}

		public void PerformUpdate()
		{
			if (!IsActive())
				return;

			if ((m_PendingOperations & PendingOperation.UpdateItems) != 0)
			{
				// XOR clears the flag, which the check above has shown is set.
				m_PendingOperations ^= PendingOperation.UpdateItems;
				// The order matters. The layout component must exist, then the pool is read again
				// from the content's children, resized to fit the view, and every instance is
				// bound to its data.
				EnsureContentLayoutComponent();
				CalculateEligibleChildren();
				CreateOrDestroyInstances();
				UpdateListItems();
			}
		}

		/// <summary>
		/// Rebuilds m_ItemInstances from the content's children in sibling order. It skips null and
		/// inactive children, the template, and children set to ignoreLayout. UIInfiniteListLayout
		/// calls this on every layout pass, so the list order must match the sibling order.
		/// </summary>
		internal void CalculateEligibleChildren()
		{
			m_ItemInstances.Clear();
			int childCount = m_Content.childCount;
			for (int i = 0; i < childCount; i++)
			{
				var child = m_Content.GetChild(i) as RectTransform;
				if (
					!child ||
					!child.gameObject.activeInHierarchy ||
				 	child == m_ItemTemplate ||
				  	(child.GetComponent<LayoutElement>() &&
				   	child.GetComponent<LayoutElement>().ignoreLayout)
				   )
				{
					continue;
				}
				m_ItemInstances.Add(child);
			}
		}

		protected override void Awake()
		{
			base.Awake();

			// The template is hidden so it is never shown. Instances are activated after cloning.
			if(m_ItemTemplate && m_ItemTemplate.gameObject.activeSelf)
			{
				m_ItemTemplate.gameObject.SetActive(false);
			}
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			ScheduleOperation(PendingOperation.UpdateItems);
		}

		private void RearrangeItemInstances()
		{
			// itemOffsetIndex equals floor(contentOffset.y / itemFullHeight), the number of whole
			// item steps scrolled. Example: a step of 55 and offset.y of 120 give 2, so two
			// instances move from top to bottom and offset.y ends at 10.
			int firstVisibleItemIndex = CalculateFirstVisibleItemIndex();
			int itemOffsetIndex = firstVisibleItemIndex - this.itemCountAbove;
			if (itemOffsetIndex > 0)
			{
				for (int i = 0; i < itemOffsetIndex; i++)
				{
					m_ItemDataIndexOffset++;

					// Update bookmarked content offset
					m_ContentOffset.y -= itemFullHeight;
					// The drag start and previous offset shift by the same step, so an ongoing
					// drag and the velocity estimate continue smoothly across the move.
					m_ContentStartOffset.y -= itemFullHeight;
					m_PrevContentOffset.y -= itemFullHeight;

					var itemInstance = m_ItemInstances[0];

					m_ItemInstances.RemoveAt(0);
					// Sibling order changes together with the list, because
					// CalculateEligibleChildren rebuilds the list from sibling order on each
					// layout pass.
					itemInstance.SetAsLastSibling();
					m_ItemInstances.Insert(m_ItemInstances.Count, itemInstance);

					int dataIndex = CalculateDataIndexForItemIndex(m_ItemInstances.Count - 1);
					// Only the moved instance needs new data. The other instances keep theirs,
					// because their data index shifted by the same step as their position.
					UpdateItemData(itemInstance, dataIndex);
				}
			}
			else if (itemOffsetIndex < 0)
			{
				for (int i = 0; i < -itemOffsetIndex; i++)
				{
					m_ItemDataIndexOffset--;

					// Update bookmarked content offset
					m_ContentOffset.y += itemFullHeight;
					m_ContentStartOffset.y += itemFullHeight;
					m_PrevContentOffset.y += itemFullHeight;

					var itemInstance = m_ItemInstances[m_ItemInstances.Count - 1];

					m_ItemInstances.RemoveAt(m_ItemInstances.Count - 1);
					// Mirror of the case above: the bottom instance moves to the top and takes the
					// data index just before the previous first one.
					itemInstance.SetAsFirstSibling();
					m_ItemInstances.Insert(0, itemInstance);

					int dataIndex = CalculateDataIndexForItemIndex(0);
					UpdateItemData(itemInstance, dataIndex);
				}
			}
		}

		private void LateUpdate()
		{
			if (!IsActive())
				return;

		    // Unscaled time keeps scrolling moving when Time.timeScale is zero or changed.
		    float deltaTime = Time.unscaledDeltaTime;
			// Non-zero when the content currently lies outside the view bounds.
			Vector2 offset = CalculateOffset(Vector2.zero);

			if (!m_Dragging && (offset != Vector2.zero || m_Velocity != Vector2.zero))
			{
			    Vector2 contentOffset = m_ContentOffset;
				for (int i = 0; i < 2; i++)
				{
					// When the list is Elastic and out of bounds, SmoothDamp eases that axis back
					// to the edge over about m_Elasticity seconds and carries the velocity
					// through.
					if (m_MovementType == ScrollRect.MovementType.Elastic && offset[i] != 0)
					{
						float speed = m_Velocity[i];
						contentOffset[i] = Mathf.SmoothDamp(m_ContentOffset[i], m_ContentOffset[i] + offset[i], ref speed, m_Elasticity, Mathf.Infinity, deltaTime);
						m_Velocity[i] = speed;
					}
					else if (m_Inertia)
					{
						// With inertia, velocity shrinks by a factor of m_DecelerationRate each
						// second (0.135^0.5 ≈ 0.37 after half a second) and stops below one unit
						// per second.
						m_Velocity[i] *= Mathf.Pow(m_DecelerationRate, deltaTime);
						if (Mathf.Abs(m_Velocity[i]) < 1)
							m_Velocity[i] = 0;
						contentOffset[i] += m_Velocity[i] * deltaTime;
					}
					else
					{
						m_Velocity[i] = 0;
					}
				}

				// Content moves only while some velocity remains. Clamped mode then cuts the move
				// off at the edge.
				if (m_Velocity != Vector2.zero)
				{
					if (m_MovementType == ScrollRect.MovementType.Clamped)
					{
						offset = CalculateOffset(contentOffset - m_ContentOffset);
						contentOffset += offset;
					}

					SetContentOffset(contentOffset);
				}
			}

			if (m_Dragging && m_Inertia)
			{
				// While dragging, velocity is a smoothed estimate of the movement per frame,
				// lerped by deltaTime * 10 so that single-frame spikes are damped. It feeds
				// inertia after release.
				Vector3 newVelocity = (m_ContentOffset - m_PrevContentOffset) / deltaTime;
				m_Velocity = Vector3.Lerp(m_Velocity, newVelocity, deltaTime * 10);
				m_PrevContentOffset = m_ContentOffset;
			}

			// Runs on every active frame after all movement, so reuse of instances sees the final
			// offset.
			RearrangeItemInstances();
		}

		private int CalculateItemOffsetFromSpaceOffset(float yOffset)
		{
			// Avoids dividing by zero when height plus space is not positive. FloorToInt rounds
			// negative values down, so -10 / 55 gives -1.
			if (itemFullHeight > 0)
				return Mathf.FloorToInt(yOffset / itemFullHeight);
			else
				return 0;
		}

		private int CalculateFirstVisibleItemIndex()
		{
			return itemCountAbove + CalculateItemOffsetFromSpaceOffset(m_ContentOffset.y);
		}

		/// <summary>
		/// Number of whole item steps that fit in the view height, for example floor(300 / 55) = 5.
		/// </summary>
		private int CalculateVisibleItemCount()
		{
			float height = viewRect.rect.height;
			float usedHeight = height;
			float itemHeight = this.itemFullHeight;

			int itemCount = 0;
			if (itemHeight > 0)
				itemCount = Mathf.FloorToInt(usedHeight / itemHeight);
			return itemCount;
		}

		private void EnsureContentLayoutComponent()
		{
			// Finds or adds the layout component on the content and links it back to this list.
			// The component reads the item geometry and offset through parent.
			if (!m_ContentLayout && m_Content)
			{
				m_ContentLayout = m_Content.GetComponent<UIInfiniteListLayout>();
				if (!m_ContentLayout)
				{
					m_ContentLayout = m_Content.gameObject.AddComponent<UIInfiniteListLayout>();
				}
				m_ContentLayout.parent = this;
			}
		}

		private int CalculateItemInstanceCount()
		{
			// One row more than fits in the view. With 5 visible rows and 2 above and below, this
			// gives 10.
			int visibleItemCount = CalculateVisibleItemCount() + 1;
			return visibleItemCount + itemCountAbove + itemCountBelow;
		}

		private void CreateOrDestroyInstances()
		{
			int itemInstanceCount = CalculateItemInstanceCount();

			// Together the two loops leave exactly itemInstanceCount instances, and surplus
			// instances are removed from the front of the list.
			for (int i = m_ItemInstances.Count - 1; i < itemInstanceCount; i++)
			{
				var itemInstance = Instantiate(m_ItemTemplate, content, false);
				// Clones of a hidden template start inactive, so they are activated here.
				if (!itemInstance.gameObject.activeSelf)
					itemInstance.gameObject.SetActive(true);
				m_ItemInstances.Add(itemInstance);
			}

			for (int i = m_ItemInstances.Count - 1; i >= itemInstanceCount; i--)
			{
				var itemInstance = m_ItemInstances[0];
				m_ItemInstances.RemoveAt(0);
				Destroy(itemInstance.gameObject);
			}
		}

		private void UpdateListItems()
		{
			for (int i = 0; i < m_ItemInstances.Count; i++)
			{
				var dataIndex = CalculateDataIndexForItemIndex(i);
				var itemInstance = m_ItemInstances[i];

				UpdateItemData(itemInstance, dataIndex);
			}
		}

		private void UpdateItemData(RectTransform itemInstance, int dataIndex)
		{
			// A pooled list avoids allocating on each call. It is returned to the pool at the end.
			var compontents = ListPool<IListItem>.Get();

			itemInstance.name = "Item: " + dataIndex;
			object data = null;
			// Indices outside the data, such as pool rows above data 0, get null.
			TryGetData(dataIndex, out data);

			itemInstance.GetComponents(compontents);
			// Bitwise parity also handles negative indices: -1 counts as odd.
			bool even = ((dataIndex + m_EvenOddOffset) & 1) == 0;
			for (int j = 0; j < compontents.Count; j++)
			{
				compontents[j].data = data;
				compontents[j].isEven = even;
			}
			
			ListPool<IListItem>.Release(compontents);
		}

		private int CalculateDataIndexForItemIndex(int itemIndex)
		{
			// Example with itemCountAbove 2 and offset 44: item 2 shows data 44 and item 0 shows
			// data 42. CalculateItemIndexForDataIndex is the inverse.
			return (itemIndex - itemCountAbove) + m_ItemDataIndexOffset;
		}

		private int CalculateItemIndexForDataIndex(int dataIndex)
		{
			return (dataIndex + itemCountAbove) - m_ItemDataIndexOffset;
		}

		private void Destroy(GameObject targetGameObject)
		{
			Object.Destroy(targetGameObject);
		}

		private static float RubberDelta(float overStretching, float viewSize)
		{
			// Overshoot with diminishing effect: 100 units past the edge of a 200-unit view shows
			// about 200 * (1 - 1/1.275) ≈ 43. The result approaches viewSize but never reaches it.
			return (1 - (1 / ((Mathf.Abs(overStretching) * 0.55f / viewSize) + 1))) * viewSize * Mathf.Sign(overStretching);
		}

		private void ScheduleOperation(PendingOperation operations)
		{
			// Flags build up until PerformUpdate clears them, so repeated edits share one rebuild.
			m_PendingOperations |= operations;
			LorriTra.Scheduler.Schedule(this);
		}

		private static Vector4 CalculateOutterDistanceToViewport(RectTransform itemInstance, RectTransform viewRect)
		{
			Vector4 borderDistance = Vector4.zero;
			Bounds itemBounds = RectTransformUtility.CalculateRelativeRectTransformBounds(viewRect, itemInstance);

			borderDistance.Set(
				viewRect.rect.yMax - (itemBounds.center.y + itemBounds.extents.y),
				viewRect.rect.xMax - (itemBounds.center.x + itemBounds.extents.x),
				(itemBounds.center.y - itemBounds.extents.y) - viewRect.rect.yMin,
				(itemBounds.center.x - itemBounds.extents.x) - viewRect.rect.xMin
			);
			return borderDistance;
		}
    }
}
