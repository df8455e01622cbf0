/*
 * Shows a long data list by keeping only a window of reusable item instances, whose first row
 * shows the fractional data offset m_DataIndex. Inserts and removals change the data list at once
 * but are queued, and Update applies them before growing or recycling rows at each end of the
 * window. When it adds or drops a front row, it shifts the layout's itemAnchor by one unit to make
 * up for it. Drag, wheel and the ScrollTo coroutine move the layout through SetViewportItemAnchor,
 * while LateUpdate applies inertia and bounds. Unused instances are parked under a hidden pool
 * object.
 */
namespace LorriTra.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using LorriTra.Internal;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;


    /// <summary>
    /// Needs both a viewport layout and an item template before it does anything; IsActive checks
    /// both, and the frame updates, the scroll coroutine and most input handlers return early
    /// without them.
    /// </summary>
    [DisallowMultipleComponent]
    public class UIList : UIListBase
        , IInitializePotentialDragHandler
        , IBeginDragHandler
        , IEndDragHandler
        , IDragHandler
        , IScrollHandler
    {
        /*******************
         * Public properties
         *******************/

        protected UIListLayout viewport { get { return m_Viewport; } }

        /// <summary>
        /// When false, drag and wheel input is ignored, and a drag already in progress ends on its
        /// next OnDrag call.
        /// </summary>
        public bool scrollInteractable
        {
            get
            {
                return m_ScrollInteractable;
            }

            set
            {
                m_ScrollInteractable = value;
            }
        }

        /// <summary>
        /// Multiplier applied to the wheel delta in OnScroll before the layout converts it into an
        /// item-anchor offset.
        /// </summary>
        public float scrollSensitivity
        {
            get
            {
                return m_ScrollSensitivity;
            }

            set
            {
                m_ScrollSensitivity = value;
            }
        }

        /// <summary>
        /// When false, LateUpdate zeroes the velocity instead of decaying it, and no drag velocity
        /// is measured.
        /// </summary>
        public bool intertia
        {
            get
            {
                return m_Inertia;
            }

            set
            {
                m_Inertia = value;
            }
        }

        /// <summary>
        /// Fraction of velocity kept per second; LateUpdate raises it to the power of the frame
        /// time.
        /// </summary>
        public float decelerationRate
        {
            get
            {
                return m_DecelerationRate;
            }
            
            set
            {
                m_DecelerationRate = value;
            }
        }

        /// <summary>
        /// Derived from the layout's item ordering rather than stored: with a viewport exactly one
        /// of horizontalScroll and verticalScroll is true, and without one both are false.
        /// </summary>
        public bool horizontalScroll
        {
            get
            {
                return viewport ? !UIListLayout.DirectionSetup.Values[viewport.itemOrdering].isVertical : false;
            }
        }

        public bool verticalScroll
        {
            get
            {
                return viewport ? UIListLayout.DirectionSetup.Values[viewport.itemOrdering].isVertical : false;
            }
        }

        /// <summary>
        /// Reflects inserts and removals immediately, even though the visible instances only catch
        /// up in the next Update.
        /// </summary>
        public override int dataCount { get { return m_Datas.Count; } }

        /// <summary>
        /// Counts only instances placed in the viewport; pooled ones in m_ItemInstanceAvailable are
        /// not included.
        /// </summary>
        public int itemInstanceCount { get { return m_ItemInstances.Count; } }

        /// <summary>
        /// Cached lazily from the viewport's transform and stays null while no viewport is
        /// assigned.
        /// </summary>
        protected RectTransform viewRect
        {
            get
            {
                // Did we get a viewport
                if( m_ViewRect == null && viewport )
                {
                    m_ViewRect = viewport.transform as RectTransform;
                }

                return m_ViewRect;
            }
        }

        /// <summary>
        /// Created on first use as a stretched child of this object, then deactivated, so any
        /// instance reparented under it stops rendering without being destroyed.
        /// </summary>
        private RectTransform poolRect
        {
            get
            {
                if( !m_PoolRect )
                {
                    GameObject go = new GameObject( "Instance Pool", typeof( RectTransform ) );
                    m_PoolRect = go.transform as RectTransform;
                    m_PoolRect.SetParent( transform, false );
                    m_PoolRect.localScale = Vector3.one;

                    m_PoolRect.anchorMin = Vector2.zero;
                    m_PoolRect.anchorMax = Vector2.one;
                    m_PoolRect.anchoredPosition = Vector2.zero;

                    if( go.activeSelf )
                    {
                        go.SetActive( false );
                    }
                }

                return m_PoolRect;
            }
        }

        /// <summary>
        /// Float so TeleportTo and ScrollTo can take fractional positions; the index conversions
        /// add or subtract it, and most callers floor the result.
        /// </summary>
        private float dataIndex 
        {
            get { return m_DataIndex; }
            set { m_DataIndex = value; }
        }


        /*********
         * Methods
         *********/

        public override void Clear()
        {
            // Every instance goes back to the pool, walking backwards so each removal from
            // m_ItemInstances does not shift the slots still to visit.
            m_Datas.Clear();
            dataIndex = 0;

            for (int i = itemInstanceCount - 1; i >= 0; --i)
            {
                RectTransform instance = GetItemInstanceAt(i);
                RemoveItemInstance( instance );
            }
        }

        /// <summary>
        /// Converts the data index to a slot in the visible window and returns null when that data
        /// is not instantiated, e.g. data 3 with the window starting at 5 gives slot -2.
        /// </summary>
        internal override Transform GetInstanceAtDataIndex(int index)
        {
            return GetItemInstanceAt( Mathf.FloorToInt( CalculateItemIndexForDataIndex( index ) ) );
        }

        /// <summary>
        /// The index may equal the count to append. The instance is only created, or the window
        /// shifted, when Update drains m_DataInserted.
        /// </summary>
        public override bool TryInsertAt(int index, object data)
        {
            if( index < 0 || index > m_Datas.Count )
            {
                return false;
            }

            m_Datas.Insert( index, data );
            m_DataInserted.Add( new KeyValuePair<int, object>( index, data ) );
            return true;
        }

        /// <summary>
        /// The index is queued against the data as it was before this removal; Update recycles the
        /// matching instance and rebinds the rest.
        /// </summary>
        public override bool TryRemoveAt(int index)
        {
            if( index < 0 || index >= m_Datas.Count )
            {
                return false;
            }

            m_Datas.RemoveAt( index );
            m_DataIndexRemoved.Add( index );
            return true;
        }

        /// <summary>
        /// On an out-of-range index the out value is set to null and false is returned.
        /// </summary>
        public override bool TryGetData(int index, out object data)
        {
            if( index < 0 || index >= m_Datas.Count )
            {
                data = null;
                return false;
            }

            data = m_Datas[index];
            return true;
        }

        /// <summary>
        /// Rebinds every visible instance, not only the one showing this index.
        /// </summary>
        public override bool TrySetDataAt(int dataIndex, object data)
        {
            if( dataIndex < 0 || dataIndex >= m_Datas.Count )
            {
                return false;
            }

            m_Datas[dataIndex] = data;
            RebindAllInstances();
            return true;
        }

        /// <summary>
        /// Delegates to the float overload, which clamps and rebinds at once.
        /// </summary>
        public override void TeleportTo(int dataIndex, float anchor = 0)
        {
            TeleportTo( (float)dataIndex );
        }

        /// <summary>
        /// Delegates to the float overload, which animates through a coroutine.
        /// </summary>
        public override void ScrollTo(int dataIndex, float anchor = 0)
        {
            ScrollTo( (float)dataIndex );
        }


        /// <summary>
        /// Jumps without animation: only the window's starting data index changes, the layout's
        /// itemAnchor is left as it is, and every instance is rebound to its new data.
        /// </summary>
        public void TeleportTo( float newDataIndex )
        {
            // Clamped to the last valid entry, or to 0 when there is no data.
            m_DataIndex = Mathf.Clamp( newDataIndex, 0, Mathf.Max( 0, m_Datas.Count - 1 ) );
            RebindAllInstances();
        }

        /// <summary>
        /// Only one scroll animation runs at a time, because the previous coroutine is stopped
        /// first; passing -1 selects m_DefaultAutomaticScrollDamping.
        /// </summary>
        public void ScrollTo( float dataIndex )
        {
            if( m_ScrollToCoroutine != null )
            {
                StopCoroutine( m_ScrollToCoroutine );
                m_ScrollToCoroutine = null;
            }

            m_ScrollToCoroutine = ScrollTo_Coroutine( dataIndex, -1.0f );
            StartCoroutine( m_ScrollToCoroutine );
        }

        /// <summary>
        /// A left press stops any inertial motion before a drag can begin.
        /// </summary>
        public void OnInitializePotentialDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left
                || !scrollInteractable)
            {
                return;
            }

            m_Velocity = Vector2.zero;
        }

        /// <summary>
        /// Records the pointer in viewport-local space and the layout's itemAnchor at that moment;
        /// OnDrag measures every later position against this pair rather than frame by frame.
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left
                || !IsActive()
                || !scrollInteractable)
            {
                return;
            }

            m_PointerStartLocalCursor = Vector2.zero;
            m_ItemAnchorStartDrag = viewport.itemAnchor;

            RectTransformUtility.ScreenPointToLocalPointInRectangle( viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor );

            m_Dragging = true;
            // Starting a drag postpones recycling of off-screen rows by
            // m_TimeBeforeRemovingInstanceAfterDrag seconds; Update checks this time.
            m_NextAuthorizedInstanceRemovalDate = Time.realtimeSinceStartup + m_TimeBeforeRemovingInstanceAfterDrag;
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }

            // Losing activity or interactivity mid-drag clears the dragging flag, so LateUpdate
            // resumes inertia and bounds handling.
            if (  !IsActive()
                || !scrollInteractable )
            {
                m_Dragging = false;
                return;
            }

            m_NextAuthorizedInstanceRemovalDate = Time.realtimeSinceStartup + m_TimeBeforeRemovingInstanceAfterDrag;
            Vector2 currentPointerPos;
            // A pointer position that cannot be mapped onto the viewport plane is skipped for this
            // frame.
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle( viewRect, eventData.position, eventData.pressEventCamera, out currentPointerPos ) )
            {
                return;
            }

            // Update sets this flag after shifting itemAnchor by one row while adding or recycling
            // the front row. Restarting the drag here captures a fresh start pair, so the stale
            // one does not make the content jump by that row.
            if( m_ReinitPointerStartLocalCursor )
            {
                OnBeginDrag( eventData );
                m_ReinitPointerStartLocalCursor = false;
            }

            // The total pointer delta since the drag began, together with the starting anchor,
            // goes to the layout, and its result is used directly as the new anchor.
            Vector2 pointerDelta = currentPointerPos - m_PointerStartLocalCursor;
            Vector2 itemAnchorOffset = viewport.CalculateItemAnchorOffsetFromScreenOffset( pointerDelta, m_ItemAnchorStartDrag );

            SetViewportItemAnchor( itemAnchorOffset );
        }

        /// <summary>
        /// Only clears the flag; inertia continues from the velocity LateUpdate measured during the
        /// drag.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }

            m_Dragging = false;
        }

        public void OnScroll(PointerEventData data)
        {
            if (!IsActive() || !scrollInteractable)
            {
                return;
            }

            Vector2 scrollDelta = data.scrollDelta;
            
            scrollDelta.y *= -1;

            // On a single-axis list the larger wheel component moves onto the scrolling axis, so a
            // sideways wheel still scrolls; e.g. a flipped delta of (3, 1) on a vertical list
            // becomes (0, 3).
            if( verticalScroll && !horizontalScroll )
            {
                if( Mathf.Abs( scrollDelta.x ) > Mathf.Abs( scrollDelta.y ) )
                {
                    scrollDelta.y = scrollDelta.x;
                }
                scrollDelta.x = 0;
            }

            if( horizontalScroll && !verticalScroll )
            {
                if( Mathf.Abs( scrollDelta.y ) > Mathf.Abs( scrollDelta.x ) )
                {
                    scrollDelta.x = scrollDelta.y;
                }
                scrollDelta.y = 0;
            }

            Vector2 scaledDelta = scrollDelta * m_ScrollSensitivity;
            Vector2 itemAnchorOffset = viewport.CalculateItemAnchorOffsetFromScreenOffset( scaledDelta, viewport.itemAnchor );

            // Unlike OnDrag, the converted offset is relative to the current anchor and is added
            // to it.
            SetViewportItemAnchor( itemAnchorOffset + viewport.itemAnchor );
        }

        /// <summary>
        /// The list also needs a viewport and an item template to count as active.
        /// </summary>
        public override bool IsActive()
        {
            return base.IsActive() && viewport && m_ItemTemplate;
        }

        /// <summary>
        /// The template is hidden and moved into the pool so it never shows as a row;
        /// GetOrInstantiateItem clones it and activates each clone.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            if( m_ItemTemplate )
            {
                if( m_ItemTemplate.gameObject.activeSelf )
                {
                    m_ItemTemplate.gameObject.SetActive( false );
                }
                m_ItemTemplate.SetParent( poolRect, false );
            }
        }

        /// <summary>
        /// Runs each frame in a fixed order: queued removals, queued insertions, then the front of
        /// the window, then the back. Each end gains or loses at most one instance per frame, so
        /// filling a large viewport takes several frames.
        /// </summary>
        private void Update()
        {
            if( !IsActive() )
            {
                return;
            }

            // Handle any new clean
            for( int i = 0; i < m_DataIndexRemoved.Count; ++i )
            {
                // Converting with the current window start picks the slot to recycle; a removal
                // outside the window finds no instance and only triggers the rebind.
                int itemIndexToRemove = Mathf.FloorToInt( CalculateItemIndexForDataIndex( m_DataIndexRemoved[i] ) );
                RectTransform instanceToRemove = GetItemInstanceAt( itemIndexToRemove );
                
                if( instanceToRemove )
                {
                    RemoveItemInstance( instanceToRemove );
                }
            }
            if( m_DataIndexRemoved.Count > 0 )
            {
                // Rebinding moves the following rows' data up to close the gap.
                RebindAllInstances();
            }
            m_DataIndexRemoved.Clear();

            // Handle any new insertion
            for( int i = 0; i < m_DataInserted.Count; ++i )
            {
                KeyValuePair<int, object> insertionData = m_DataInserted[i];
                // An item index equal to itemInstanceCount is an append right after the last row;
                // anything beyond that lies past the window and only affects the data list.
                float itemIndex = CalculateItemIndexForDataIndex( insertionData.Key );

                if( itemIndex >= 0 && itemIndex <= itemInstanceCount )
                {
                    // Example: with the window starting at data 4, an insert at data 4 gives item
                    // index 0. The start moves to 5, so the first row still shows the old data 4
                    // and the new entry sits just before the window.
                    if ( itemIndex == 0 && itemInstanceCount > 0 )
                    {
                        // If we insert at zero item index and we already have instances, we need to 
                        // shift the whole list
                        dataIndex += 1;
                        RebindAllInstances();
                    }
                    else
                    {
                        // Otherwise a new instance goes into the matching slot and is bound
                        // directly to the inserted data.
                        RectTransform instance = GetOrInstantiateItem();
                        InsertInstanceAt( Mathf.FloorToInt( itemIndex ), instance );
                        BindInstanceToData( instance, insertionData.Key, insertionData.Value );

                        // The layout is rebuilt at once so the viewport test below sees the
                        // positions after the insertion.
                        UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate( viewRect );

                        // If the insertion pushed the last instance completely outside the
                        // viewport, it is recycled to keep the window size; otherwise the rows are
                        // rebound to their shifted data.
                        RectTransform lastOldInstance = GetItemInstanceAt( itemInstanceCount - 1 );
                        if( lastOldInstance && !IsItemInstanceInViewport( lastOldInstance, Vector4.zero ) )
                        {
                            RemoveItemInstance( lastOldInstance );
                        }
                        else
                        {
                            RebindAllInstances();
                        }
                    }
                }
                else if( itemIndex < 0 )
                {
                    // The insert lies before the window, so the start moves on by one to keep the
                    // same rows visible.
                    dataIndex += 1;
                    RebindAllInstances();
                }
            }

            m_DataInserted.Clear();

            // Front of the window: grow when the first instance overlaps the viewport with a gap
            // wider than the padding before it; recycle when it lies more than 5 units outside.
            RectTransform firstInstance = GetItemInstanceAt( 0 );
            if( firstInstance )
            {
                if( IsItemInstanceInViewport( firstInstance, Vector4.zero ) )
                {
                    // Add prev items when viewport begins to show first element
                    Vector4 remainfingSpaceAtStart = CalculateOutterDistanceToViewport( firstInstance );
                    // orderingAxis indexes the Vector4 sides filled by the distance helpers (0
                    // top, 1 right, 2 bottom, 3 left); the back of the list uses the opposite
                    // side, (axis + 2) % 4.
                    int axis = (int)UIListLayout.DirectionSetup.Values[viewport.itemOrdering].orderingAxis;

                    bool hasSpace = remainfingSpaceAtStart[axis] > viewport.padding.GetAxis(axis);
                    // dataIndex > 0 requires earlier data to exist, and the upper bound keeps the
                    // m_Datas read below in range.
                    if( hasSpace && dataIndex > 0 && dataIndex < m_Datas.Count )
                    {
                        RectTransform newInstance = GetOrInstantiateItem();

                        dataIndex -= 1;
                        int newDataIndex = Mathf.FloorToInt( dataIndex );
                        object newData = m_Datas[newDataIndex];

                        InsertInstanceAt( 0, newInstance );
                        BindInstanceToData( newInstance, newDataIndex, newData );

                        // The layout's itemAnchor moves one unit along the scrolling axis together
                        // with the new first row. m_PrevItemAnchor moves by the same amount, so
                        // the velocity LateUpdate derives from their difference is unchanged.
                        Vector2 itemAnchor = viewport.itemAnchor;
                        Vector2 diff = Vector2.zero;
                        int axe = UIListLayout.DirectionSetup.Values[viewport.itemOrdering].isVertical ? 1 : 0;
                        diff[axe] = 1;
                        itemAnchor += diff;
                        if( m_Dragging )
                        {
                            m_ReinitPointerStartLocalCursor = true;
                        }
                        
                        viewport.itemAnchor = itemAnchor;
                        m_PrevItemAnchor += diff;
                    }
                }
                else if (!IsItemInstanceInViewport(firstInstance, Vector4.one * 5))
                {
                    // Recycling waits for the post-drag delay. The window start advances and the
                    // anchor steps back one unit, mirroring the prepend branch.
                    if (Time.realtimeSinceStartup >= m_NextAuthorizedInstanceRemovalDate)
                    {
                        dataIndex += 1;
                        RemoveItemInstance(firstInstance);

                        Vector2 itemAnchor = viewport.itemAnchor;
                        Vector2 diff = Vector2.zero;
                        int axe = UIListLayout.DirectionSetup.Values[viewport.itemOrdering].isVertical ? 1 : 0;
                        diff[axe] = 1;
                        itemAnchor -= diff;
                        if( m_Dragging )
                        {
                            m_ReinitPointerStartLocalCursor = true;
                        }
                    
                        viewport.itemAnchor = itemAnchor;
                        m_PrevItemAnchor -= diff;
                    }
                }
            }

            // Back of the window: the same test on the opposite side; appends need data beyond the
            // last row, a fully outside last row is recycled once the delay has passed, and the
            // anchor is left unchanged here.
            RectTransform lastInstance = GetItemInstanceAt( itemInstanceCount - 1 );
            if( lastInstance )
            {
                if( IsItemInstanceInViewport( lastInstance, Vector4.zero ) )
                {
                    // Add next items when viewport begins to show last element
                    Vector4 remainfingSpaceAtEnd = CalculateOutterDistanceToViewport( lastInstance );
                    int axis = ((int)UIListLayout.DirectionSetup.Values[viewport.itemOrdering].orderingAxis + 2) % 4;

                    bool hasSpace = remainfingSpaceAtEnd[axis] > viewport.padding.GetAxis( axis );
                    // dataIndex + itemInstanceCount is the data index the new row will show; e.g.
                    // a start of 10 with 6 rows asks for data 16, allowed only if at least 17
                    // entries exist. The rebind then binds it with the rest.
                    if( hasSpace && dataIndex + itemInstanceCount > 0 && dataIndex + itemInstanceCount < m_Datas.Count )
                    {
                        RectTransform newInstance = GetOrInstantiateItem();

                        InsertInstanceAt( itemInstanceCount, newInstance );
                        RebindAllInstances();
                    }
                }
                else if (Time.realtimeSinceStartup >= m_NextAuthorizedInstanceRemovalDate)
                {
                    RemoveItemInstance( lastInstance );
                }
            }
        }

        /// <summary>
        /// Binds each slot i to data index floor(dataIndex + i); a slot past the end of the data
        /// gets null from TryGetData but keeps its index for naming and parity.
        /// </summary>
        private void RebindAllInstances()
        {
            object data = null;

            for (int i = 0; i < itemInstanceCount; ++i)
            {
                RectTransform instance = GetItemInstanceAt( i );
                int dataIndex = Mathf.FloorToInt( CalculateDataIndexForItemIndex( i ) );

                TryGetData( dataIndex, out data );
                BindInstanceToData( instance, dataIndex, data );
            }
        }

        /// <summary>
        /// Runs after Update's window changes. It measures the gaps between the end rows and the
        /// viewport edges, applies bounds or inertia when not dragging, and records the anchor for
        /// the next frame's velocity.
        /// </summary>
        private void LateUpdate()
        {
            if( !IsActive() )
            {
                return;
            }

            float deltaTime = Time.unscaledDeltaTime;
            // With no instances both offsets stay zero, so only the start condition below can
            // report a bound.
            Vector4 firstItemOffset = Vector4.zero;
            Vector4 lastItemOffset = Vector4.zero;
            
            if( itemInstanceCount > 0 )
            {
                RectTransform firstItem = GetItemInstanceAt(0);
                if (firstItem)
                {
                    firstItemOffset = CalculateOutterDistanceToViewport(firstItem);
                }

                RectTransform lastItem = GetItemInstanceAt( itemInstanceCount - 1 );
                if( lastItem )
                {
                    lastItemOffset = CalculateOutterDistanceToViewport( lastItem );
                }
            }

            Vector2 itemAnchor = viewport.itemAnchor;
            UIListLayout.DirectionSetup directionSetup = UIListLayout.DirectionSetup.Values[viewport.itemOrdering];

            int axis = (int)directionSetup.orderingAxis;
            int axisOpposite = (axis + 2) % 4;

            // Bounds are hit at the start when the first entry is shown and a gap larger than the
            // padding opens before it. They are also hit at the end when the last entry is
            // shown by the last item, its trailing gap reaches the padding, and the first item
            // has no leading gap.
            bool hitBoundaries = ((dataIndex <= 0 && firstItemOffset[axis] > viewport.padding.GetAxis(axis))
                || (dataIndex + itemInstanceCount >= dataCount && lastItemOffset[axisOpposite] >= viewport.padding.GetAxis(axisOpposite) && firstItemOffset[axis] <= viewport.padding.GetAxis(axis)));

            if (!m_Dragging)
            {
                for (int axe = 0; axe < 2; ++axe)
                {
                    // axis & 1 is 0 for the top and bottom sides and 1 for right and left, so at a
                    // bound the movement type acts on y for a vertical list and on x for a
                    // horizontal one. The other component gets inertia, which
                    // SetViewportItemAnchor then discards.
                    if ((axis & 1) != axe && hitBoundaries)
                    {
                        switch (m_MovementType)
                        {
                            case ScrollRect.MovementType.Unrestricted:
                                break; // Do nothing

                            case ScrollRect.MovementType.Elastic:
                                float temp = m_Velocity[axe];
                                // Elastic pulls that component back toward 0 over roughly
                                // m_Elasticity seconds, carrying the SmoothDamp velocity between
                                // frames in m_Velocity.
                                itemAnchor[axe] = Mathf.SmoothDamp(itemAnchor[axe], 0, ref temp, m_Elasticity, float.PositiveInfinity , deltaTime);
                                m_Velocity[axe] = temp;
                                break;

                            case ScrollRect.MovementType.Clamped:
                                // Done later
                                break;
                        }
                    }
                    else
                    {
                        // Apply inertial movement if not dragging
                        if( m_Inertia )
                        {
                            // With rate 0.135 and a 60 fps frame (deltaTime about 0.0167), this
                            // keeps about 0.967 of the velocity each frame.
                            m_Velocity[axe] *= Mathf.Pow( m_DecelerationRate, deltaTime );

                            // Speeds under 0.25 anchor units per second snap to zero, so the
                            // motion ends instead of decaying forever and pushing layout every
                            // frame.
                            if( Mathf.Abs( m_Velocity[axe] ) < 0.25f )
                            {
                                m_Velocity[axe] = 0;
                            }

                            itemAnchor[axe] += m_Velocity[axe] * deltaTime;
                        }
                        else
                        {
                            m_Velocity[axe] = 0;
                        }
                    }
                }
            }

            // The anchor is only pushed while moving or at a bound; Clamped snaps it to zero and
            // stops all motion the moment a bound is hit.
            if (m_Velocity != Vector2.zero || hitBoundaries) // Do Layout
            {
                // Apply Clamped movement
                if( m_MovementType == ScrollRect.MovementType.Clamped )
                {
                    if( hitBoundaries )
                    {
                        itemAnchor = Vector2.zero;
                        m_Velocity = Vector2.zero;
                    }
                }

                SetViewportItemAnchor( itemAnchor );
            }

            if (m_Dragging && m_Inertia)
            {
                // The anchor change since last frame gives the drag velocity, and m_Velocity eases
                // toward it with weight deltaTime * 10, about 0.167 at 60 fps.
                Vector3 velocity = (viewport.itemAnchor - m_PrevItemAnchor)/deltaTime;
                m_Velocity = Vector3.Lerp(m_Velocity, velocity, deltaTime * 10);
            }

            // Stored every frame, including when not dragging, so the first drag frame measures
            // against the previous frame's anchor.
            m_PrevItemAnchor = viewport ? viewport.itemAnchor : Vector2.zero;
        }


        /// <summary>
        /// Each step eases the anchor: with the target more than two rows away it aims two rows
        /// further that way, relying on Update to shift dataIndex as rows come and go; within two
        /// rows it aims at target - dataIndex. It ends only when the list becomes inactive or a
        /// drag starts.
        /// </summary>
        private IEnumerator ScrollTo_Coroutine( float targetDataIndex, float scrollDamping = -1 )
        {
            // -1 stands for the default damping; with the default 5 the lerp weight is about 0.083
            // at 60 fps.
            scrollDamping = scrollDamping == -1 ? m_DefaultAutomaticScrollDamping : scrollDamping;

            while( IsActive() && !m_Dragging )
            {
                Vector2 targetItemAnchor = viewport.itemAnchor;

                float deltaTime = Time.unscaledDeltaTime;
                Vector2 axis = Vector2.zero;
                UIListLayout.DirectionSetup setup = UIListLayout.DirectionSetup.Values[viewport.itemOrdering];
                axis[ setup.isVertical ? 1 : 0 ] = 1;

                if( targetDataIndex < dataIndex - 2 )
                {
                    targetItemAnchor = Vector2.Lerp( targetItemAnchor, targetItemAnchor - axis * 2, deltaTime * scrollDamping );
                }
                else if( targetDataIndex < dataIndex + 2 )
                {
                    targetItemAnchor = Vector2.Lerp( targetItemAnchor, axis * ( targetDataIndex - dataIndex ), deltaTime * scrollDamping );
                }
                else
                {
                    targetItemAnchor = Vector2.Lerp( targetItemAnchor, targetItemAnchor + axis * 2, deltaTime * scrollDamping );
                }

                SetViewportItemAnchor( targetItemAnchor );
                // Later steps resume at the end of each frame.
                yield return new WaitForEndOfFrame();
            }
        }

        /// <summary>
        /// Only the scrolling axis is taken from the argument; the other component keeps the
        /// layout's current value.
        /// </summary>
        private void SetViewportItemAnchor(Vector2 itemAnchor)
        {
            // Apply axis restriction
            Vector2 actualAnchor = itemAnchor;
            if (!horizontalScroll)
            {
                actualAnchor.x = viewport.itemAnchor.x;
            }
                
            if (!verticalScroll)
            {
                actualAnchor.y = viewport.itemAnchor.y;
            }

            viewport.itemAnchor = actualAnchor;
        }

        /// <summary>
        /// True when the item overlaps the viewport, edges touching included, because each inner
        /// distance compares a viewport edge with the item's far edge. A positive epsilon widens
        /// the test: with 5, an item up to 5 units past an edge still counts.
        /// </summary>
        private bool IsItemInstanceInViewport( RectTransform itemInstance, Vector4 epsilon )
        {
            Vector4 innerDistanceToViewport = CalculateInnerDistanceToViewport( itemInstance ) + epsilon;
                
            return innerDistanceToViewport[0] >= 0
                 && innerDistanceToViewport[1] >= 0
                 && innerDistanceToViewport[2] >= 0
                 && innerDistanceToViewport[3] >= 0;
        }

        /// <summary>
        /// Sides are ordered top, right, bottom, left; each is the distance from a viewport edge to
        /// the item's far edge, e.g. viewport yMax 100 and item bottom 120 gives top -20.
        /// </summary>
        private Vector4 CalculateInnerDistanceToViewport(RectTransform itemInstance)
        {
            Vector4 innerDistance = Vector4.zero;
            // Bounds come back in viewRect's local space, so they compare directly with
            // viewRect.rect.
            Bounds relativeInstanceBounds = RectTransformUtility.CalculateRelativeRectTransformBounds( viewRect, itemInstance );

            innerDistance.Set(
                viewRect.rect.yMax - (relativeInstanceBounds.center.y - relativeInstanceBounds.extents.y), // Top
                viewRect.rect.xMax - (relativeInstanceBounds.center.x - relativeInstanceBounds.extents.x), // Right
                (relativeInstanceBounds.center.y + relativeInstanceBounds.extents.y) - viewRect.rect.yMin, // Bottom
                (relativeInstanceBounds.center.x + relativeInstanceBounds.extents.x) - viewRect.rect.xMin  // Left
            );

            return innerDistance;
        }

        /// <summary>
        /// Same order; each is the free gap from a viewport edge to the item's near edge, negative
        /// when the item sticks out past that edge.
        /// </summary>
        private Vector4 CalculateOutterDistanceToViewport(RectTransform itemInstance)
        {
            Vector4 outterDistance = Vector4.zero;
            Bounds relativeInstanceBounds = RectTransformUtility.CalculateRelativeRectTransformBounds( viewRect, itemInstance );

            outterDistance.Set(
                viewRect.rect.yMax - (relativeInstanceBounds.center.y + relativeInstanceBounds.extents.y), // Top
                viewRect.rect.xMax - (relativeInstanceBounds.center.x + relativeInstanceBounds.extents.x), // Right
                (relativeInstanceBounds.center.y - relativeInstanceBounds.extents.y) - viewRect.rect.yMin, // Bottom
                (relativeInstanceBounds.center.x - relativeInstanceBounds.extents.x) - viewRect.rect.xMin  // Left
            );
    
            return outterDistance;
        }

        /// <summary>
        /// Every IListItem on the instance gets the data and a parity flag from dataIndex +
        /// m_EvenOddOffset, e.g. index 3 with offset 0 sets isEven false. The component list is
        /// pooled, so binding does not allocate a new list.
        /// </summary>
        private void BindInstanceToData(RectTransform instance, int dataIndex, object data )
        {
            SetItemName( instance, dataIndex );

            List<IListItem> instanceItemComponents = ListPool<IListItem>.Get();
            instance.GetComponents(instanceItemComponents);

            for (int i = 0; i < instanceItemComponents.Count; ++i)
            {
                instanceItemComponents[i].data = data;
                instanceItemComponents[i].isEven = ((dataIndex + m_EvenOddOffset) & 1) == 0;
            }

            ListPool<IListItem>.Release( instanceItemComponents );
        }

        private static void SetItemName(RectTransform instance, int index)
        {
            instance.name = "Item: " + index;
        }

        #region Underscore Members

        /// <summary>
        /// Parents the instance under viewRect and gives it the same sibling index as its list
        /// slot.
        /// </summary>
        private bool InsertInstanceAt( int index, RectTransform itemInstance )
        {
            if( index < 0 || index > m_ItemInstances.Count )
            {
                return false;
            }

            try
            {
                m_ItemInstances.Insert( index, itemInstance );
            }
            catch( System.ArgumentOutOfRangeException e )
            {
                Debug.LogWarning( e.Message );
                return false;
            }

            itemInstance.SetParent( viewRect, false );
            itemInstance.SetSiblingIndex( index );
            return true;
        }

        /// <summary>
        /// Reuses the oldest pooled instance first and clones the template only when the pool is
        /// empty. Pooled instances stay active themselves and were hidden only by the inactive pool
        /// parent.
        /// </summary>
        private RectTransform GetOrInstantiateItem()
        {
            RectTransform instance = null;

            if( m_ItemInstanceAvailable.Count > 0 )
            {
                instance = m_ItemInstanceAvailable[0];
                m_ItemInstanceAvailable.RemoveAt( 0 );
            }
            else
            {
                instance = Instantiate( m_ItemTemplate );
                if( !instance.gameObject.activeSelf )
                {
                    instance.gameObject.SetActive( true );
                }
            }

            return instance;
        }

        /// <summary>
        /// Moving under the inactive pool hides the instance; its components keep their last bound
        /// data until the next bind.
        /// </summary>
        private void RemoveItemInstance( RectTransform itemInstance )
        {
            itemInstance.SetParent( poolRect, false );

            m_ItemInstances.Remove( itemInstance );
            m_ItemInstanceAvailable.Add( itemInstance );
        }

        /// <summary>
        /// Returns null for an out-of-range slot, so callers test empty windows and missing rows
        /// with one check.
        /// </summary>
        private RectTransform GetItemInstanceAt( int index )
        {
            if( index < 0 || index >= m_ItemInstances.Count )
            {
                return null;
            }

            return m_ItemInstances[index];
        }

        /// <summary>
        /// Window slot for a data index: data 12 with the window starting at 10 is slot 2.
        /// </summary>
        private float CalculateItemIndexForDataIndex( float givenDataIndex )
        {
            return givenDataIndex - dataIndex;
        }

        /// <summary>
        /// Inverse of CalculateItemIndexForDataIndex: slot 2 with the window starting at 10 is data
        /// 12.
        /// </summary>
        private float CalculateDataIndexForItemIndex( int itemInstanceIndex )
        {
            return dataIndex + itemInstanceIndex;
        }

        #endregion
  

        /********
         * Fields
         ********/

        
        [SerializeField]
        private UIListLayout m_Viewport;

        [SerializeField]
        private bool m_ScrollInteractable = true;
        [SerializeField]
        private float m_ScrollSensitivity = 1;
        [SerializeField]
        private bool m_Inertia = true;
        [SerializeField]
        private float m_DecelerationRate = 0.135f;
        /// <summary>
        /// Reuses ScrollRect's enum: Unrestricted ignores bounds, Elastic springs back in
        /// LateUpdate, and Clamped snaps the anchor to zero at a bound.
        /// </summary>
        [SerializeField]
        private ScrollRect.MovementType m_MovementType = ScrollRect.MovementType.Elastic;
        [SerializeField]
        private float m_Elasticity = 0.1f;
        [SerializeField]
        private float m_DefaultAutomaticScrollDamping = 5.0f;

        [SerializeField]
        private RectTransform m_ItemTemplate;
        /// <summary>
        /// Seconds after the latest drag event before Update may recycle rows.
        /// </summary>
        [SerializeField]
        private float m_TimeBeforeRemovingInstanceAfterDrag = 0.02f;

        private RectTransform m_ViewRect;

        private bool m_Dragging;
        private bool m_ReinitPointerStartLocalCursor;
        /// <summary>
        /// float.MinValue allows recycling immediately until the first drag.
        /// </summary>
        private float m_NextAuthorizedInstanceRemovalDate = float.MinValue;
        private Vector2 m_Velocity = Vector2.zero;
        private Vector2 m_PointerStartLocalCursor = Vector2.zero;
        private Vector2 m_ItemAnchorStartDrag = Vector2.zero;
        private Vector2 m_PrevItemAnchor = Vector2.zero;

        /// <summary>
        /// Added to each data index before the parity test in BindInstanceToData.
        /// </summary>
        private int m_EvenOddOffset = 0;
        private List<RectTransform> m_ItemInstances = new List<RectTransform>();
        /// <summary>
        /// Recycled instances, parented under poolRect and reused front first.
        /// </summary>
        private List<RectTransform> m_ItemInstanceAvailable = new List<RectTransform>();
        private List<object> m_Datas = new List<object>();
        /// <summary>
        /// Filled by TryRemoveAt and TryInsertAt, and drained in call order during the next Update.
        /// </summary>
        private List<int> m_DataIndexRemoved = new List<int>();
        private List<KeyValuePair<int, object>> m_DataInserted = new List<KeyValuePair<int, object>>();
        private RectTransform m_PoolRect;
        private float m_DataIndex;

        /// <summary>
        /// Kept so a new ScrollTo can stop the running animation.
        /// </summary>
        private IEnumerator m_ScrollToCoroutine;
    }
}
