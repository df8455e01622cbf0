/*
 * Shows one staff category in the inventory: a pager of hired or hiring staff cards, a localized
 * title, add-staff route buttons and a counter of contracts close to ending. Callers set the
 * category through data or SetStaffCategory. These raise a flag in m_PendingOperations and queue
 * the view on the Scheduler, and PerformUpdate then handles each raised flag and clears it. Global
 * staff events raise the same flag, so several changes before the next update lead to one rebuild.
 * Showing a card whose contract is close to ending marks it as seen, which lowers the counter on a
 * later update.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Internal;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;
using StaffInstance = LorriTra.DataModel.StaffInstance;
using StaffClass = LorriTra.DataModelView.StaffClass;

namespace LorriTra
{
    public class InventoryStaffCategoryView : MonoBehaviour, _Scheduler.IUpdatable, IListItem
    {
        [SerializeField]
        private Pager m_Pager;
        [SerializeField]
        private RouteButton[] m_RouteButtons;

        [SerializeField, RestrictWithComponent(typeof(IValueView<int>))]
        private Transform m_NotificationCounter;

        [SerializeField]
        private Text m_StaffTitle;

        [SerializeField, RestrictWithComponent(typeof(IValueView<StaffCategory>))]
        private Transform m_PastilleNewStaffCategory;
        [SerializeField]
        private string m_AddStaffRouteFormat = "/staff/#addpopup({0})";

        [SerializeField]
        private float m_RefreshDelay = 1;
        [SerializeField]
        private bool m_RefreshEnabled = true;

        [SerializeField]
        private Transform[] m_ActiveIfNoStaffInstance = new Transform[0];

        [SerializeField]
        private Transform m_PlusButtonTransform;

        [Header("Staff Category Title")]
        [SerializeField]
        private string m_I18NIdStaffCategoryBaseString = "ID_STAFF_{0}";

        /// <summary>
        /// Bit set of work still to do. PerformUpdate clears a bit only when the game state, player
        /// and inventory are present, so a request made too early stays set until a later
        /// PerformUpdate call.
        /// </summary>
        private PendingOperations m_PendingOperations;
        /// <summary>
        /// Keeps OnEnable from registering the global event listeners a second time.
        /// </summary>
        private bool m_EventListenerAttached;

        private StaffCategory m_Data;
        private IEnumerator m_RefreshCoroutine;

        /// <summary>
        /// Tie-break rank used by StaffInstanceSorter when two instances have equal weeks left;
        /// lower ranks sort first.
        /// </summary>
        private static readonly Dictionary<StaffInstance.Status, int> StaffInstanceStatusMap;

        static InventoryStaffCategoryView()
        {
            StaffInstanceStatusMap = new Dictionary<StaffInstance.Status, int>();
            StaffInstanceStatusMap.Add(StaffInstance.Status.Hired, 0);
            StaffInstanceStatusMap.Add(StaffInstance.Status.HiringInProcess, 1);
            StaffInstanceStatusMap.Add(StaffInstance.Status.Unavailable, 2);
            // Unavailable and OffDuty share rank 2, so they have no fixed order relative to each
            // other.
            StaffInstanceStatusMap.Add(StaffInstance.Status.OffDuty, 2);
        }

        private StaffCategory m_Category = StaffCategory.NONE;
        public StaffCategory category
        {
            get { return m_Category; }
        }

        public Transform plusButtonTransform
        {
            get { return m_PlusButtonTransform; }
        }

        /// <summary>
        /// Staff instances currently given to the pager, in pager order. GetDataIndexOf relies on a
        /// position here matching the pager's data index.
        /// </summary>
        private readonly List<StaffInstance> m_DisplayedStaff = new List<StaffInstance>();

        public object data
        {
            get { return m_Data; }
            set
            {
                // A value of any other type is ignored: nothing is activated or scheduled.
                if (value is StaffCategory)
                {
                    gameObject.SetActive(true);
                    m_Data = (StaffCategory) value;
                    SetStaffCategory(m_Data);
                }
            }
        }

        public bool isEven { get; set; }

        public void SetStaffCategory(StaffCategory category)
        {
            m_Category = category;
            // Only the flag is raised here; the rebuild happens when the Scheduler later calls
            // PerformUpdate.
            m_PendingOperations |= PendingOperations.UpdateData;
            Scheduler.Schedule(this);
        }

        public void PerformUpdate()
        {
            // Update Displayed Staff
            if ((m_PendingOperations & PendingOperations.UpdateData) != 0 && Game.currentGameState &&
                Game.currentGameState.playerProfileDB.player &&
                Game.currentGameState.playerProfileDB.player.inventory)
            {
                // XOR clears the bit because the condition just proved it set. Raising
                // UpdateNotificationCounter makes the counter block further down run in this same
                // call.
                m_PendingOperations ^= PendingOperations.UpdateData;
                m_PendingOperations |= PendingOperations.UpdateNotificationCounter;

                if (m_RouteButtons != null)
                {
                    foreach (RouteButton routeButton in m_RouteButtons)
                    {
                        // Each button gets the category, in its string form, formatted into the
                        // {0} of m_AddStaffRouteFormat.
                        string addStaffRoute = string.Format(m_AddStaffRouteFormat, m_Category);
                        routeButton.URL = addStaffRoute;
                    }
                }

                var player = Game.currentGameState.playerProfileDB.player;
                if (m_Pager)
                {
                    // Collects this category's instances whose status is Hired or HiringInProcess,
                    // then orders them with StaffInstanceSorter.
                    player.inventory.GetStaffInstances(StaffInstance.Status.Hired | StaffInstance.Status.HiringInProcess, m_Category, m_DisplayedStaff);
                    m_DisplayedStaff.Sort(StaffInstanceSorter);

                    // The pager gets a pooled list of plain objects, so a placeholder of another
                    // type can be added when the category has no staff.
                    List<object> staffForPager = ListPool<object>.Get();
                    staffForPager.AddRange(m_DisplayedStaff.Cast<object>());

                    // With no staff, every ribbon slot up to the list's item capacity is cleared
                    // and the pager jumps to the first page. The first level-1 StaffClass of the
                    // category, or null if there is none, is then added as the single item to
                    // show.
                    if (m_DisplayedStaff.Count == 0)
                    {
                        for (int i = 0; i < m_Pager.GetComponent<UILimitedListNoData>().itemCapacity; i++)
                        {
                            m_Pager.GetComponent<UILimitedListNoData>().GetInstanceAtDataIndex(i).GetComponent<StaffRibbonView>().value = null;
                        }

                        m_Pager.InstantTeleportTo(0);

                        var staffClasses = new List<StaffClass>();
                        StaffClass.GetByTypeAndLevel(m_Category, 1, staffClasses);
                        staffForPager.Add(staffClasses != null && staffClasses.Count > 0 ? staffClasses[0] : null);
                    }

                    if (m_ActiveIfNoStaffInstance != null)
                    {
                        for (int i = 0; i < m_ActiveIfNoStaffInstance.Length; i++)
                        {
                            // On when the category has no staff, off otherwise.
                            m_ActiveIfNoStaffInstance[i].gameObject.SetActive(m_DisplayedStaff.Count == 0);
                        }
                    }

                    m_Pager.SetItems(staffForPager);

                    if (m_DisplayedStaff.Count > 0)
                    {
                        // The first card counts as shown right away, which can mark its
                        // close-to-end notice as seen.
                        OnStaffInstanceShowed(m_DisplayedStaff[0]);
                    }

                    // Swiping is off with zero or one staff card, including the placeholder case,
                    // and on from two cards up.
                    if (m_DisplayedStaff.Count <= 1)
                    {
                        m_Pager.SetDraggable(false);
                    }
                    else
                    {
                        m_Pager.SetDraggable(true);
                    }
                }

                if (m_StaffTitle)
                {
                    // The title key comes from formatting the category into
                    // m_I18NIdStaffCategoryBaseString, and I18N.Format then localizes it.
                    string idString = string.Format(m_I18NIdStaffCategoryBaseString, m_Category);
                    m_StaffTitle.text = I18N.Format(idString);

                    UIHelpers.SetViewValue(m_PastilleNewStaffCategory, m_Category);
                }
            }

            // Update the Notification Counter
            if ((m_PendingOperations & PendingOperations.UpdateNotificationCounter) != 0 && Game.currentGameState &&
                Game.currentGameState.playerProfileDB.player &&
                Game.currentGameState.playerProfileDB.player.inventory && m_NotificationCounter)
            {
                // Counts hired instances whose weeks left are at or below their class's warning
                // threshold and whose CloseToEnd notice is not yet seen. For example, with a
                // threshold of 2, instances with 2 or 1 weeks left count and one with 3 does not.
                // An instance whose class is missing is logged and skipped.
                m_PendingOperations ^= PendingOperations.UpdateNotificationCounter;

                var player = Game.currentGameState.playerProfileDB.player;

                int notificationCount = 0;
                var staffInstances = ListPool<StaffInstance>.Get();
                player.inventory.GetStaffInstances(StaffInstance.Status.Hired, m_Category, staffInstances);
                for (int i = 0; i < staffInstances.Count; i++)
                {
                    StaffInstance staffInstance = staffInstances[i];
                    StaffClass staffClass = StaffClass.GetById(staffInstance.staffClassId);
                    if (staffClass == null)
                    {
                        Debug.LogWarningFormat("Missing staffClass for {0}", staffInstance.staffClassId);
                        continue;
                    }

                    if (staffInstance.status == StaffInstance.Status.Hired &&
                        !staffInstance.notificationSeen.Match(StaffInstance.NotificationStatus.CloseToEnd) &&
                        staffInstance.simulatedWeekLeft <= staffClass.contractEndingWarningBeforeWeek)
                    {
                        notificationCount++;
                    }
                }
                ListPool<StaffInstance>.Release(staffInstances);

                // Pushes the count through UIHelpers to the IValueView<int> components under the
                // counter transform.
                UIHelpers.ApplyToType<IValueView<int>>(m_NotificationCounter, v => v.value = notificationCount);
            }
        }

        /// <summary>
        /// Returns the pager's transform for the card showing this instance. Returns null when
        /// there is no pager or the instance is not among the displayed staff.
        /// </summary>
        internal Transform GetTransformFor(StaffInstance staffInstance)
        {
            if (!m_Pager)
                return null;

            int dataIndex = GetDataIndexOf(staffInstance);
            if (dataIndex == -1)
                return null;

            return m_Pager.GetTransformForDataIndex(dataIndex);
        }

        /// <summary>
        /// Moves the pager to this instance's card with TeleportTo. Does nothing without a pager or
        /// when the instance is not displayed.
        /// </summary>
        internal void DisplayStaffInstance(StaffInstance staffInstance)
        {
            if (!m_Pager)
                return;

            int dataIndex = GetDataIndexOf(staffInstance);
            if (dataIndex == -1)
                return;

            m_Pager.TeleportTo(dataIndex);
        }

        /// <summary>
        /// Linear search through m_DisplayedStaff using ==. Returns the first matching position, or
        /// -1 when there is none.
        /// </summary>
        private int GetDataIndexOf(StaffInstance staffInstance)
        {
            int dataIndex = -1;
            for (int i = 0; i < m_DisplayedStaff.Count; i++)
            {
                if (m_DisplayedStaff[i] == staffInstance)
                {
                    dataIndex = i;
                    break;
                }
            }
            return dataIndex;
        }

        /// <summary>
        /// The pager listener and swipe sounds are attached on each enable. The global listeners
        /// are attached only when not already attached.
        /// </summary>
        private void OnEnable()
        {
            if (m_Pager)
            {
                m_Pager.onItemShowed.AddListener(OnItemShowed);
                m_Pager.SetActionsWhenSwipe(LaunchAudioSwipeStaff, LaunchAudioSwipeStaff);
            }

            if (!m_EventListenerAttached)
            {
                // Hiring, hiring completion, speed-up, out-of-stock and RV-fetched events only
                // schedule a data rebuild. Firing goes through OnFiringComplete instead.
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_STAFF_HIRING_COMPLETE, RefreshStaff);
                GlobalEvents.AddListener<StaffCategory>(GlobalEventsIds.GEVENT_STAFF_FIRING_COMPLETE, OnFiringComplete);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_STAFF_HIRED, RefreshStaff);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_STAFF_SPEED_UP, RefreshStaff);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_STAFF_OUT_OF_STOCK, RefreshStaff);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, RefreshStaff);
                
                m_EventListenerAttached = true;
            }
        }

        public void LaunchAudioSwipeStaff()
        {
            Audio.Play("ID_AUDIO_SFX_STAFF_SWAP");
        }

        /// <summary>
        /// Only writes a log line, as do the other OnEvent methods below.
        /// </summary>
        public void OnEventSTAFF_HIRING_COMPLETE(bool useless)
        {
            Debug.Log("STAFF_HIRING_COMPLETE");
        }

        public void OnEventSTAFF_FIRING_COMPLETE(StaffCategory eventParameter)
        {
            Debug.Log("STAFF_FIRING_COMPLETE -" + eventParameter);
        }

        public void OnEventSTAFF_HIRED(bool useless)
        {
            Debug.Log("STAFF_HIRED");
        }

        public void OnEventSTAFF_SPEED_UP(bool useless)
        {
            Debug.Log("STAFF_SPEED_UP");
        }

        public void OnEventSTAFF_OUT_OF_STOCK(bool useless)
        {
            Debug.Log("STAFF_OUT_OF_STOCK");
        }

        public void OnEventRV_FETCHED(bool eventParameter)
        {
            Debug.Log("RV_FETCHED - "+ eventParameter);
        }

        private void OnDisable()
        {
            if (m_Pager)
            {
                m_Pager.onItemShowed.RemoveListener(OnItemShowed);
            }

            if (m_EventListenerAttached)
            {
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_STAFF_HIRING_COMPLETE, RefreshStaff);
                GlobalEvents.RemoveListener<StaffCategory>(GlobalEventsIds.GEVENT_STAFF_FIRING_COMPLETE, OnFiringComplete);
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_STAFF_HIRED, RefreshStaff);
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_STAFF_SPEED_UP, RefreshStaff);
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_STAFF_OUT_OF_STOCK, RefreshStaff);
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, RefreshStaff);
                m_EventListenerAttached = false;
            }
        }

        /// <summary>
        /// Schedules a rebuild. When the fired staff belonged to this category, it also jumps the
        /// pager straight to the first card.
        /// </summary>
        public void OnFiringComplete(StaffCategory firingCategory)
        {
            RefreshStaff(true);

            if (m_Category == firingCategory)
            {
                m_Pager.InstantTeleportTo(0);
            }
        }

        /// <summary>
        /// The bool is unused; the parameter is there so the method fits the global event listener
        /// type.
        /// </summary>
        public void RefreshStaff(bool useless)
        {
            m_PendingOperations |= PendingOperations.UpdateData;
            Scheduler.Schedule(this);
        }

        /// <summary>
        /// Skips items that are not a StaffInstance, such as the StaffClass placeholder shown for
        /// an empty category.
        /// </summary>
        private void OnItemShowed(Pager.OnItemShowedArgs arg0)
        {
            var staffInstance = arg0.data as StaffInstance;
            if (!staffInstance)
            {
                return;
            }
            OnStaffInstanceShowed(staffInstance);
        }

        private void OnStaffInstanceShowed(StaffInstance staffInstance)
        {
            if (!staffInstance)
            {
                return;
            }

            StaffClass staffClass = StaffClass.GetById(staffInstance.staffClassId);
            if (staffClass == null)
            {
                Debug.LogWarningFormat("Missing StaffClass for {0}", staffInstance.staffClassId);
                return;
            }

            // The first time such a card is shown, its CloseToEnd notice is marked seen and only a
            // counter update is requested, so the count drops without rebuilding the pager.
            if (staffInstance.status == StaffInstance.Status.Hired
                && staffInstance.simulatedWeekLeft <= staffClass.contractEndingWarningBeforeWeek
                && !staffInstance.notificationSeen.Match(StaffInstance.NotificationStatus.CloseToEnd))
            {
                staffInstance.notificationSeen |= StaffInstance.NotificationStatus.CloseToEnd;
                m_PendingOperations |= PendingOperations.UpdateNotificationCounter;
                Scheduler.Schedule(this);
            }
        }

        /// <summary>
        /// Calls PerformUpdate every m_RefreshDelay seconds while the component is enabled and
        /// m_RefreshEnabled is true.
        /// </summary>
        private IEnumerator RefreshCoroutine()
        {
            while (enabled && m_RefreshEnabled)
            {
                PerformUpdate();
                yield return new WaitForSeconds(m_RefreshDelay);
            }
        }

        /// <summary>
        /// Puts just-unlocked instances first, then those with fewer weeks left, then orders by
        /// status rank. With neither just unlocked, 3 weeks against 5 gives 3 - 5 = -2, so the
        /// first sorts earlier. With 4 weeks each, Hired against HiringInProcess gives 0 - 1 = -1.
        /// If either status is missing from the map, a warning is logged and the two compare equal.
        /// </summary>
        private int StaffInstanceSorter(StaffInstance l, StaffInstance r)
        {
            if (l.justUnlocked && !r.justUnlocked)
                return -1;

            if (!l.justUnlocked && r.justUnlocked)
                return 1;

            int retVal = l.simulatedWeekLeft - r.simulatedWeekLeft;
            if (retVal == 0)
            {
                if (StaffInstanceStatusMap.ContainsKey(l.status) && StaffInstanceStatusMap.ContainsKey(r.status))
                    return StaffInstanceStatusMap[l.status] - StaffInstanceStatusMap[r.status];
                Debug.LogWarningFormat("Unmapped StaffInstance.Status Value: {0} or {1}", l.status, r.status);
                return retVal;
            }

            return retVal;
        }

        /// <summary>
        /// Values 1 and 2, combined with |= and cleared with ^= in PerformUpdate.
        /// </summary>
        [System.Flags]
        private enum PendingOperations
        {
            None = 0,
            UpdateData = 1 << 0,
            UpdateNotificationCounter = UpdateData << 1
        }
    }
}
