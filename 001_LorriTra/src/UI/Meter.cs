/*
 * Shows an integer value as a row of copies of a template RectTransform, laid out inside the
 * padding at a fixed width-to-height ratio. Setting value clamps it at zero and passes the meter
 * to Scheduler.Schedule. The real work happens in PerformUpdate, which adopts stray children,
 * clones or destroys instances until their count equals the value, renames them and marks the
 * layout for rebuild. The layout system then calls SetLayoutHorizontal, which computes the shared
 * item size and the x positions, and afterwards SetLayoutVertical, which reuses that size for y.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using LorriTra._Scheduler;

namespace LorriTra.UI
{
    /// <summary>
    /// The meter refreshes its content only after an instance receives an update ping.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class Meter : UIBehaviour, IUpdatable, ILayoutGroup, IValueView<int> {
        /// <summary>
        /// Cloned once per unit of value; Awake deactivates it, so only its reactivated clones are
        /// visible.
        /// </summary>
        [SerializeField] private RectTransform m_ItemTemplate;
        [SerializeField] private RectOffset m_Padding;
        /// <summary>
        /// Width divided by height of one item; SetLayoutHorizontal derives one dimension from the
        /// other with it.
        /// </summary>
        [SerializeField] private float m_ItemRatio = 1f;
        [SerializeField] private float m_ItemSpacing;
        [SerializeField] private TextAlignment m_Alignment;
        /// <summary>
        /// Number of instances to show; both the setter and PerformUpdate keep it at zero or more.
        /// </summary>
        [SerializeField] private int m_Value;
        [SerializeField] private bool m_RefreshOnEnable;

        // The managed list of instances.
        private List<RectTransform> m_ItemInstances = new List<RectTransform>();

        // for the sake of optimization
        private RectTransform m_RectTransform;

        // Layout internals. -------------------
        private DrivenRectTransformTracker m_Tracker = new DrivenRectTransformTracker ();
        /// <summary>
        /// Written by SetLayoutHorizontal and read by SetLayoutVertical, which the layout system
        /// runs after it.
        /// </summary>
        private Vector2 m_ItemSize = Vector2.zero;
        // --------------------------------------

        protected Meter () {
            if (m_Padding == null) m_Padding = new RectOffset ();
        }

        /// <summary>
        /// Amount of instances to show.
        /// </summary>
        /// <returns>The value.</returns>
        public int value { 
            get { return m_Value; }
            set { 
                // Negative input becomes 0; the instances change only when the scheduled
                // PerformUpdate runs.
                m_Value = Mathf.Max (0, value); 
                Refresh ();
            }
        }

        private RectTransform rectTransform { 
            get { return this.m_RectTransform ?? (this.m_RectTransform = (RectTransform) base.transform); }
        }
        
        protected override void OnEnable () {
            if (m_RefreshOnEnable) {
                // Defers the refresh through the scheduler, the same way the value setter does.
                Scheduler.Schedule (this);
            }

            base.OnEnable ();
        }

        public override bool IsActive () {
            // The bool cast uses Unity's object test, so a missing or destroyed template makes the
            // meter inactive and PerformUpdate return early.
            return base.IsActive() && (bool) m_ItemTemplate;
        }

        // callback
        public void PerformUpdate () {
            if (!IsActive ()) return;
            
            // Clamp value to zero.
            m_Value = Mathf.Max (0, value);
            
            // Remove any null entry.
            m_ItemInstances.RemoveAll (t => t == null);

            // Check if the children fit what we know of it.
            if (rectTransform.childCount != m_ItemInstances.Count - 1) {

                // Make sure every child is in the serialized list.
                for (int i = 0; i < rectTransform.childCount; ++i) {
                    var child = rectTransform.GetChild (i) as RectTransform;
                    // Adopts RectTransform children created outside this component, skipping the
                    // template so it is never counted, laid out or destroyed.
                    if (child != null && child != m_ItemTemplate && !m_ItemInstances.Contains (child)) 
                        m_ItemInstances.Add (child);
                }
            }
            
            // Check if we need to add or remove children.
            for (int i = m_ItemInstances.Count - 1; i < value - 1; ++i)
            {
                // The loop bound is fixed when i starts at Count - 1, so value - Count clones are
                // added; e.g. 0 instances and value 3 runs i = -1, 0, 1 and adds three.
                var go = Object.Instantiate (m_ItemTemplate);
                // Passing false keeps the template's local position, rotation and scale under this
                // transform.
                go.SetParent (transform, false);
                // Clones copy the template's inactive state and must be switched on.
                if (!go.gameObject.activeSelf)
                    go.gameObject.SetActive (true);

                m_ItemInstances.Add (go);
            }
            // Removes Count - value entries, always from the front, so the oldest instances go
            // first; e.g. 5 instances and value 2 runs i = 4, 3, 2.
            for (int i = m_ItemInstances.Count - 1; i >= value; --i)
            {
                var instance = m_ItemInstances[0];
                m_ItemInstances.RemoveAt (0);
                // The entry leaves the list at once, so later counts stay correct even though
                // Unity destroys the object at the end of the frame.
                Destroy (instance.gameObject);
            }

            // Some rename. 
            for (int i = 0; i < m_ItemInstances.Count; i++)
            {
                // Names follow list order, so they are renumbered after every add or removal.
                m_ItemInstances[i].name = "Item: " + i;
            }

            // Layout refresh.
            m_Tracker.Clear ();
            // The tracker is emptied first so the coming SetLayout passes register the driven
            // properties of current instances only.
            LayoutRebuilder.MarkLayoutForRebuild (rectTransform);
        }
        
        public void SetLayoutHorizontal () {
            // Inner width and height after padding.
            float workspace = rectTransform.rect.width - m_Padding.left - m_Padding.right;
            float hspace = rectTransform.rect.height - m_Padding.top - m_Padding.bottom;

            // The item fills the inner height when the area is wider than tall, otherwise the
            // inner width; e.g. a 200 by 50 inner area with ratio 2 gives 100 by 50.
            if (workspace > hspace)
                m_ItemSize = new Vector2 (hspace * m_ItemRatio, hspace);
            else
                m_ItemSize = new Vector2 (workspace, workspace / m_ItemRatio);

            m_ItemInstances.RemoveAll (t => t == null);

            // Only Right measures from the right edge; Left and Center both measure from the left.
            RectTransform.Edge widthEdge = m_Alignment == TextAlignment.Right ? RectTransform.Edge.Right : RectTransform.Edge.Left;
            int margin = 0;
            switch (m_Alignment)
            {
                // Splits leftover width evenly; e.g. workspace 200 with three 50-wide items and
                // spacing 10 leaves 200 - 180 = 20, so margin is padding.left + 10, truncated to
                // an int.
                case TextAlignment.Center: margin = (int) (m_Padding.left + (workspace - (m_ItemInstances.Count * (m_ItemSize.x + m_ItemSpacing))) * .5f); break;
                case TextAlignment.Right: margin = m_Padding.right; break;
                // Default here is left.
                default: margin = m_Padding.left; break;
            }

            for (int i = 0; i < m_ItemInstances.Count; ++i) {
                m_ItemInstances [i].anchorMin = Vector2.up;
                m_ItemInstances [i].anchorMax = Vector2.up;
                // Item i sits i steps of width plus spacing from the chosen edge, so with right
                // alignment item 0 is the rightmost.
                m_ItemInstances [i].SetInsetAndSizeFromParentEdge (widthEdge, margin + i * (m_ItemSize.x + m_ItemSpacing), m_ItemSize.x);
                // Anchors and x become driven, so they are locked in the inspector until
                // PerformUpdate clears the tracker.
                m_Tracker.Add (this, m_ItemInstances [i], 
                              DrivenTransformProperties.Anchors | DrivenTransformProperties.AnchoredPositionX);
            }
        }

        public void SetLayoutVertical () {
            for (int i = 0; i < m_ItemInstances.Count; ++i) {
                // Every item shares one top inset and the height from the horizontal pass.
                m_ItemInstances [i].SetInsetAndSizeFromParentEdge (RectTransform.Edge.Top, m_Padding.top, m_ItemSize.y);
                m_Tracker.Add (this, m_ItemInstances [i], DrivenTransformProperties.AnchoredPositionY);
            }
        }

        protected override void Awake () {
            base.Awake ();
            // Hides the template itself so only its clones render.
            if (m_ItemTemplate && m_ItemTemplate.gameObject.activeSelf) 
                m_ItemTemplate.gameObject.SetActive (false);
        }

        void Refresh () {
            Scheduler.Schedule (this);
        }

        void Destroy (GameObject instance) {
            Object.Destroy (instance);
        }
    }
}
