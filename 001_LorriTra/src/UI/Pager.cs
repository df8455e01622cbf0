/*
 * Pages horizontally through a data list with three recycled item views: the middle slot shows the
 * current data index, and its neighbours show the items before and after it. A drag moves the
 * views with the pointer. A release, a button or a call starts a coroutine that slides one page,
 * rotates the instance array so that the view leaving the screen moves to the far end with new
 * data, then refreshes the buttons and the pagination view and raises onItemShowed. Data changes
 * and teleports only set flags, and PerformUpdate applies them through the scheduler.
 */
namespace LorriTra.UI {
	using _Scheduler;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.Events;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class Pager : UIBehaviour, IUpdatable, IBeginDragHandler, IEndDragHandler, IDragHandler, IPotentialDropCancelledHandler {
		public struct OnItemShowedArgs {
			public readonly int index;
			public readonly object data;

			public OnItemShowedArgs(int index, object data) {
				this.index = index;
				this.data = data;
			}
		}

		public enum PagerMovementDirection { Right = 0, Left = 1, BackToSameItem=2};

		[System.Serializable]
		public class OnItemShowedEvent : UnityEvent<OnItemShowedArgs> { }

		/// <summary>
		/// Both tables are indexed by the Scrollbar.Direction value and give the anchor axis (0 is
		/// x, 1 is y) and its sign; e.g. LeftToRight maps to x with -1, and RightToLeft to x with
		/// +1.
		/// </summary>
		private static readonly int[] m_GoTo_Coroutine_DirectionAxis = new int[] { 0, 0, 1, 1 };
		private static readonly int[] m_GoTo_Coroutine_DirectionScale = new int[] { -1, 1, -1, 1 };
		private List<object> m_Datas = new List<object>();
		/// <summary>
		/// Both position lists are index-aligned with m_ItemInstances and are captured at drag
		/// start and drag end.
		/// </summary>
		private List<Vector2> m_ItemInstancesStartDragPositions = new List<Vector2>();
		private List<Vector2> m_ItemInstancesEndDragPositions = new List<Vector2>();
		/// <summary>
		/// Slot in m_ItemInstances that shows m_DataIndex; the slot before it shows data index - 1
		/// and the slot after it shows data index + 1.
		/// </summary>
		private int m_VisibleInstanceIndex = 1;
		[SerializeField] private UILimitedListNoData m_ItemList;
		[SerializeField] private float m_DefaultScrollDuration = 0.5f;
		[SerializeField] private Vector2 m_AnchorOffset = Vector2.zero;
		[SerializeField] private bool m_ForceUpdateAfterMove = false;
		[SerializeField] private AnimationCurve m_DefaultEndDragAnimationCurve;
		[SerializeField] private UnityEngine.UI.Scrollbar.Direction m_Direction;
		[SerializeField] private Button m_NextButton;
		[SerializeField] private Button m_PreviousButton;
		private DrivenRectTransformTracker m_Tracker = new DrivenRectTransformTracker();
		private System.Action m_ActionWhenSwipePrevious;
		private System.Action m_ActionWhenSwipeNext;
		/// <summary>
		/// Multiplied by Time.deltaTime in Update; at 60 fps each frame closes about 7.5 / 60 =
		/// 12.5% of the remaining distance.
		/// </summary>
		private float m_SmoothDragging = 7.5f;
		private int m_DataIndex;
		private Vector2 m_DragDelta = Vector2.zero;
		/// <summary>
		/// Built only in Awake, with three entries; it stays null without an item list, which keeps
		/// IsActive false.
		/// </summary>
		private RectTransform[] m_ItemInstances;
		private PendingOperations m_PendingOperations;
		[SerializeField] private PaginationView m_PaginationView;
		[SerializeField] private int m_MinNPagesToActivatePaginationView = 1;
		private bool m_Draggable = true;

		public RectTransform[] ItemInstances => m_ItemInstances;

		public readonly OnItemShowedEvent onItemShowed = new OnItemShowedEvent();

		/// <summary>
		/// E.g. with a minimum of 1, an empty list keeps the pagination view off.
		/// </summary>
		private bool canActivatePaginationView => !(m_Datas == null || m_Datas.Count < m_MinNPagesToActivatePaginationView);

		public void SetDraggable(bool draggable) {
			m_Draggable = draggable;
		}

		public Transform currentInstance 
			=> m_VisibleInstanceIndex >= 0 && m_VisibleInstanceIndex < m_ItemInstances.Length
				? m_ItemInstances[m_VisibleInstanceIndex]
				: null;
		
		public object currentData => GetDataForInstanceAt(m_VisibleInstanceIndex);

		public override bool IsActive() {
			return base.IsActive() && m_ItemInstances != null;
		}

		public int GetIndex() {
			return m_DataIndex;
		}

		private Vector2 m_StartDragPosition = Vector2.zero;
		private bool m_Dragging;
		/// <summary>
		/// Snapshots every view's position so that Update can offset it from where the drag began.
		/// </summary>
		public void OnBeginDrag(PointerEventData eventData) {
			if (!m_Draggable) return;
			m_StartDragPosition = eventData.position;

			m_ItemInstancesStartDragPositions.Clear();
			for(int i = 0; i < m_ItemInstances.Length; ++i) {
				m_ItemInstancesStartDragPositions.Add(new Vector2(m_ItemInstances[i].anchoredPosition.x, m_ItemInstances[i].anchoredPosition.y));
			}
			m_Dragging = true;
		}

		public void OnEndDrag(PointerEventData eventData) {
			// Cleared before the draggable check, so Update stops following the pointer even if
			// dragging was disabled mid-drag.
			m_Dragging = false;
			if (!m_Draggable) return;
			m_ItemInstancesEndDragPositions.Clear();
			for(int i = 0; i < m_ItemInstances.Length; ++i) {
				m_ItemInstancesEndDragPositions.Add(new Vector2(m_ItemInstances[i].anchoredPosition.x, m_ItemInstances[i].anchoredPosition.y));
			}

			// Only the sign of the horizontal distance matters: left (negative x) pages forward
			// and right pages back. A difference of exactly zero starts no slide.
			Vector2 compute = eventData.position - m_StartDragPosition;
			if(compute.x < 0) {
				if(m_DataIndex + 1 < m_Datas.Count) {
					GoToNext();
				} else {
					// At the last item, a forward swipe slides the views back into their resting
					// places instead.
					StartGoToInterpolation(PagerMovementDirection.BackToSameItem);
				}
			} else if(compute.x > 0) {
				if(m_DataIndex > 0) {
					GoToPrevious();
				} else {
					StartGoToInterpolation(PagerMovementDirection.BackToSameItem);
				}
			}
		}

		public void Update() {
			if(m_Dragging) {
				if (!m_Draggable) return;
				for(int i = 0; i < m_ItemInstances.Length; ++i) {
					var itemRect = m_ItemInstances[i];
					// Only the x of the drag is applied; the positions come from OnBeginDrag,
					// which must have run first.
					var destPos = m_ItemInstancesStartDragPositions[i] + new Vector2(m_DragDelta.x, 0);
					itemRect.anchoredPosition = Vector2.Lerp(itemRect.anchoredPosition, destPos, m_SmoothDragging * Time.deltaTime);
				}
			}
		}

		public void OnPotentialDropCancelled(DragEventData dragEventData) {
		}

		public void OnDrag(PointerEventData eventData) {
			if (!m_Draggable) return;
			m_DragDelta = eventData.position - m_StartDragPosition;
		}

		/// <summary>
		/// Sets the data index to the given index, so the pagination view and the items both show
		/// that data item.
		/// </summary>
		public void TeleportTo(int index) {
			// A running slide is stopped so it cannot rotate the instances after the jump.
			if (m_GoTo_Coroutine != null) {
				StopCoroutine(m_GoTo_Coroutine);
				m_GoTo_Coroutine = null;
			}
			// The index is not clamped; slots whose data index falls outside the list are bound to
			// null by GetDataForInstanceAt.
			m_DataIndex = index;
			if (m_PaginationView && canActivatePaginationView)
				m_PaginationView.ShowPage(index);
			ScheduleOperation(PendingOperations.RebindItemInstances | PendingOperations.ReplaceItemInstances | PendingOperations.UpdateButtonState);
		}

		public void InstantTeleportTo(int index) {
			// Restarts from data index 0 and rotates forward once per step, rebinding the recycled
			// view each time; e.g. index 2 rotates twice and ends with m_DataIndex 2. The
			// increments are capped at m_Datas.Count.
			m_DataIndex = 0;
			for (int i = 0; i < index; i++) {
				RectTransform temp = m_ItemInstances[0];
				for(int j = 0; j < m_ItemInstances.Length-1; ++j) {
					m_ItemInstances[j] = m_ItemInstances[j + 1];
				}
				m_ItemInstances[m_ItemInstances.Length - 1] = temp;
				m_DataIndex = Mathf.Min(m_Datas.Count, m_DataIndex + 1);
				temp.SetAsLastSibling();
				BindItemInstance(temp, m_ItemInstances.Length - 1);
			}
			if (m_PaginationView && canActivatePaginationView)
				m_PaginationView.ShowPage(index);
			ScheduleOperation(PendingOperations.RebindItemInstances | PendingOperations.ReplaceItemInstances | PendingOperations.UpdateButtonState);
		}

		public void SetItems<TType>(IEnumerable<TType> items) {
			m_Datas.Clear();
			foreach(var item in items) {
				m_Datas.Add(item);
			}
			// The upper bound is Count - 1 (or 0 for an empty list), so the index stays on an
			// existing item.
			m_DataIndex = Mathf.Clamp(m_DataIndex, 0, Mathf.Max(0, m_Datas.Count - 1));

			if (m_PaginationView && canActivatePaginationView) {
				m_PaginationView.SetAndTrigger(m_Datas.Count);
				m_PaginationView.ShowPage(m_DataIndex);
			} else if(m_PaginationView && !canActivatePaginationView) {
				m_PaginationView.SetAndTrigger(0);
			}
			// Only rebinding and button state are queued; the views keep their current positions.
			ScheduleOperation(PendingOperations.RebindItemInstances | PendingOperations.UpdateButtonState);
		}

		public void SetActionsWhenSwipe(System.Action previousAction, System.Action nextAction) {
			m_ActionWhenSwipeNext = nextAction;
			m_ActionWhenSwipePrevious = previousAction;
		}

		public void StartGoToInterpolation(PagerMovementDirection pagerDirection, System.Action actionToStart = null) {
			// While a slide is running, the call is ignored entirely, so the swipe action fires
			// only for a slide that actually starts.
			if (m_GoTo_Coroutine == null) {
				if (actionToStart != null)
					actionToStart();
				m_GoTo_Coroutine = GoTo_Coroutine(m_DefaultScrollDuration, pagerDirection);
				StartCoroutine(m_GoTo_Coroutine);
			}
		}

		public void GoToNext() {
			StartGoToInterpolation(PagerMovementDirection.Right, m_ActionWhenSwipeNext);
		}

		

		public void GoToPrevious() {
			StartGoToInterpolation(PagerMovementDirection.Left, m_ActionWhenSwipePrevious);
		}

		public void PerformUpdate() {
			if(!IsActive()) {
				return;
			}

			// Each flag is cleared with XOR only after it is confirmed set, which flips just that
			// bit. The order is buttons, then resting positions, then data binding.
			if((m_PendingOperations & PendingOperations.UpdateButtonState) != 0) {
				m_PendingOperations ^= PendingOperations.UpdateButtonState;

				if(m_NextButton)
					m_NextButton.interactable = m_DataIndex < m_Datas.Count - 1;
				if(m_PreviousButton)
					m_PreviousButton.interactable = m_DataIndex > 0;
			}

			if((m_PendingOperations & PendingOperations.ReplaceItemInstances) != 0) {
				m_PendingOperations ^= PendingOperations.ReplaceItemInstances;
				// A progress of 0 cancels the scale term, giving the resting layout.
				SetInstancePositions(1, 0);
			}

			if((m_PendingOperations & PendingOperations.RebindItemInstances) != 0) {
				m_PendingOperations ^= PendingOperations.RebindItemInstances;
				for(var i = 0; i < m_ItemInstances.Length; ++i) {
					BindItemInstance(m_ItemInstances[i], i);
				}
			}
		}

		internal Transform GetTransformForDataIndex(int dataIndex) {
			// Returns null when the data index is not held by one of the three views.
			int instanceIndex = GetInstanceIndexForDataIndex(dataIndex);
			if(instanceIndex >= 0 && instanceIndex < m_ItemInstances.Length) {
				return m_ItemInstances[instanceIndex];
			}
			return null;
		}

		protected override void Awake() {
			base.Awake();

			if(m_ItemList == null)
				return;

			// The list is updated first so that its first three instances exist; the item list
			// must provide at least three of them.
			m_ItemList.PerformUpdate();

			m_ItemInstances = new RectTransform[3];
			for(int i = 0; i < 3; ++i) {
				var instance = m_ItemList.GetInstanceAtDataIndex(i);
				if(!instance.gameObject.activeSelf)
					instance.gameObject.SetActive(true);
				var rectTransform = instance.GetComponent<RectTransform>();
				// A slot whose instance has no RectTransform stays null.
				if(rectTransform != null) {
					m_ItemInstances[i] = rectTransform;
					rectTransform.anchorMin = Vector2.zero;
					rectTransform.anchorMax = Vector2.one;
					// Marks both anchors as driven by this component, since they are fixed to
					// stretch over the whole parent.
					m_Tracker.Add(this, rectTransform, DrivenTransformProperties.AnchorMax | DrivenTransformProperties.AnchorMin);
				}
			}

			RenameInstances();
		}

		protected override void OnEnable() {
			base.OnEnable();
			if(m_NextButton)
				m_NextButton.onClick.AddListener(GoToNext);
			if(m_PreviousButton)
				m_PreviousButton.onClick.AddListener(GoToPrevious);

			// A full refresh is queued because data or layout may have changed while the pager was
			// disabled.
			ScheduleOperation(PendingOperations.RebindItemInstances | PendingOperations.ReplaceItemInstances | PendingOperations.UpdateButtonState);
		}

		private void BindItemInstance(RectTransform instance, int index) {
			var data = GetDataForInstanceAt(index);
			instance.ApplyToType<IListItem>(v => v.data = data);
		}

		private object GetDataForInstanceAt(int index) {
			// E.g. with m_DataIndex 5 and visible slot 1, slot 0 maps to 4 and slot 2 maps to 6.
			// An out-of-range result gives null, so on the first page the left view has no data.
			int dataIndex = index - m_VisibleInstanceIndex + m_DataIndex;
			return (dataIndex < 0 || dataIndex >= m_Datas.Count) ? null : m_Datas[dataIndex];
		}

		private int GetInstanceIndexForDataIndex(int dataIndex) {
			// Inverse of GetDataForInstanceAt; the result may fall outside 0 to 2.
			return dataIndex - m_DataIndex + m_VisibleInstanceIndex;
		}

		protected override void OnDisable() {
			base.OnDisable();
			if(m_NextButton)
				m_NextButton.onClick.RemoveListener(GoToNext);
			if(m_PreviousButton)
				m_PreviousButton.onClick.RemoveListener(GoToPrevious);

			if (m_GoTo_Coroutine != null) {
				// Dropping the reference lets StartGoToInterpolation start a new slide after the
				// pager is enabled again.
				m_GoTo_Coroutine = null;
			}
		}

		private IEnumerator m_GoTo_Coroutine;
		private IEnumerator GoTo_Coroutine(float duration, PagerMovementDirection pagerDirection) {
			float endTime = Time.time + duration;
			// Scale is 1 for Right, -1 for Left and 0 for BackToSameItem, where the views return
			// to their resting places.
			int scale = 0;
			if (pagerDirection == 0) scale = 1;
			else if (pagerDirection == PagerMovementDirection.Left) scale = -1;

			while(Time.time < endTime) {
				float timeLeft = endTime - Time.time;
				var progress = 1 - timeLeft / duration;
				// Views travel from where the drag released them toward the slid layout, as
				// progress goes from 0 to 1.
				SetEndDragInstancePositions(scale, progress);
				yield return new WaitForEndOfFrame();
			}
			// Snaps to the fully slid layout, since the loop ends before progress reaches 1.
			SetInstancePositions(scale, 1);
			bool moveComplete = false;

			if (pagerDirection == 0) {
				// Forward: views [4, 5, 6] around data 5 become [5, 6, 4], the index becomes 6,
				// and the recycled view is rebound to data 7.
				RectTransform temp = m_ItemInstances[0];
				for(int i = 0; i < m_ItemInstances.Length-1; ++i) {
					m_ItemInstances[i] = m_ItemInstances[i + 1];
				}
				m_ItemInstances[m_ItemInstances.Length - 1] = temp;
				m_DataIndex = Mathf.Min(m_Datas.Count, m_DataIndex + 1);
				// Sibling order is kept matching the array order.
				temp.SetAsLastSibling();
				BindItemInstance(temp, m_ItemInstances.Length-1);
				moveComplete = true;
			} else if(pagerDirection == PagerMovementDirection.Left) {
				// Backward: the last view moves to the front, and after the index drops it is
				// rebound to the new previous item.
				RectTransform temp = m_ItemInstances[m_ItemInstances.Length-1];
				for(int i = m_ItemInstances.Length - 1; i > 0; --i) {
					m_ItemInstances[i] = m_ItemInstances[i - 1];
				}
				m_ItemInstances[0] = temp;
				m_DataIndex = Mathf.Max(0, m_DataIndex - 1);
				temp.SetAsFirstSibling();
				BindItemInstance(temp, 0);
				moveComplete = true;
			}

			RenameInstances();
			// After the rotation, the resting layout places the new middle view on screen.
			SetInstancePositions(scale, 0);

			if(m_ForceUpdateAfterMove && moveComplete) {
				for(int i = 0; i < m_ItemInstances.Length; ++i) {
					BindItemInstance(m_ItemInstances[i], i);
				}
			}

			// Only the button state is queued here, because the rotation above has already rebound
			// the recycled view.
			m_PendingOperations |= PendingOperations.UpdateButtonState;
			Scheduler.Schedule(this);

			// Cleared before notifying, so onItemShowed listeners can start another slide.
			m_GoTo_Coroutine = null;

			if (m_PaginationView && canActivatePaginationView)
				m_PaginationView.ShowPage(m_DataIndex);

			// Null when the index is outside the list, e.g. after SetItems with an empty list.
			object visibleData = (m_DataIndex >= 0 && m_DataIndex < m_Datas.Count) ? m_Datas[m_DataIndex] : null;
			onItemShowed.Invoke(new OnItemShowedArgs(m_DataIndex, visibleData));
		}

		private void RenameInstances() {
			for(int i = 0; i < m_ItemInstances.Length; ++i) {
				// Names each view after its data index, e.g. "Item: 4" for slot 0 when data index
				// 5 is shown.
				m_ItemInstances[i].name = "Item: " + (i - m_VisibleInstanceIndex + m_DataIndex);
			}
		}

		private void SetInstancePositions(int scale, float progress) {
			for(int i = 0; i < m_ItemInstances.Length; ++i) {
				var itemRect = m_ItemInstances[i];
				
				Vector2 minAnchor = Vector2.zero;
				Vector2 maxAnchor = Vector2.one;

				int axis = m_GoTo_Coroutine_DirectionAxis[(int)m_Direction];
				int dirScale = m_GoTo_Coroutine_DirectionScale[(int)m_Direction];

				// At rest, maxAnchor.x for slot i is i plus the offset term, i.e. 0, 1 and 2 with
				// a zero offset. With LeftToRight, scale 1 and progress 1, each value drops by
				// one, a one-page shift.
				minAnchor[axis] = i - m_VisibleInstanceIndex + dirScale*scale*progress;
				maxAnchor[axis] = (i - m_VisibleInstanceIndex + 1) + dirScale*scale*progress;

				Vector2 deltaToApply = (m_AnchorOffset * ((i - m_VisibleInstanceIndex) + dirScale*scale*progress));

				minAnchor = minAnchor + deltaToApply;
				maxAnchor = maxAnchor + deltaToApply;

				var parent_rt = itemRect.transform.parent.GetComponent<RectTransform>();
				// The x position is derived from maxAnchor.x through Util.Lerp, using the parent's
				// x position plus and minus its width.
				float newX = Util.Lerp(maxAnchor.x, 0, 2, parent_rt.anchoredPosition.x - parent_rt.rect.width, parent_rt.anchoredPosition.x + parent_rt.rect.width);

				itemRect.anchoredPosition = new Vector2(newX, itemRect.anchoredPosition.y);
			}
		}

		private void SetEndDragInstancePositions(int scale, float progressRatio) {
			// The target is always computed for a complete slide; progressRatio only blends each
			// view from its release position toward that target.
			float progress = 1f;

			// Runs only when end-drag positions exist for every view; OnEndDrag records them, and
			// they are kept afterwards.
			if(m_ItemInstancesEndDragPositions.Count >= m_ItemInstances.Length) {
				for(int i = 0; i < m_ItemInstances.Length; ++i) {
					var itemRect = m_ItemInstances[i];
					
					Vector2 maxAnchor = Vector2.one;

					int axis = m_GoTo_Coroutine_DirectionAxis[(int)m_Direction];
					int dirScale = m_GoTo_Coroutine_DirectionScale[(int)m_Direction];

					maxAnchor[axis] = (i - m_VisibleInstanceIndex + 1) + dirScale*scale*progress;

					Vector2 deltaToApply = (m_AnchorOffset * ((i - m_VisibleInstanceIndex) + dirScale*scale*progress));

					maxAnchor = maxAnchor + deltaToApply;

					var parent_rt = itemRect.transform.parent.GetComponent<RectTransform>();
					float newX = Util.Lerp(maxAnchor.x, 0, 2, parent_rt.anchoredPosition.x - parent_rt.rect.width, parent_rt.anchoredPosition.x + parent_rt.rect.width);

					var lastPosOfInstance = m_ItemInstancesEndDragPositions[i].x;
					float currentX = itemRect.anchoredPosition.x;
					// Without a curve, progress is used linearly; otherwise the curve reshapes it
					// before blending.
					if(m_DefaultEndDragAnimationCurve == null) {
						currentX = Util.Lerp(progressRatio, 0, 1, lastPosOfInstance, newX);
					} else {
						currentX = Util.Lerp(m_DefaultEndDragAnimationCurve.Evaluate(progressRatio), 0, 1, lastPosOfInstance, newX);
					}

					itemRect.anchoredPosition = new Vector2(currentX, itemRect.anchoredPosition.y);
				}
			}
		}

		private void ScheduleOperation(PendingOperations operations) {
			// Flags accumulate even while the pager is inactive and are applied by a later
			// PerformUpdate, such as the one OnEnable queues.
			m_PendingOperations |= operations;

			if(IsActive()) {
				Scheduler.Schedule(this, PerformUpdate, 2);
			}
		}

		[System.Flags]
		private enum PendingOperations {
			None						= 0,
			RebindItemInstances			= (1 << 0),
			ReplaceItemInstances		= (1 << 1),
			UpdateButtonState			= (1 << 2)
		}
	}
}
