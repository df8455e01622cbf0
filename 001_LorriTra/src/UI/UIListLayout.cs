/*
 * Lays out the active, non-ignored children of its RectTransform one after another in the
 * direction chosen by itemOrdering, while reporting zero min, preferred and flexible size to any
 * parent layout. CalculateLayoutInputHorizontal gathers the children and computes both axes of
 * every child's size at once, so the vertical input pass has nothing to do; SetLayoutHorizontal
 * and SetLayoutVertical then place the children one axis at a time. itemAnchor is a fractional
 * item index per axis: the items before it are pushed out ahead of the padded start, and the
 * conversion methods map between such indices and local offsets using the sizes from the last
 * pass. Property setters and Unity callbacks only mark the layout for rebuild.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using LorriTra.Internal;

namespace LorriTra.UI
{
	/// <summary>
	/// Due to the way the Unity Scroll & Snap works, the content must have its rectTransform's anchor at the very top-left.
	/// For the best results, the possible values are 0 or 1, 
	/// 	Any value in the decimal range can be used, but will yield unpredictable results when used with the Scroll & Snap
	/// </summary>
    [ExecuteInEditMode]
    [RequireComponent(typeof(RectTransform))]
    public class UIListLayout : UIBehaviour, ILayoutElement, ILayoutGroup {
        /// <summary>
        /// Only left and top are added to child positions in SetChildrenAlong, while the horizontal
        /// and vertical totals shrink the inner size used for sizing.
        /// </summary>
        [Tooltip ("Padding between the viewport and its content")]
        [SerializeField]
        private RectOffset m_Padding;
        /// <summary>
        /// The padding between the layout bounds and the children.
        /// Initialize if null.
        /// </summary>
        public RectOffset padding {
            get { return this.m_Padding; }
            set { this.m_Padding = value; this.SetDirty(); }
        }

        // Because i want to see this in the inspector.
        [Tooltip ("Space between item instances")]
        [SerializeField]
        private Vector2 m_Space = Vector2.zero;
        
        /// <summary>
        /// Per-axis fractional item index aligned with the padded start; 0 puts the first item
        /// there, 1.5 the point halfway through the second item's slot including its spacing.
        /// </summary>
        [SerializeField]
        private Vector2 m_ItemAnchor = Vector2.zero;
        /// <summary>
        /// The anchor for the item's position since they are could be layed out horizontally or vertically.
        /// </summary>
        public Vector2 itemAnchor {
            get { return this.m_ItemAnchor; }
            set { this.m_ItemAnchor = value; this.SetDirty(); }
        }
        
        /// <summary>
        /// Scrollbar.Direction has four values and DirectionSetup.Values has an entry for each, so
        /// lookups by this field find an entry.
        /// </summary>
        [Tooltip ("Ordering of the items")]
        [SerializeField]
        private Scrollbar.Direction m_ItemOrdering = Scrollbar.Direction.TopToBottom;
        /// <summary>
        /// The positionning of the child item instances in the layout.
        /// </summary>
        public Scrollbar.Direction itemOrdering {
            get { return this.m_ItemOrdering; }
            set { this.m_ItemOrdering = value; this.SetDirty (); }
        }
        
        /// <summary>
        /// When set, CalculateChildSize raises the width's flexible value to at least 1, so a
        /// cross-axis child takes the inner width and an ordering-axis child at least the whole
        /// inner width; the next field does the same for height.
        /// </summary>
        [Tooltip ("Expand the width of a child to the width of the viewport")]
        [SerializeField]
        private bool m_ChildForceExpandWidth;
        
        [Tooltip ("Expand the hight of a child to the hight of the viewport")]
        [SerializeField]
        private bool m_ChildForceExpandHeight;

        // Private fields.
        [System.NonSerialized]
        private RectTransform m_Rect;
        /// <summary>
        /// Emptied in every CalculateEligibleChildren and in OnDisable, then refilled by
        /// SetChildAlongAxis.
        /// </summary>
        private DrivenRectTransformTracker m_Tracker = new DrivenRectTransformTracker ();
        /// <summary>
        /// Parallel lists: entry i of m_ChildrenSizes is the size of child i, and both are rebuilt
        /// in the horizontal input pass.
        /// </summary>
        private List<RectTransform> m_RectChildren = new List<RectTransform> ();
        private List<Vector2> m_ChildrenSizes = new List<Vector2> ();
        /// <summary>
        /// Start offset per axis computed from itemAnchor in the last SetChildrenAlong.
        /// </summary>
        private Vector2 m_ItemAnchorOffset = Vector2.zero;
        
        /// <summary>
        /// Per-ordering data: edges[0] is the edge x positions are measured from, edges[1] the edge
        /// for y, and uiReferential holds the sign applied to screen offsets per axis.
        /// </summary>
        internal struct DirectionSetup
        {
            /// <summary>
            /// With Top = 0, Right = 1, Bottom = 2 and Left = 3, isVertical tests the lowest bit,
            /// so Top and Bottom count as vertical and Right and Left as horizontal.
            /// </summary>
            public enum OrderingAxis { Top, Right, Bottom, Left}
            public RectTransform.Edge[] edges;
            public Vector2 uiReferential;
            public OrderingAxis orderingAxis;
            
            /// <summary>
            /// Returns whether or not the layout is planar.
            /// </summary>
            public bool isVertical { get { return (orderingAxis & OrderingAxis.Right) == 0; } }

            /// <summary>
            /// BottomToTop measures y from the bottom edge and RightToLeft measures x from the
            /// right; LeftToRight and TopToBottom share the left and top edges and differ in
            /// ordering axis and uiReferential.
            /// </summary>
            public static readonly Dictionary<Scrollbar.Direction, DirectionSetup> Values = new Dictionary<Scrollbar.Direction, DirectionSetup> () {
                {Scrollbar.Direction.BottomToTop,   new DirectionSetup () {
                                                        edges = new RectTransform.Edge[] {RectTransform.Edge.Left, RectTransform.Edge.Bottom}, 
                                                        uiReferential = new Vector2(1, -1), 
                                                        orderingAxis = OrderingAxis.Bottom,
                                                    } 
                },
                {Scrollbar.Direction.TopToBottom,   new DirectionSetup () { 
                                                        edges = new RectTransform.Edge[] { RectTransform.Edge.Left, RectTransform.Edge.Top},
                                                        uiReferential = new Vector2(1, 1), 
                                                        orderingAxis = OrderingAxis.Top
                                                    } 
                },
                { Scrollbar.Direction.LeftToRight,  new DirectionSetup () { 
                                                        edges = new RectTransform.Edge[] { RectTransform.Edge.Left, RectTransform.Edge.Top},
                                                        uiReferential = new Vector2(-1, 1), 
                                                        orderingAxis = OrderingAxis.Left
                                                    } 
                },
                {Scrollbar.Direction.RightToLeft,   new DirectionSetup () { 
                                                        edges = new RectTransform.Edge[] { RectTransform.Edge.Right, RectTransform.Edge.Top},
                                                        uiReferential = new Vector2(1, 1), 
                                                        orderingAxis = OrderingAxis.Right
                                                    } 
                },
            };
        }
        
        protected UIListLayout ()
        {
            // Make sure to have a padding.
            if (this.m_Padding == null)
                this.m_Padding = new RectOffset ();
        }

        /// <summary>
        /// Returns a layout offset for an absolute anchor position.
        /// </summary>
        /// <returns>The item offset ImpliedItemAnchorOffset.</returns>
        /// <param name="localOffset">The implied absolute content local offset.</param>
        public Vector2 CalculateItemAnchorOffsetFromScreenOffset (Vector2 localOffset, Vector2 itemAnchorReference) {
            // Converts each axis on its own against the sizes from the last layout pass; with no
            // children, every axis comes back as 0.
            Vector2 offset = Vector2.zero;
            for (int i = 0; i < 2; ++i) {
                float localAxisOffset = localOffset[i];
                offset[i] = CalculateItemAnchorFromScreenOffset (i, localAxisOffset, itemAnchorReference[i]);
            }
            return offset;
        }

        protected RectTransform rectTransform {
            get {
                if (this.m_Rect == null)
                    this.m_Rect = GetComponent<RectTransform>();
                return this.m_Rect;
            }
        }

        // Check if this layout is the first ILayoutGroup in its parent hierarchy
        bool isRootLayoutGroup 
        {
            get 
            {
                // A parent carrying any ILayoutGroup makes this false, and
                // OnRectTransformDimensionsChange then skips marking dirty.
                Transform parent = base.transform.parent;
                
                if (parent == null)
                    return true;
                
                return parent.GetComponent (typeof (ILayoutGroup)) == null;
            }
        }

        #region Layout Interfaces Impl

        /// <summary>
        /// Every ILayoutElement value here is zero, so a LayoutUtility query on this object gets no
        /// size from this component, whatever its children need.
        /// </summary>
        public float flexibleHeight
        {
            get {
                return 0f;
            }
        }

        public float flexibleWidth
        {
            get {
                return 0f;
            }
        }

        public int layoutPriority
        {
            get {
                return 0;
            }
        }

        public float minHeight
        {
            get {
                return 0f;
            }
        }

        public float minWidth
        {
            get {
                return 0f;
            }
        }

        public float preferredHeight
        {
            get {
                return 0f;
            }
        }

        public float preferredWidth
        {
            get {
                return 0f;
            }
        }
        #endregion


        public void CalculateLayoutInputHorizontal () {
            // Find eligible children
            CalculateEligibleChildren ();

            // selfSize includes the padding; innerSize is what is left after subtracting both
            // padding totals.
            Vector2 selfSize = rectTransform.rect.size;
            Vector2 innerSize = selfSize - new Vector2 (m_Padding.horizontal, m_Padding.vertical);
            // For a vertical ordering x is the cross axis, so width uses the clamp rule and height
            // the max rule; horizontal orderings swap them.
            bool alongOtherAxis = DirectionSetup.Values[this.m_ItemOrdering].isVertical;

            // Resize the children's size list
            m_ChildrenSizes.Resize (m_RectChildren.Count);

            // Register each child's size
            for (int i = 0; i < m_RectChildren.Count; i++) {
                Vector2 childSize = new Vector2 (
                    CalculateChildSize (0, selfSize.x, innerSize.x, alongOtherAxis, m_RectChildren[i]),
                    CalculateChildSize (1, selfSize.y, innerSize.y, !alongOtherAxis, m_RectChildren[i])
                );
                m_ChildrenSizes[i] = childSize;
            }
        }

        /// <summary>
        /// Both axes were measured in the horizontal input pass, which the layout system runs
        /// first.
        /// </summary>
        public void CalculateLayoutInputVertical () { }

        /// <summary>
        /// Set the layout of every children horizontally according to the ordering method.
        /// </summary>
        public void SetLayoutHorizontal () { SetChildrenAlong (0, DirectionSetup.Values[this.m_ItemOrdering].isVertical); }

        /// <summary>
        /// Set the layout of every children vertically according to the ordering method.
        /// </summary>
        public void SetLayoutVertical () { SetChildrenAlong (1, DirectionSetup.Values[this.m_ItemOrdering].isVertical); }

        // Called when the layout is toggled in or out.
        protected override void OnEnable () {
            base.OnEnable ();
            SetDirty ();
        }

        protected override void OnDisable () {
            // Clearing releases the driven anchors, positions and sizes so children can be edited
            // while this is off; the rebuild lets the surrounding layout react.
            m_Tracker.Clear ();
            LayoutRebuilder.MarkLayoutForRebuild (rectTransform);
            base.OnDisable ();
        }

        // Called when something has changed (like UI)
        protected override void OnDidApplyAnimationProperties () { SetDirty (); }
        protected override void OnRectTransformDimensionsChange () {
            base.OnRectTransformDimensionsChange ();
            if (isRootLayoutGroup) SetDirty ();
        }

        /// <summary>
        /// Unity sends this when children are added, removed or reordered.
        /// </summary>
        protected virtual void OnTransformChildrenChanged () {
            SetDirty ();
        }

        protected void SetChildAlongAxis (RectTransform rect, int axis, float pos, float size) {
            if (rect == null) return;

            // Drive the child's anchors, position and size.
            m_Tracker.Add (this, rect, DrivenTransformProperties.Anchors |
            DrivenTransformProperties.AnchoredPosition | DrivenTransformProperties.SizeDelta);

            // The edge depends on axis and ordering, so pos is an inset from the left, right, top
            // or bottom.
            RectTransform.Edge edge = DirectionSetup.Values[this.m_ItemOrdering].edges[axis];
            rect.SetInsetAndSizeFromParentEdge (edge, pos, size);
        }

        // Mark layout as dirty and rebuild
        protected void SetDirty () {
            // Inactive layouts skip marking, so changes made while disabled wait for OnEnable.
            if (!IsActive ()) return;
            LayoutRebuilder.MarkLayoutForRebuild (rectTransform);
        }
        
        // Conversion methods.
        float CalculateItemAnchorFromScreenOffset (int axis, float screenOffset, float itemAnchorReference) {
            // Trace: sizes [40, 60, 50] with space 10 and reference 1.5 give currentOffset -85; a
            // screen offset of -35 with multiplier 1 yields -35 + 85 = 50, which maps back to
            // anchor 1.0, and a zero offset returns the reference itself.
            float currentOffset = CalculateItemAnchorToScreenOffset (axis, itemAnchorReference);
            float referentielMultiplier;
            DirectionSetup directionSetup = DirectionSetup.Values[this.m_ItemOrdering];
            // A -1 entry flips the screen offset's sign on that axis, which happens for x in
            // LeftToRight and for y in BottomToTop.
            referentielMultiplier = directionSetup.uiReferential[axis];
            float contentLocalOffset = referentielMultiplier * screenOffset - currentOffset;
            return CalculateScreenOffsetToItemAnchor (axis, contentLocalOffset);
        }

        private void SetChildrenAlong (int axis, bool isVertical) {
            if (this.m_RectChildren.Count > 0)
            {
                // For a vertical ordering, axis 0 gives true (cross axis, no advance) and axis 1
                // gives false; horizontal orderings invert both.
                bool alongOtherAxis = isVertical ^ (axis == 1);
                float axisAnchor = this.m_ItemAnchor[axis];
                float currentOffset = CalculateItemAnchorToScreenOffset (axis, axisAnchor);
                this.m_ItemAnchorOffset[axis] = currentOffset;
                
                // Children start at the itemAnchor offset, usually zero or negative, plus the left
                // or top padding.
                float pos = this.m_ItemAnchorOffset[axis] + (axis == 0 ? this.m_Padding.left : this.m_Padding.top);
                
                for (int i = 0; i < m_RectChildren.Count; i++)
                {
                    RectTransform child = m_RectChildren[i];
                    // On the cross axis every child gets the same pos.
                    float childSize = m_ChildrenSizes[i][axis];
                    SetChildAlongAxis (child, axis, pos, childSize);
                    
                    // Items only advance along the ordering axis.
                    if (!alongOtherAxis)
                        pos += childSize + this.m_Space[axis];
                }
            }
        }
        
        /// <summary>
        /// Returns the absolute offset of the anchor by axis.
        /// </summary>
        /// <param name="axisAnchor">The normalized absolute anchor.</param>
        private float CalculateItemAnchorToScreenOffset (int axis, float axisAnchor) {
            // Nothing has been measured yet, so the anchor maps to no shift.
            if (m_ChildrenSizes.Count == 0)
                return 0;
                
            float offset = 0;
            
            // Trace with sizes [40, 60, 50], space 10, anchor 1.5: the loop runs for i = 0 only
            // and subtracts 50, then half of 60 + 10 is subtracted, giving -85.
            if (axisAnchor >= 0) {
                for (int i = 0; i <= axisAnchor - 1; ++i)
                {
                    int itemIndex = (i < m_ChildrenSizes.Count ? i : m_ChildrenSizes.Count - 1);
                    offset -= m_ChildrenSizes [itemIndex][axis] + this.m_Space[axis];
                }
                // Anchors at or past the last index reuse the last item's size, extrapolating
                // beyond the list.
                int lastIndex = axisAnchor < m_ChildrenSizes.Count ? Mathf.FloorToInt (axisAnchor) : m_ChildrenSizes.Count - 1;
                offset -= (m_ChildrenSizes [lastIndex][axis] + this.m_Space[axis]) * (axisAnchor - Mathf.Floor (axisAnchor));
            }
            else
            {
                // Negative anchors extrapolate from the first item; e.g. anchor -0.5 with first
                // size 40 and space 10 gives +25, moving items away from the start.
                offset -= (m_ChildrenSizes [0][axis] + this.m_Space[axis]) * axisAnchor;
            }
            
            return offset;
        }
        
        private float CalculateScreenOffsetToItemAnchor (int axis, float offset) {
            float anchor = 0;
            
            // Offsets before the first item map to negative anchors in units of the first item's
            // slot.
            if (offset < 0) {
                // extrapolate before the first element
                if (m_ChildrenSizes.Count > 0)
                    anchor = offset / (m_ChildrenSizes [0][axis] + this.m_Space[axis]);
            }
            else
            {
                float positionOffset = 0f;
                // Trace with sizes [40, 60, 50] and space 10: offset 85 passes slot 0 (0 to 50)
                // and lands in slot 1 (50 to 120), giving 1 + 35 / 70 = 1.5; offsets past 180 stop
                // at 2 with no fraction.
                for (int i = 0; i < m_ChildrenSizes.Count; ++i) {
                    anchor = i;
                    float itemSize = m_ChildrenSizes [i][axis] + this.m_Space[axis];
                    float nextItemOffset = positionOffset + itemSize;
                    if (offset < nextItemOffset) {
                        // A zero-size slot keeps the whole index and avoids dividing by zero.
                        if (itemSize != 0) {
                            anchor = i + (offset - positionOffset) / itemSize;
                        }
                        break;
                    }
                    positionOffset += itemSize;
                }
            }
            
            return anchor;
        }
        
        private float CalculateChildSize (int axis, float size, float innerSize, bool alongOtherAxis, RectTransform child) {
            // These values come from the child's own layout elements through LayoutUtility.
            float min = LayoutUtility.GetMinSize (child, axis);
            float preferred = LayoutUtility.GetPreferredSize (child, axis);
            float flexible = LayoutUtility.GetFlexibleSize (child, axis);

            // Check if this axis has to force expand.
            if (axis == 0 ? m_ChildForceExpandWidth : m_ChildForceExpandHeight)
                flexible = Mathf.Max (flexible, 1);

            // Cross axis: inner size clamped between min and preferred, or the full self size when
            // flexible; e.g. inner 300, min 50, preferred 100 gives 100, or 300 when forced to
            // expand. Ordering axis: the largest of min, preferred and flexible times inner size.
            float childSize = alongOtherAxis ? Mathf.Clamp (innerSize, min, flexible > 0 ? size : preferred) : Mathf.Max (min, preferred, flexible * innerSize);

            return childSize;
        }

        private void CalculateEligibleChildren () {
            m_RectChildren.Clear ();
            // One pooled list is refilled for every child and handed back to the pool at the end.
            var toIgnoreList = ListPool<Component>.Get ();
            for (int i = 0; i < rectTransform.childCount; i++) {
                var child = rectTransform.GetChild (i) as RectTransform;

                // Check if the child is null or deactivated.
                if (child == null || !child.gameObject.activeInHierarchy) continue;

                child.GetComponents (typeof (ILayoutIgnorer), toIgnoreList);

                if (toIgnoreList.Count == 0) {
                    m_RectChildren.Add (child);
                    continue;
                }

                // A child is dropped only when every ILayoutIgnorer on it sets ignoreLayout; one
                // that does not is enough to keep it.
                for (int j = 0; j < toIgnoreList.Count; ++j) {
                    var ignorer = (ILayoutIgnorer) toIgnoreList[j];
                    if (!ignorer.ignoreLayout) {
                        m_RectChildren.Add (child);
                        break;
                    }
                }
            }
            ListPool<Component>.Release (toIgnoreList);
            // Clearing here means SetChildAlongAxis re-registers only the current children, so
            // children that left the layout stop being driven.
            m_Tracker.Clear ();
        }
    }
}
