using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// Items placed on a geo map at their city. The map holds one anchor per city, a child of the
    /// anchors parent named after the city id. Each item sits in a quadrant around its anchor,
    /// the first one where it overlaps no item already placed.
    /// </summary>
    public class GeoMapList : UIBehaviour
    {
        /// <summary>
        /// Direction of each quadrant from the anchor: up-right, up-left, down-left, down-right.
        /// </summary>
        private static readonly Vector2[] QUADRANTS = { new Vector2(1, 1), new Vector2(-1, 1), new Vector2(-1, -1), new Vector2(1, -1) };

        [SerializeField]
        private RectTransform m_AnchorsParent = null;

        [SerializeField]
        private RectTransform m_Content = null;

        [SerializeField]
        private RectTransform m_Template = null;

        /// <summary>
        /// The visible part of the map; items outside it are kept on its edge.
        /// </summary>
        [SerializeField]
        private RectTransform m_Viewport = null;

        private List<Transform> m_Instances = new List<Transform>();
        private List<RectTransform> m_InstanceAnchors = new List<RectTransform>();
        private Action<Transform> m_OnInstanceAdded;

        public IEnumerable<Transform> instances
        {
            get { return m_Instances; }
        }

        public void AddAddedInstanceHandler(Action<Transform> handler)
        {
            m_OnInstanceAdded += handler;
        }

        public void RemoveAddedInstanceHandler(Action<Transform> handler)
        {
            m_OnInstanceAdded -= handler;
        }

        /// <summary>
        /// Adds an item for data at the city's anchor. A city with no anchor on the map gets no
        /// item.
        /// </summary>
        public void AddData(string cityId, object data)
        {
            RectTransform anchor = m_AnchorsParent.Find(cityId) as RectTransform;
            if (anchor == null)
            {
                Debug.LogWarning("GeoMapList> no anchor for city " + cityId, this);
                return;
            }

            RectTransform instance = Instantiate(m_Template);
            instance.SetParent(m_Content, false);
            instance.gameObject.SetActive(true);
            instance.position = anchor.position;

            List<IListItem> items = new List<IListItem>();
            instance.GetComponents(items);
            for (int i = 0; i < items.Count; i++)
            {
                items[i].data = data;
            }

            m_Instances.Add(instance);
            m_InstanceAnchors.Add(anchor);

            if (m_OnInstanceAdded != null)
            {
                m_OnInstanceAdded(instance);
            }
        }

        public void ClearData()
        {
            for (int i = 0; i < m_Instances.Count; i++)
            {
                Destroy(m_Instances[i].gameObject);
            }
            m_Instances.Clear();
            m_InstanceAnchors.Clear();
        }

        /// <summary>
        /// Places the items in order. An item whose GeoMapPreventOverlapLayoutProperties fixes a
        /// quadrant takes it; the others take the first quadrant free of the items placed before,
        /// or the last one when none is.
        /// </summary>
        public void CalculateLayout()
        {
            List<Rect> placed = new List<Rect>();
            for (int i = 0; i < m_Instances.Count; i++)
            {
                RectTransform instance = (RectTransform)m_Instances[i];
                Vector2 anchorPosition = m_Content.InverseTransformPoint(m_InstanceAnchors[i].position);
                GeoMapPreventOverlapLayoutProperties properties = instance.GetComponent<GeoMapPreventOverlapLayoutProperties>();

                int quadrant = 0;
                if (properties && properties.overrideQuadrant)
                {
                    quadrant = properties.overridenQuadrant;
                }
                else
                {
                    while (quadrant < QUADRANTS.Length - 1 && Overlaps(GetRect(instance, anchorPosition, quadrant), placed))
                    {
                        quadrant++;
                    }
                }

                Rect rect = GetRect(instance, anchorPosition, quadrant);
                instance.localPosition = rect.center;
                placed.Add(rect);
            }
        }

        /// <summary>
        /// Moves the items that lie outside the visible map onto its nearest edge, so every
        /// tournament of the week can be reached.
        /// </summary>
        public void SetOffscreenIcons()
        {
            if (m_Viewport == null)
            {
                return;
            }

            Rect visible = m_Viewport.rect;
            for (int i = 0; i < m_Instances.Count; i++)
            {
                Vector2 position = m_Viewport.InverseTransformPoint(m_Instances[i].position);
                Vector2 clamped = new Vector2(Mathf.Clamp(position.x, visible.xMin, visible.xMax), Mathf.Clamp(position.y, visible.yMin, visible.yMax));
                if (clamped != position)
                {
                    m_Instances[i].position = m_Viewport.TransformPoint(clamped);
                }
            }
        }

        /// <summary>
        /// The item's rect, in the content's space, when its corner touches the anchor on the
        /// quadrant's side.
        /// </summary>
        private static Rect GetRect(RectTransform instance, Vector2 anchorPosition, int quadrant)
        {
            Vector2 size = instance.rect.size;
            Vector2 center = anchorPosition + Vector2.Scale(QUADRANTS[quadrant], size / 2f);
            return new Rect(center - size / 2f, size);
        }

        private static bool Overlaps(Rect rect, List<Rect> placed)
        {
            for (int i = 0; i < placed.Count; i++)
            {
                if (rect.Overlaps(placed[i]))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
