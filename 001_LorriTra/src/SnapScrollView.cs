namespace LorriTra
{
	using UnityEngine;
	using UnityEngine.Events;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	/// <summary>
	/// Snap scroll view.
	/// </summary>
	[RequireComponent(typeof(SnapScrollViewSettings))]
	public class SnapScrollView : ScrollRect
	{
		// Snap settings
		private SnapScrollViewSettings	m_SnapSettings;
		private HorizontalOrVerticalLayoutGroup	m_LayoutGroup;
		private float					m_OffsetBetweenEachItem;
		private Vector2					m_iItemSize;

		// GameObject element settings
		private int				m_IndexItemTargeted;
		private Vector2			m_ContentInitPosition;

		// Item
		private int					m_RealContentChildCount;

		// Drag position
		private Vector2				m_StartDragPosition;
		private Vector2				m_EndDragPosition;

		// Update positioning
		private bool				m_UpdatePosition;
		private bool				m_UpdateSnapping;

		// buttons
		private Button[]			m_ItemsButtons;

		// position
		private Vector3				m_OldPosition;
		private Vector2				m_MinPosition;
		private Vector2				m_MaxPosition;

		// lerp timer
		private float				m_CurrentTime;
	
		// ------------------------------------------------------------------
		public SnapScrollView()
		{
			m_UpdateSnapping = false;
			m_SnapSettings = null;
			m_LayoutGroup = null;
			m_OffsetBetweenEachItem = 0.0f;
			m_iItemSize = Vector2.zero;
			m_OldPosition = Vector3.zero;
			m_CurrentTime = 0.0f;
		}

		/// <summary>
		/// Sets the content horizontally to first selected element.
		/// </summary>
		/// <param name="snapPosition">Snap position.</param>
		/// <param name="itemPosition">Item position.</param>
		private void	SetContentHorizontally(Vector3 snapPosition, int itemPosition)
		{
			// Manage position
			float diff = (snapPosition.x - this.content.localPosition.x);
			float jumpToElementPositionX = this.content.localPosition.x + diff;
			jumpToElementPositionX -= (m_iItemSize.x / 2);
			jumpToElementPositionX -= (m_OffsetBetweenEachItem * itemPosition);

			this.content.localPosition = new Vector3(
				jumpToElementPositionX,
				this.content.localPosition.y,
				0.0f
			);
		}

		/// <summary>
		/// Sets the content vertically to first selected element.
		/// </summary>
		/// <param name="snapPosition">Snap position.</param>
		/// <param name="itemPosition">Item position.</param>
		private void	SetContentVertically(Vector3 snapPosition, int itemPosition)
		{
			// Manage position
			float diff = (snapPosition.y - this.content.localPosition.y);
			float jumpToElementPositionY = this.content.localPosition.y + diff;
			jumpToElementPositionY -= (m_iItemSize.y / 2);
			jumpToElementPositionY -= (m_OffsetBetweenEachItem * itemPosition);

			this.content.localPosition = new Vector3(
				this.content.localPosition.x,
				jumpToElementPositionY,
				0.0f
			);
		}

		/// <summary>
		/// Sets the content to first selected element.
		/// </summary>
		private void	SetContentPosition()
		{
			if (m_SnapSettings == null ||
			    m_LayoutGroup == null)
			{
				return;
			}

			Vector3 snapPosition = m_SnapSettings.GetSnapPosition().localPosition;
			int itemPosition = m_SnapSettings.GetFirstItemTarget().GetSiblingIndex();
			ClampIndex(ref itemPosition);
			if (m_SnapSettings.ScrollingIsHorizontal())
			{
				SetContentHorizontally(snapPosition, itemPosition);
			}
			else
			{
				SetContentVertically(snapPosition, itemPosition);
			}
		}

		/// <summary>
		/// Sets the content position at an index.
		/// </summary>
		/// <param name="index">Index.</param>
		private void	SetContentPosition(int index)
		{
			if (m_SnapSettings == null ||
				m_LayoutGroup == null)
			{
				return;
			}

			Vector3 snapPosition = m_SnapSettings.GetSnapPosition().localPosition;
			int itemPosition = index;

			if (m_SnapSettings.ScrollingIsHorizontal())
			{
				SetContentHorizontally(snapPosition, itemPosition);
			}
			else
			{
				SetContentVertically(snapPosition, itemPosition);
			}
		}

		/// <summary>
		/// Both axes use the same offset step, so only the axis used for scrolling gives a
		/// meaningful value.
		/// </summary>
		private Vector2		GetPositionOfItem(int indexItem)
		{
			float resultPositionX;
			float resultPositionY;

			resultPositionX = this.m_ContentInitPosition.x +
				(m_SnapSettings.GetSnapPosition().localPosition.x - this.m_ContentInitPosition.x);

			resultPositionX -= (this.m_iItemSize.x / 2);
			resultPositionX -= (this.m_OffsetBetweenEachItem * indexItem);

			resultPositionY = this.m_ContentInitPosition.y +
				(m_SnapSettings.GetSnapPosition().localPosition.y - this.m_ContentInitPosition.y);

			resultPositionY -= (this.m_iItemSize.y / 2);
			resultPositionY -= (this.m_OffsetBetweenEachItem * indexItem);

			return (new Vector2(resultPositionX, resultPositionY));
		}

		/// <summary>
		/// Init number of child of the item grate with out disable child.
		/// </summary>
		private void	InitRealContentChildCount()
		{
			// Init number of child of the item grate with out disable child
			this.m_RealContentChildCount = 0;
			for (int childIndex = 0; childIndex < this.content.childCount; childIndex++)
			{
				if (this.content.GetChild(childIndex).gameObject.activeSelf)
				{
					this.m_RealContentChildCount++;
				}
			}
		}

		/// <summary>
		/// Inits the script.
		/// </summary>
		private void	InitScript()
		{
			m_SnapSettings = this.gameObject.GetComponent<SnapScrollViewSettings>();
			m_LayoutGroup = this.content.GetComponent<HorizontalOrVerticalLayoutGroup>();
			// Free movement is allowed because ClampedPosition keeps the content between the first
			// and last item on every frame.
			this.movementType = MovementType.Unrestricted;

			LayoutElement layoutElement = m_SnapSettings.GetItemLayoutElement();
			m_iItemSize = new Vector2(layoutElement.preferredWidth, layoutElement.preferredHeight);

			if (m_LayoutGroup != null)
			{
				// Offset is the distance between neighbouring items, one spacing plus one item
				// size along the scrolling axis.
				this.m_OffsetBetweenEachItem = m_LayoutGroup.spacing +
					(m_SnapSettings.ScrollingIsHorizontal() ? layoutElement.preferredWidth : layoutElement.preferredHeight);
			}

			// Get the index item in the hierarchy
			m_IndexItemTargeted = m_SnapSettings.GetFirstItemTarget().GetSiblingIndex();
			// Turns the sibling index into an index among active children.
			ClampIndex(ref this.m_IndexItemTargeted);

			// Drag
			this.m_StartDragPosition = Vector2.zero;
			this.m_EndDragPosition = Vector2.zero;

			// Positions
			this.m_ContentInitPosition = this.content.localPosition;

			// info
			this.InitRealContentChildCount();

			// Positions decrease as the index grows, so item 0 is the largest limit and the last
			// active item is the smallest.
			this.m_MinPosition = GetPositionOfItem(0);
			this.m_MaxPosition = GetPositionOfItem(m_RealContentChildCount - 1);
		}

		private void	SetButtonItem()
		{
			// Init and link each button Item
			m_ItemsButtons = this.content.GetComponentsInChildren<Button>();

			for (int iButton = 0; iButton < m_ItemsButtons.Length; iButton++)
			{
				if (m_ItemsButtons[iButton].gameObject.activeSelf)
				{
					Button button = m_ItemsButtons[iButton];
					button.onClick.RemoveAllListeners();
					// The sibling index is read at click time and clamped in OnClickSnapTo, which
					// skips the inactive siblings before it.
					button.onClick.AddListener(delegate { OnClickSnapTo(button.transform.GetSiblingIndex()); });
				}
			}
		}

		/// <summary>
		/// Updates the content.
		/// </summary>
		public void	UpdateContent()
		{
			InitScript();
			SetButtonItem();
		}

		/// <summary>
		/// Start is called just before any of the
		/// Update methods is called the first time.
		/// </summary>
		protected override void	Start()
		{
			// Super
			base.Start();

			// Start only initialises if OnEnable has not already done so.
			if (m_SnapSettings == null ||
				m_LayoutGroup == null)
			{
				InitScript();
				SetButtonItem();
				SetContentPosition();
			}
		}

		/// <summary>
		/// This function is called when the object becomes enabled and active.
		/// </summary>
		protected override void	OnEnable()
		{
			// Super
			base.OnEnable();

			if (m_SnapSettings == null ||
				m_LayoutGroup == null)
			{
				InitScript();
				SetButtonItem();
				SetContentPosition();
			}
			else
			{
				// On re-enable the view jumps straight to the last target and drops any pending
				// glide.
				int indexTemp = m_IndexItemTargeted;

				m_UpdatePosition = false;
				m_UpdateSnapping = false;
				m_CurrentTime = 0.0f;

				SetContentPosition(indexTemp);
			}
		}

		/// <summary>
		/// LateUpdate is called every frame, if the Behaviour is enabled.
		/// It is called after all Update functions have been called.
		/// </summary>
		protected override void	LateUpdate()
		{
			// Super
			base.LateUpdate();

			// The inertia check runs before snapping, so the glide begins on the frame the fling
			// slows enough.
			if (m_UpdatePosition)
			{
				LetScrollRectUpdatePositionBeforeSnapping();
			}

			if (m_UpdateSnapping)
			{
				// Manage snap on update
				if (m_SnapSettings.ScrollingIsHorizontal())
				{
					HorizontalSnapping();
				}
				else
				{
					VerticalSnapping();
				}
			}

			// Manage content in good range position
			ClampedPosition();
		}

		private void	ClampIndex(ref int index)
		{
			// Every inactive sibling before the index moves it down by one. For example, sibling 4
			// with one hidden child before it becomes 3.
			int siblingIndex = index;
			for (int i = 0; i < siblingIndex; i++)
			{
				if (!content.GetChild(i).gameObject.activeSelf)
				{
					index = index - 1;
				}
			}
		}

		private void	ClampedPosition()
		{
			if (m_SnapSettings.ScrollingIsHorizontal())
			{
				if (this.content.localPosition.x > m_MinPosition.x)
				{
					this.content.localPosition = new Vector2(
						m_MinPosition.x,
						this.content.localPosition.y
					);
				}
				else if (this.content.localPosition.x < m_MaxPosition.x)
				{
					this.content.localPosition = new Vector2(
						m_MaxPosition.x,
						this.content.localPosition.y
					);
				}
			}
			else
			{
				if (this.content.localPosition.y > m_MinPosition.y)
				{
					this.content.localPosition = new Vector2(
						this.content.localPosition.x,
						m_MinPosition.y
					);
				}
				else if (this.content.localPosition.y < m_MaxPosition.y)
				{
					this.content.localPosition = new Vector2(
						this.content.localPosition.x,
						m_MaxPosition.y
					);
				}
			}
		}

		private void	SetEndDragPositionHorizontal()
		{
			float targetPosition = this.m_ContentInitPosition.x +
				(m_SnapSettings.GetSnapPosition().localPosition.x - this.m_ContentInitPosition.x);
		
			targetPosition -= (this.m_iItemSize.x / 2);
			targetPosition -= (this.m_OffsetBetweenEachItem * m_IndexItemTargeted);

			this.m_EndDragPosition = new Vector2(targetPosition, this.content.localPosition.y);
		}

		private void	SetEndDragPositionVertical()
		{
			float targetPosition = this.m_ContentInitPosition.y +
				(m_SnapSettings.GetSnapPosition().localPosition.y - this.m_ContentInitPosition.y);
			
			targetPosition -= (this.m_iItemSize.y / 2);
			targetPosition -= (this.m_OffsetBetweenEachItem * m_IndexItemTargeted);

			this.m_EndDragPosition = new Vector2(this.content.localPosition.x, targetPosition);
		}

		private void	SetIndexItemTargeted(int newIndex)
		{
			// Set member
			m_IndexItemTargeted = newIndex;

			if (m_SnapSettings.ScrollingIsHorizontal())
			{
				SetEndDragPositionHorizontal();
			}
			else
			{
				SetEndDragPositionVertical();
			}

			// Update the snap after LateUpdate();
			m_UpdateSnapping = true;
			m_CurrentTime = 0.0f;
		}

		/// <summary>
		/// Calls when click on an element to go to.
		/// </summary>
		/// <param name="indexToTarget">Index to target.</param>
		private void	OnClickSnapTo(int indexToTarget)
		{
			ClampIndex(ref indexToTarget);
			SetIndexItemTargeted(indexToTarget);
		}

		/// <summary>
		/// Updates the current item selected.
		/// </summary>
		private void	UpdateItemSelected()
		{
			float movePosition = 0.0f;
			movePosition = m_SnapSettings.ScrollingIsHorizontal() ?
				(m_EndDragPosition.x - m_StartDragPosition.x) :
				(m_EndDragPosition.y - m_StartDragPosition.y);
			movePosition /= m_OffsetBetweenEachItem;

			// A drag towards positive x raises the index. For example, a move of -440 with an
			// offset of 220 gives +2.
			m_IndexItemTargeted += -Mathf.RoundToInt(movePosition);

			if (m_IndexItemTargeted < 0)
			{
				m_IndexItemTargeted = 0;
			}
			else if (m_IndexItemTargeted >= m_RealContentChildCount)
			{
				m_IndexItemTargeted = m_RealContentChildCount - 1;
			}

			// The click fires even when the index is unchanged, which restarts the snap towards
			// that item.
			if (m_IndexItemTargeted < m_ItemsButtons.Length)
			{
				m_ItemsButtons[m_IndexItemTargeted].onClick.Invoke();
			}
		}

		/// <summary>
		/// Defines anti cart on the screen during the scroll.
		/// </summary>
		private void	LetScrollRectUpdatePositionBeforeSnapping()
		{
			float dt = Time.deltaTime;
			float speed = 0.0f;

			if (m_SnapSettings.ScrollingIsHorizontal())
			{
				// Speed is distance moved per second of local position since the last frame; only
				// its size matters.
				speed = (m_OldPosition.x - this.content.localPosition.x) / dt;
			}
			else
			{
				speed = (m_OldPosition.y - this.content.localPosition.y) / dt;
			}

			speed = (speed > 0) ? speed : -speed;

			m_OldPosition = this.content.localPosition;

			// Snapping starts only once the fling slows below the settings limit. The current
			// position becomes the drag end used to pick the item.
			if (speed < m_SnapSettings.GetLimitSpeedBeforeSnap())
			{
				m_UpdatePosition = false;
				m_EndDragPosition = new Vector2(this.content.localPosition.x, this.content.localPosition.y);
				UpdateItemSelected();
			}
		}

		/// <summary>
		/// Resets current selected index while dragging.
		/// </summary>
		/// <param name="eventData">Event data.</param>
		public override void	OnBeginDrag(PointerEventData eventData)
		{
			// Super
			base.OnBeginDrag(eventData);

			//-------
			this.m_StartDragPosition = new Vector2(this.content.localPosition.x, this.content.localPosition.y);

			m_UpdatePosition = false;
			m_UpdateSnapping = false;
			m_CurrentTime = 0.0f;
		}

		/// <summary>
		/// Snaps elements at end of dragging.
		/// </summary>
		/// <param name="eventData">Event data.</param>
		public override void	OnEndDrag(PointerEventData eventData)
		{
			// Super
			base.OnEndDrag(eventData);

			// ----
			m_UpdatePosition = true;

			// Stores the release position so the first speed sample compares against it.
			m_OldPosition = this.content.localPosition;
		}

		/// <summary>
		/// Interpolates content position.
		/// </summary>
		private void	InterpolateContentPosition()
		{
			m_CurrentTime += Time.deltaTime;
			// t rises with the time spent snapping. Each frame moves the content by the
			// interpolation ratio of the way towards that step, so the glide eases in.
			float t = Util.Lerp(
				m_CurrentTime, 0.0f,
				m_SnapSettings.GetTotalTimeRatioLerp(), 0.0f, 1.0f
			);

			Vector3 positionStep = Vector3.Lerp(this.content.localPosition, this.m_EndDragPosition, t);

			this.content.localPosition = Vector3.Lerp(
				this.content.localPosition,
				positionStep,
				m_SnapSettings.GetRatioOfInterpolation()
			);
		}

		/// <summary>
		/// Snap Horizonal scrolling.
		/// </summary>
		private void	HorizontalSnapping()
		{
			if (this.content.localPosition.x > this.m_EndDragPosition.x)
			{
				InterpolateContentPosition();

				// Once the target is reached or overshot, the content is set exactly on it and
				// snapping stops.
				if (this.content.localPosition.x <= m_EndDragPosition.x)
				{
					this.content.localPosition = new Vector3(this.m_EndDragPosition.x, this.content.localPosition.y);
					m_UpdateSnapping = false;
				}
			}
			else if (this.content.localPosition.x < m_EndDragPosition.x)
			{
				InterpolateContentPosition();

				if (this.content.localPosition.x >= this.m_EndDragPosition.x)
				{
					this.content.localPosition = new Vector3(this.m_EndDragPosition.x, this.content.localPosition.y);
					m_UpdateSnapping = false;
				}
			}
			else
			{
				m_UpdateSnapping = false;
			}
		}

		/// <summary>
		/// Snap Vertical scrolling.
		/// </summary>
		private void	VerticalSnapping()
		{
			if (this.content.localPosition.y > this.m_EndDragPosition.y)
			{
				InterpolateContentPosition();

				if (this.content.localPosition.y <= m_EndDragPosition.y)
				{
					this.content.localPosition = new Vector3(this.content.localPosition.x, this.m_EndDragPosition.y);
					m_UpdateSnapping = false;
				}
			}
			else if (this.content.localPosition.y < m_EndDragPosition.y)
			{
				InterpolateContentPosition();

				if (this.content.localPosition.y >= this.m_EndDragPosition.y)
				{
					this.content.localPosition = new Vector3(this.content.localPosition.x, this.m_EndDragPosition.y);
					m_UpdateSnapping = false;
				}
			}
			else
			{
				m_UpdateSnapping = false;
			}
		}
	
		/// <summary>
		/// Gets the current element centered in the SnapScrollView.
		/// </summary>
		/// <returns>The current element snap.</returns>
		public GameObject	GetCurrentElementSnap()
		{
			// Returns null before initialisation or when the target index has no matching button.
			if (m_ItemsButtons == null ||
				m_IndexItemTargeted >= m_ItemsButtons.Length)
			{
				return (null);
			}

			return (m_ItemsButtons[m_IndexItemTargeted].gameObject);
		}
	}
}
