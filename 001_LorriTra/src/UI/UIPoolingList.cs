/*
 * Displays a long data list by recycling a fixed pool of row objects inside a content
 * RectTransform, with optional header objects above the rows. Initialize finds an
 * IDataListProvider on the same GameObject, stacks the headers and fills the pool with rows placed
 * from an offset. The provider's UpdateItem binds each row to a data index. Drag events move every
 * row and header through MoveContent, which clamps the motion at the list ends and scales it by
 * the canvas factor. RearrangeItems then moves rows that leave the view to the other end with new
 * data indexes, and LateUpdate applies elastic return and inertia until the list settles. Drags
 * along an axis this list does not scroll are forwarded to parent handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;

namespace LorriTra.UI
{
    public class UIPoolingList : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
    {
        /// <summary>
        /// Found lazily on this GameObject by Initialize; without one, Initialize does nothing.
        /// </summary>
        private IDataListProvider m_DataProvider;
        /// <summary>
        /// True once headers and the pool exist; later Initialize calls only reposition and rebind
        /// them.
        /// </summary>
        private bool itemInitialized = false;

        [Header("Item")]
        [SerializeField] GameObject m_ItemTemplate;
        /// <summary>
        /// Invoked after this list's own begin, end and drag handling, whether or not the drag was
        /// forwarded to parents.
        /// </summary>
        public System.Action<PointerEventData> m_ToDoAfterOnBeginDrag;
        public System.Action<PointerEventData> m_ToDoAfterOnEndDrag;
        public System.Action<PointerEventData> m_ToDoAfterOnDrag;

        /// <summary>
        /// Entries with no parent are cloned into content on first initialization and replaced in
        /// this list by the clones; the summed height of all headers pushes the rows down.
        /// </summary>
        [SerializeField] List<GameObject> m_HeaderItems = new List<GameObject>();
        Vector2 m_HeaderSize = Vector2.zero;

        [Header("View & Item Settings")]
        [SerializeField] RectTransform m_Content;
        /// <summary>
        /// Extra rows kept beyond the top and bottom of the view so a row can be recycled before a
        /// gap shows.
        /// </summary>
        [SerializeField] int m_ItemCountAbove = 2;
        [SerializeField] int m_ItemCountBelow = 2;
        [SerializeField] float m_ItemHeight = 128;
        [SerializeField] float m_ItemSpace = 5.0f;
        /// <summary>
        /// Number of whole rows that fit the view height, set by InitializeItems.
        /// </summary>
        int m_ItemCountVisible;

        [Header("Scroll Parameters")]
        [SerializeField] bool m_ScrollVertical = true;
        /// <summary>
        /// Not set to true anywhere here, so horizontal movement is dropped and horizontally
        /// dominant drags go to parents.
        /// </summary>
        bool m_ScrollHorizontal = false;
        [SerializeField] ScrollRect.MovementType m_MovementType = ScrollRect.MovementType.Elastic;
        [SerializeField] float m_Elasticity = 0.1f;
        [SerializeField] bool m_Inertia = true;
        [SerializeField] float m_DecelerationRate = 0.135f;
        [SerializeField] float m_InertiaThreshold = 0.1f;
        /// <summary>
        /// Units per second, estimated while dragging and then decayed or smoothed in LateUpdate.
        /// </summary>
        Vector2 m_Velocity = Vector2.zero;
        /// <summary>
        /// Sum of the movements applied during the current drag; EndDrag resets it to zero.
        /// </summary>
        Vector2 m_CurrentOffset = Vector2.zero;
        Vector2 m_PrevContentOffset = Vector2.zero;
        Vector2 m_DragCurrentPoint = Vector2.zero;
        /// <summary>
        /// Cleared by LateUpdate once the list rests inside its bounds; set again by BeginDrag.
        /// </summary>
        bool m_NeedRefresh = true;


        /// <summary>
        /// Pool of rows, reordered by RearrangeItems so that rows stay in top-to-bottom order as
        /// they are recycled.
        /// </summary>
        List<GameObject> m_ItemInstances = new List<GameObject>();
        /// <summary>
        /// Data index bound to pool slot 0. It is the first visible index minus m_ItemCountAbove,
        /// so it is negative near the top; m_LastItemDataIndex is the index bound to the last slot.
        /// </summary>
        int m_FirstItemDataIndex;
        int m_LastItemDataIndex;

        public GameObject itemTemplate => m_ItemTemplate;
        public RectTransform content => m_Content.transform as RectTransform;
        public Rect viewRect => m_Content.rect;
        public int itemCountAbove => m_ItemCountAbove;
        public int itemCountBelow => m_ItemCountBelow;
        public int itemCountVisible => m_ItemCountVisible;
        public float itemHeight => m_ItemHeight;
        public float itemSpace => m_ItemSpace;
        internal List<GameObject> itemInstances => m_ItemInstances;

        bool m_Dragging = false;
        bool m_IsCurrentDragRoutedToParent;

        [SerializeField]
        private bool m_ShouldInitializeOnEnable = true;
        /// <summary>
        /// Holds -1 until a canvas scale factor is found; while no canvas is found it stays -1 and
        /// is looked up again on each move.
        /// </summary>
        private float m_ThisScrollFactor = -1;

        /// <summary>
        /// The first call after construction or a clear builds the headers and the pool. Later
        /// calls reposition the headers at offset and rebind rows from offsetIndex. With no
        /// IDataListProvider on this GameObject, it returns and does nothing.
        /// </summary>
        public void Initialize(Vector2 offset, int offsetIndex)
        {
            if (m_DataProvider == null)
            {
                m_DataProvider = GetComponent<IDataListProvider>();
                if (m_DataProvider == null)
                {
                    return;
                }
            }

            if (!itemInitialized)
            {
                InitializeHeader();
                InitializeItems(offset, offsetIndex);
                itemInitialized = true;
            }
            else
            {
                ResetContent(offset, offsetIndex);
            }
        }

        /// <summary>
        /// Starts from the top with no offset when m_ShouldInitializeOnEnable is set; otherwise a
        /// caller must call Initialize.
        /// </summary>
        protected void OnEnable()
        {
            if (m_ShouldInitializeOnEnable)
                Initialize(Vector2.zero, 0);
        }

        /// <summary>
        /// itemInitialized is cleared only together with the content, so a kept pool is reused by
        /// the next Initialize.
        /// </summary>
        protected void OnDisable()
        {
            if (m_ShouldInitializeOnEnable)
            {
                ClearContent();
                itemInitialized = false;
            }
        }

        /// <summary>
        /// Destroys every row and non-header child, then rebuilds the pool, so rows are created
        /// afresh rather than rebound.
        /// </summary>
        public void HardResetContent(Vector2 offset, int offsetIndex)
        {
            ClearContent();
            itemInitialized = false;
            Initialize(offset, offsetIndex);
        }

        /// <summary>
        /// Headers are placed first because SetHeaderItemPosition recomputes m_HeaderSize, which
        /// SetItemsFromTop subtracts from every row position.
        /// </summary>
        private void ResetContent(Vector2 offset, int offsetIndex = 0)
        {
            SetHeaderItemPosition(offset);
            ToggleHeader();
            SetItemsFromTop(offset, offsetIndex);
        }

        /// <summary>
        /// Destroys pool rows first, then any other content child that is not a header, so headers
        /// survive for reuse; the pool list is emptied at the end.
        /// </summary>
        private void ClearContent()
        {
            for (int i = m_ItemInstances.Count - 1; i >= 0; --i)
            {
                Destroy(m_ItemInstances[i]);
            }
            for (int i = m_Content.transform.childCount - 1; i >= 0; --i)
            {
                GameObject go = m_Content.transform.GetChild(i).gameObject;
                if (!m_HeaderItems.Contains(go))
                {
                    Destroy(go);
                }
            }
            m_ItemInstances.Clear();
        }

        /// <summary>
        /// Rebinds rows in place from the first visible index. Example: slot 0 bound to 8 with two
        /// rows above gives 10, which SetItemsFromTop maps back to slot 0 as 10 - 2 = 8.
        /// </summary>
        public void RefreshItems()
        {
            SetItemsFromTop(m_CurrentOffset, m_FirstItemDataIndex + itemCountAbove);
        }

        private void InitializeHeader()
        {
            if (m_HeaderItems.Count <= 0) { return; }


            // A header already among its parent's children is moved under content; any other entry
            // is cloned into content and replaced here, so a later call reparents the clones.
            for (int i = 0; i < m_HeaderItems.Count; ++i)
            {
                if (isGameObjectInstantiated(m_HeaderItems[i]))
                {
                    m_HeaderItems[i].transform.SetParent(content);
                }
                else
                {
                    m_HeaderItems[i] = Instantiate(m_HeaderItems[i], content);
                }
            }
            SetHeaderItemPosition(Vector2.zero);
            ToggleHeader();
        }

        /// <summary>
        /// True only when the object has a parent whose children include it; a null object or one
        /// with no parent counts as not instantiated.
        /// </summary>
        private bool isGameObjectInstantiated(GameObject child)
        {
            if (child == null || child.transform == null || child.transform.parent == null) { return false; }

            // Iterate child objects of your current parent.
            Transform parent = child.transform.parent;
            for (int i = 0; i < parent.childCount; i++)
            {
                if (parent.GetChild(i).Equals(child.transform))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Stacks headers downward from startPoint, each centered horizontally with its top at the
        /// running total height, and leaves that total in m_HeaderSize. Example: headers 40 and 60
        /// high from zero get y -20 and -70, and m_HeaderSize.y ends at 100.
        /// </summary>
        private void SetHeaderItemPosition(Vector2 startPoint)
        {
            m_HeaderSize = Vector2.zero;
            for (int i = 0; i < m_HeaderItems.Count; ++i)
            {
                var header = m_HeaderItems[i];
                var myRect = header.transform as RectTransform;
                header.transform.localPosition =
                    startPoint +
                    new Vector2(viewRect.width / 2.0f, -((myRect.rect.height) / 2)) -
                    m_HeaderSize;
                m_HeaderSize += new Vector2(0, myRect.rect.height);
            }
        }

        /// <summary>
        /// Calls SetActive only on headers whose state differs from enable.
        /// </summary>
        private void ToggleHeader(bool enable = true)
        {
            for (int i = 0; i < m_HeaderItems.Count; ++i)
            {
                if (m_HeaderItems[i].activeSelf != enable)
                {
                    m_HeaderItems[i].SetActive(enable);
                }
            }
        }

        /// <summary>
        /// With every row inactive, the first-active and last-active searches return -1, so
        /// BoundVector and CalculateOffset yield zero until rows are shown again.
        /// </summary>
        public void DisableAllInstances()
        {
            ToggleHeader(false);
            for (int i = 0; i < itemInstances.Count; ++i)
            {
                itemInstances[i].SetActive(false);
            }
        }

        /// <summary>
        /// Creates one row per slot from -itemCountAbove to m_ItemCountVisible + itemCountBelow -
        /// 1. Example: view height 600 and row height 128 give 4 visible rows, so there are 2 + 4 +
        /// 2 = 8 rows. Slot 0 is bound to firstItemIndex - 2 and the last slot to firstItemIndex +
        /// 5.
        /// </summary>
        public void InitializeItems(Vector2 offsetPosition, int firstItemIndex = 0)
        {
            Rect viewRect = m_Content.rect;
            m_ItemCountVisible = Mathf.FloorToInt(viewRect.height / m_ItemHeight);
            m_ItemInstances = new List<GameObject>();
            // The upper bound leaves a full view of rows before the end: 20 entries and 4 visible
            // rows allow a first index of at most 15.
            firstItemIndex = Mathf.Clamp(firstItemIndex, 0, (m_DataProvider.GetDataCount() - 1) - m_ItemCountVisible);

            float itemFullHeight = m_ItemSpace + m_ItemHeight;

            GameObject item = null;
            for (int i = -itemCountAbove; i < m_ItemCountVisible + itemCountBelow; i++)
            {
                // Each row is created by a coroutine, so m_ItemInstances fills after this method
                // returns; SetItemsFromTop checks the count before indexing.
                StartCoroutine(InitializeItem(offsetPosition, firstItemIndex, i));
            }
            m_FirstItemDataIndex = firstItemIndex - itemCountAbove;
            m_LastItemDataIndex = firstItemIndex + m_ItemCountVisible + itemCountBelow - 1;
        }

        /// <summary>
        /// Creates one row, appends it to the pool and binds it to data index firstItemIndex + i.
        /// Its y is -(space + half height + i * full height), minus the header height, plus the
        /// offset. With height 128 and space 5, slot 0 sits at -69 and slot -2 at 197.
        /// </summary>
        public IEnumerator InitializeItem(Vector2 offsetPosition, int firstItemIndex, int i)
        {
            GameObject currentItem = null;
            float itemFullHeight = m_ItemSpace + m_ItemHeight;
            float initTime = Time.time;
            // The row is instantiated inside the wait predicate, so the wait ends once Instantiate
            // returns a live object.
            yield return new WaitUntil(
                () =>
                {
                    currentItem = Instantiate(m_ItemTemplate, m_Content);
                    return currentItem;
                });
            m_ItemInstances.Add(currentItem);
            Vector2 position = new Vector2(viewRect.width / 2.0f, -(m_ItemSpace + 0.5f * m_ItemHeight + i * itemFullHeight)) - m_HeaderSize + offsetPosition;
            currentItem.transform.localPosition = position;
            currentItem.name = $"item_{(i + firstItemIndex)}";
            m_DataProvider.UpdateItem(currentItem, i + firstItemIndex);
        }

        /// <summary>
        /// Repositions and rebinds existing pool rows without creating any; slots with no pool row
        /// yet are skipped, and the first and last data indexes are set the same way as in
        /// InitializeItems.
        /// </summary>
        public void SetItemsFromTop(Vector2 offsetPosition, int firstItemIndex = 0)
        {
            float itemFullHeight = m_ItemSpace + m_ItemHeight;
            GameObject item = null;

            for (int i = -itemCountAbove; i < m_ItemCountVisible + itemCountBelow; i++)
            {
                if (i + itemCountAbove >= 0 && i + itemCountAbove < m_ItemInstances.Count)
                {
                    Vector2 position = new Vector2(viewRect.width / 2.0f, -(m_ItemSpace + 0.5f * m_ItemHeight + i * itemFullHeight)) - m_HeaderSize + offsetPosition;

                    item = m_ItemInstances[i + itemCountAbove];
                    item.transform.localPosition = position;
                    item.name = $"item_{(i + firstItemIndex)}";
                    m_DataProvider.UpdateItem(item, i + firstItemIndex);
                }
            }
            m_FirstItemDataIndex = -itemCountAbove + firstItemIndex;
            m_LastItemDataIndex = m_ItemCountVisible + itemCountBelow - 1 + firstItemIndex;
        }

        /// <summary>
        /// Walks up the parents recursively and returns the nearest Canvas, including one on
        /// transform itself, or null.
        /// </summary>
        private Canvas GetCanvasFrom(Transform transform)
        {
            if (transform == null) { return null; }
            Canvas canvas = transform.GetComponent<Canvas>();
            if (canvas!=null) { return canvas; }
            // no canvas here, check for the parent
            if (transform.parent == null) { return null; }
            return GetCanvasFrom(transform.parent);
        }

        /// <summary>
        /// Returns -1 as a sentinel when no Canvas is found at or above this object.
        /// </summary>
        private float GetScaleCanvasFactorFromParent()
        {
            Canvas c = GetCanvasFrom(transform);
            if (c != null) { return c.scaleFactor; }
            return -1;
        }

        /// <summary>
        /// Clamps direction to the list bounds and divides it by the canvas scale factor, then
        /// moves headers and rows and recycles rows. Example: scale factor 2 turns a 10 pixel drag
        /// into 5 units. Returns the movement actually applied, which Drag adds to m_CurrentOffset.
        /// </summary>
        private Vector2 MoveContent(Vector2 direction)
        {
            Vector3 vect = BoundVector(direction);
            if (m_ThisScrollFactor < 0) { m_ThisScrollFactor = GetScaleCanvasFactorFromParent(); }
            if (m_ThisScrollFactor > 0)
            {
                vect /= m_ThisScrollFactor;
            }
            else
            {
                Debug.LogError("scroll factor bug " + m_ThisScrollFactor);
            }
            if (vect.magnitude <= 0.0f)
            {
                return Vector2.zero;
            }
            for (int i = 0; i < m_HeaderItems.Count; ++i)
            {
                // Header moves stop at the first inactive header, so hidden headers keep their
                // positions until SetHeaderItemPosition places them again.
                if (!m_HeaderItems[i].activeInHierarchy) { break; }
                m_HeaderItems[i].transform.localPosition += vect;
            }
            for (int i = 0; i < m_ItemInstances.Count; ++i)
            {
                m_ItemInstances[i].transform.localPosition += vect;
            }
            RearrangeItems(vect);
            return vect;
        }

        /// <summary>
        /// The vertical part is kept only while m_ScrollVertical is set. At the top, downward moves
        /// are limited by the gap above the first active row; at the bottom, upward moves are
        /// limited by the gap below the last one. Elastic mode allows extra travel of view height
        /// times elasticity. Example: first row at y -69, height 128, no header, view 600,
        /// elasticity 0.1: -64 + 69 = 5, minus 60 gives -55, so at most 55 more units downward.
        /// </summary>
        private Vector3 BoundVector(Vector2 direction)
        {
            var validMoveDirection = Vector3.zero;
            validMoveDirection.x = m_ScrollHorizontal ? direction.x : 0;
            validMoveDirection.y = m_ScrollVertical ? direction.y : 0;
            if (m_FirstItemDataIndex <= 0)
            {
                int firstItemIndex = FindFirstActive(m_ItemInstances);
                if (firstItemIndex == -1) { return Vector3.zero; }
                float maxConstraint = -0.5f * m_ItemHeight - m_ItemInstances[firstItemIndex].transform.localPosition.y - m_HeaderSize.y;
                if (m_MovementType == ScrollRect.MovementType.Elastic)
                {
                    float viewSize = viewRect.height;
                    float outOfBoundSize = viewSize * m_Elasticity;
                    maxConstraint -= outOfBoundSize;
                }
                validMoveDirection.y = Mathf.Clamp(validMoveDirection.y, Mathf.Min(maxConstraint, 0), float.PositiveInfinity);
            }
            // The bottom limit applies once the last slot reaches the final data entry and the
            // data holds at least a view of rows; it caps upward motion at max(0, minConstraint).
            if (m_LastItemDataIndex >= m_DataProvider.GetDataCount() - 1 && m_ItemCountVisible <= m_DataProvider.GetDataCount())
            {
                int lastItemIndex = FindLastActive(m_ItemInstances);
                if (lastItemIndex == -1) { return Vector3.zero; }
                float minConstraint = -viewRect.height + 0.5f * m_ItemHeight - m_ItemInstances[lastItemIndex].transform.localPosition.y;
                if (m_MovementType == ScrollRect.MovementType.Elastic)
                {
                    float viewSize = viewRect.height;
                    float outOfBoundSize = viewSize * m_Elasticity;
                    minConstraint += outOfBoundSize;
                }
                validMoveDirection.y = Mathf.Clamp(validMoveDirection.y, float.NegativeInfinity, Mathf.Max(0, minConstraint));
            }
            return validMoveDirection;
        }

        /// <summary>
        /// Returns the pool index of the first row whose own active flag is set, or -1 when none
        /// is.
        /// </summary>
        public int FindFirstActive(List<GameObject> list)
        {
            for (int i = 0; i < m_ItemInstances.Count; ++i)
            {
                if (m_ItemInstances[i].activeSelf)
                {
                    return i;
                }
            }
            return -1;
        }

        public GameObject FindFirstActiveGameObject()
        {
            for (int i = 0; i < m_ItemInstances.Count; ++i)
            {
                if (m_ItemInstances[i].activeSelf)
                {
                    return m_ItemInstances[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Searches from the bottom of the pool; returns -1 when no row is active.
        /// </summary>
        private int FindLastActive(List<GameObject> list)
        {
            for (int i = m_ItemInstances.Count - 1; i >= 0; --i)
            {
                if (m_ItemInstances[i].activeSelf)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Recycles rows that have scrolled past the kept margin to the opposite end, one per loop
        /// pass, so the pool keeps covering consecutive data indexes. Example with view 600, two
        /// rows below and full height 133: when moving down, the bottom row moves to the top once
        /// its y falls under -866.
        /// </summary>
        private void RearrangeItems(Vector2 movement)
        {
            if (movement.y < 0)
            {
                float upperBound = -viewRect.height - m_ItemCountBelow * (m_ItemSpace + m_ItemHeight);
                int lastItemIndex = m_ItemInstances.Count - 1;

                // Stops at data index 0 so no row is bound above the first entry; the recycled row
                // becomes the first child after the headers.
                while (m_ItemInstances[lastItemIndex].transform.localPosition.y < upperBound && m_FirstItemDataIndex > 0)
                {
                    MoveInList(m_ItemInstances, lastItemIndex, 0);
                    m_ItemInstances[lastItemIndex].transform.SetSiblingIndex(m_HeaderItems.Count);
                    m_FirstItemDataIndex--;
                    m_LastItemDataIndex--;
                    // Placed one full row above the previous top row, so spacing follows the
                    // neighbour instead of being recomputed from an offset.
                    m_ItemInstances[0].transform.localPosition = m_ItemInstances[1].transform.localPosition + new Vector3(0, m_ItemSpace + m_ItemHeight, 0);
                    m_DataProvider.UpdateItem(m_ItemInstances[0], m_FirstItemDataIndex);
                    m_ItemInstances[0].name = $"item_{m_FirstItemDataIndex}";

                    // On reaching the start, headers are restacked to end exactly at the top of
                    // the first active row and shown again.
                    if (m_FirstItemDataIndex <= 0)
                    {
                        int firstItemIndex = FindFirstActive(m_ItemInstances);
                        if (firstItemIndex == -1) { return; }
                        SetHeaderItemPosition(new Vector2(0, m_ItemInstances[firstItemIndex].transform.localPosition.y + 0.5f * m_ItemHeight) + m_HeaderSize);
                        ToggleHeader();
                    }
                }
            }
            if (movement.y > 0)
            {
                // When moving up, the top row is recycled once its y exceeds itemCountAbove full
                // rows, which is 266 units with the defaults.
                float upperBound = m_ItemCountAbove * (m_ItemSpace + m_ItemHeight);
                int lastItemIndex = m_ItemInstances.Count - 1;

                while (m_ItemInstances[0].transform.localPosition.y > upperBound && m_LastItemDataIndex < m_DataProvider.GetDataCount())
                {
                    MoveInList(m_ItemInstances, 0, lastItemIndex);
                    m_ItemInstances[lastItemIndex].transform.SetSiblingIndex(lastItemIndex);

                    m_FirstItemDataIndex++;
                    m_LastItemDataIndex++;
                    m_ItemInstances[lastItemIndex].transform.localPosition = m_ItemInstances[lastItemIndex - 1].transform.localPosition + new Vector3(0, -(m_ItemSpace + m_ItemHeight), 0);
                    m_DataProvider.UpdateItem(m_ItemInstances[lastItemIndex], m_LastItemDataIndex);
                    m_ItemInstances[lastItemIndex].name = $"item_{m_LastItemDataIndex}";

                    // Headers are hidden once the data index of slot 0 exceeds the number of
                    // headers; the top-reaching case above shows them again.
                    if (m_HeaderItems.Count > 0 && m_HeaderItems[0].activeSelf && m_FirstItemDataIndex > m_HeaderItems.Count)
                    {
                        ToggleHeader(false);
                    }
                }
            }
        }

        /// <summary>
        /// Moves one element by removal and reinsertion and returns it, or returns default without
        /// change when either index is out of range. Moving index 0 to the last index removes it
        /// first, so the target equals the new count and the element is appended.
        /// </summary>
        private T MoveInList<T>(List<T> list, int indexFrom, int indexTo)
        {
            if (indexFrom < 0 || indexFrom >= list.Count ||
                indexTo < 0 || indexTo >= list.Count)
            {
                return default(T);
            }
            T temp = list[indexFrom];
            list.RemoveAt(indexFrom);
            if (indexTo >= list.Count)
            {
                list.Add(temp);
            }
            else
            {
                list.Insert(indexTo, temp);
            }
            return temp;
        }

        /// <summary>
        /// Gap between the top of the first active row and its rest position under the headers,
        /// computed whether or not the list is at its start; positive means a gap above the rows.
        /// </summary>
        public Vector2 CalculateNormalOffset()
        {
            Vector2 normalOffset = Vector2.zero;
            int firstItemIndex = FindFirstActive(m_ItemInstances);
            if (firstItemIndex == -1) { return Vector2.zero; }
            float missingHeight = -0.5f * m_ItemHeight - m_ItemInstances[firstItemIndex].transform.localPosition.y - m_HeaderSize.y;
            normalOffset.y = missingHeight;
            return normalOffset;
        }

        /// <summary>
        /// Returns the vertical correction for an overscrolled list. It is positive when a gap has
        /// opened above the first entry and negative when the last entry has risen above the view's
        /// bottom. When both hold and the data exceeds the view, the larger gap wins; when the
        /// entries fit the view, the top gap is used.
        /// </summary>
        public Vector2 CalculateOffset()
        {
            Vector2 offset = Vector2.zero;

            float topMissingHeight = 0;
            bool reachTop = false;
            if (m_FirstItemDataIndex <= 0)
            {
                int firstItemIndex = FindFirstActive(m_ItemInstances);
                if (firstItemIndex == -1) { return Vector2.zero; }
                topMissingHeight = -0.5f * m_ItemHeight - m_ItemInstances[firstItemIndex].transform.localPosition.y - m_HeaderSize.y;
                if (topMissingHeight > 0.0f)
                {
                    reachTop = true;
                }
            }

            float bottomMissingHeight = 0;
            bool reachBottom = false;
            if (m_LastItemDataIndex >= m_DataProvider.GetDataCount() - 1)
            {
                int lastItemIndex = FindLastActive(m_ItemInstances);
                if (lastItemIndex == -1) { return Vector2.zero; }
                bottomMissingHeight = -m_ItemInstances[lastItemIndex].transform.localPosition.y - viewRect.height + 0.5f * m_ItemHeight;
                if (bottomMissingHeight < 0.0f)
                {
                    reachBottom = true;
                }
            }

            int count = m_DataProvider.GetDataCount();
            if (reachTop && reachBottom && m_ItemCountVisible < m_DataProvider.GetDataCount())
            {
                offset.y = Math.Abs(topMissingHeight) > Math.Abs(bottomMissingHeight) ? topMissingHeight : bottomMissingHeight;
            }
            else if (reachTop)
            {
                offset.y = topMissingHeight;
            }
            else if (reachBottom)
            {
                offset.y = bottomMissingHeight;
            }
            return offset;
        }

        /// <summary>
        /// While not dragging, Elastic mode smooth-damps toward the overscroll correction with
        /// m_Elasticity as smooth time, and otherwise inertia decays the velocity. While dragging,
        /// velocity is estimated from the drag movement.
        /// </summary>
        protected void LateUpdate()
        {
            if (!m_NeedRefresh || m_ItemInstances.Count<=0) { return; }
            // Unscaled, so scrolling is unaffected by Time.timeScale.
            float deltaTime = Time.unscaledDeltaTime;
            Vector2 offset = CalculateOffset();
            if (!m_Dragging)
            {
                if (offset.magnitude > 0.1f || m_Velocity != Vector2.zero)
                {
                    // Starts from m_CurrentOffset, which EndDrag leaves at zero, and the result is
                    // applied as one frame's movement.
                    Vector2 newOffset = m_CurrentOffset;
                    for (int i = 0; i < 2; i++)
                    {
                        if (m_MovementType == ScrollRect.MovementType.Elastic && offset[i] != 0f)
                        {
                            float speed = m_Velocity[i];
                            newOffset[i] = Mathf.SmoothDamp(m_CurrentOffset[i], m_CurrentOffset[i] + offset[i], ref speed, m_Elasticity, float.PositiveInfinity, deltaTime);
                            m_Velocity[i] = speed;
                        }
                        else if (m_Inertia)
                        {
                            // Velocity is multiplied by m_DecelerationRate once per second of
                            // elapsed time: at 60 frames per second, 0.135 to the power 1/60 is
                            // about 0.967 per frame.
                            m_Velocity[i] *= Mathf.Pow(m_DecelerationRate, deltaTime);
                            // Speeds under one unit per second snap to zero so the decay ends.
                            if (Mathf.Abs(m_Velocity[i]) < 1f)
                            {
                                m_Velocity[i] = 0f;
                            }
                            newOffset[i] += m_Velocity[i] * deltaTime;
                        }
                        else
                        {
                            m_Velocity[i] = 0f;
                        }
                    }
                    // Content moves only while some velocity remains; in Clamped mode the current
                    // overscroll is added so the list is pushed back inside its bounds.
                    if (m_Velocity != Vector2.zero)
                    {
                        if (m_MovementType == ScrollRect.MovementType.Clamped)
                        {
                            offset = CalculateOffset();
                            newOffset += offset;
                        }
                        MoveContent(newOffset);
                    }
                }
            }
            if (m_Dragging && m_Inertia)
            {
                // Velocity during a drag is the per-second change of m_CurrentOffset, blended in
                // by deltaTime * 10: at 60 frames per second each frame takes about a sixth of the
                // new value.
                Vector3 newVelocity = (m_CurrentOffset - m_PrevContentOffset) / deltaTime;
                m_Velocity = Vector3.Lerp(m_Velocity, newVelocity, deltaTime * 10f);
                m_PrevContentOffset = m_CurrentOffset;
            }
            // Refresh stops once the list is not being dragged, is within 0.1 of its bounds and is
            // slower than m_InertiaThreshold; BeginDrag restarts it.
            if (!m_Dragging && offset.magnitude <= 0.1f && m_Velocity.magnitude < m_InertiaThreshold)
            {
                m_NeedRefresh = false;
            }
        }

        public GameObject GetItemAtDataIndex(int index)
        {
            // The pool slot is the index minus the first data index; a row is returned only while
            // that slot lies in the pool and the index is a shown data entry.
            if (itemInstances.Count > 0 && index >= 0 && index - m_FirstItemDataIndex >= 0 &&
               index - m_FirstItemDataIndex < m_ItemInstances.Count && index <= Math.Min(m_DataProvider.GetDataCount() - 1, m_LastItemDataIndex))
            {
                return itemInstances[index - m_FirstItemDataIndex];
            }
            return null;
        }

        internal int GetItemCapacity()
        {
            return m_ItemInstances.Count;
        }

        /// <summary>
        /// Routes to UnityEngine.Object.Destroy, which removes the object after the current update
        /// loop rather than immediately.
        /// </summary>
        private void Destroy(GameObject targetGameObject)
        {
            UnityEngine.Object.Destroy(targetGameObject);
        }

        #region draghandler interface

        /// <summary>
        /// Handles the drag first, then notifies the optional begin callback.
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
            BeginDrag(eventData);
            
            if (m_ToDoAfterOnBeginDrag != null) { m_ToDoAfterOnBeginDrag(eventData); }
        }

        /// <summary>
        /// The whole drag is routed by its first movement. A mostly horizontal drag goes to parent
        /// begin-drag handlers when horizontal scrolling is off, and a mostly vertical one when
        /// vertical scrolling is off. Equal components stay here; in that case dragging starts and
        /// refresh is turned on.
        /// </summary>
        public void BeginDrag(PointerEventData eventData)
        {
            if (!m_ScrollHorizontal && Math.Abs(eventData.delta.x) > Math.Abs(eventData.delta.y))
            {
                m_IsCurrentDragRoutedToParent = true;
            }
            else if (!m_ScrollVertical && Math.Abs(eventData.delta.x) < Math.Abs(eventData.delta.y))
            {
                m_IsCurrentDragRoutedToParent = true;
            }
            else
            {
                m_IsCurrentDragRoutedToParent = false;
            }
            if (m_IsCurrentDragRoutedToParent)
            {
                LorriTra.ScrollOnlyOneDirection.DoForParents<IBeginDragHandler>(
                    (parent) =>
                    {
                        parent.OnBeginDrag(eventData);
                    }, transform);
            }
            else
            {
                m_Dragging = true;
                m_NeedRefresh = true;
                // Recorded so Drag can skip events where the pointer has not moved.
                m_DragCurrentPoint = Input.mousePosition;
                m_PrevContentOffset = Vector2.zero;
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            EndDrag(eventData);
            
            if (m_ToDoAfterOnEndDrag != null) { m_ToDoAfterOnEndDrag(eventData); }

        }

        /// <summary>
        /// Ends a forwarded drag on the parents and clears the routing flag, or else stops dragging
        /// here; zeroing m_CurrentOffset resets the base for the settling in LateUpdate.
        /// </summary>
        public void EndDrag(PointerEventData eventData)
        {
            if (m_IsCurrentDragRoutedToParent)
            {
                LorriTra.ScrollOnlyOneDirection.DoForParents<IEndDragHandler>(
                   (parent) =>
                   {
                       parent.OnEndDrag(eventData);
                   }, transform);
                m_IsCurrentDragRoutedToParent = false;
            }
            else
            {
                m_Dragging = false;
                m_DragCurrentPoint = Vector2.zero;
                m_CurrentOffset = Vector2.zero;
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            Drag(eventData);
            if (m_ToDoAfterOnDrag != null) { m_ToDoAfterOnDrag(eventData); }
        }

        /// <summary>
        /// Moves content by the event delta only when Input.mousePosition has changed since the
        /// last applied move, and adds the clamped, scaled movement to m_CurrentOffset; forwarded
        /// drags go to parent drag handlers.
        /// </summary>
        public void Drag(PointerEventData eventData)
        {
            if (!m_IsCurrentDragRoutedToParent)
            {
                Vector2 movementInput = Input.mousePosition;
                if (m_DragCurrentPoint != movementInput)
                {
                    m_CurrentOffset += MoveContent(eventData.delta);
                    m_DragCurrentPoint = Input.mousePosition;
                }
            }
            else
            {
                LorriTra.ScrollOnlyOneDirection.DoForParents<IDragHandler>(
                 (parent) =>
                 {
                     parent.OnDrag(eventData);
                 }, transform);
            }
        }

        #endregion
    }
}
