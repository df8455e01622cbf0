/*
 * Shows the training screen: a list of training types for the displayed category, plus profile and
 * category views. Refreshes are deferred. SetDisplayedCategory, RefreshCurrentPage and five global
 * training events set a pending flag that schedules this object, and PerformUpdate rebuilds the
 * list once game state and the list exist. It also gives other code lookups into the list and the
 * tab toggles, and clears the current tab's new-training notification view on request.
 */
using UnityEngine;
using UnityEngine.Events;
using LorriTra._Scheduler;
using UnityEngine.UI;
using LorriTra.DataModel;
using System.Linq;
using System;
using LorriTra.Internal;

namespace LorriTra
{
    public class TrainingAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView, IUpdatable
    {
        /// <summary>
        /// The category the list is built for, changed through SetDisplayedCategory.
        /// </summary>
        [SerializeField]
        private DataModel.TrainingCategory m_DisplayedCategory = DataModel.TrainingCategory.Physical;

        [SerializeField]
        [RestrictWithComponentAttribute(typeof(UI.IValueView<PlayerProfile>))]
        private Transform[] m_CurrentPlayerProfileViews = new Transform[0];

        [SerializeField]
        [RestrictWithComponentAttribute(typeof(UI.IValueView<TrainingCategory>))]
        private Transform[] m_TrainingCategoryViews = new Transform[0];

        [SerializeField]
        private UI.UIListBase m_TrainingList;

        [SerializeField]
        private Transform m_TrainingCategoryView;

        [SerializeField]
        private Transform m_TrainingListContent;

        #region Tennis Level
        [SerializeField]
        private Transform m_TennisLevelGUI;

        [SerializeField]
        private Toggle m_TechnicalToggle;
        [SerializeField]
        private Toggle m_PhysicalToggle;
        [SerializeField]
        private Toggle m_MentalToggle;


        [SerializeField]
        private Transform m_TennisLevelValueGUI;

        [SerializeField]
        private Transform m_TennisLevelPreview;
        [SerializeField]
        [RestrictWithComponent(typeof(UI.IValueView<float>))]
        private Transform m_TennisLevelUpdatedValuePreview;
        [SerializeField]
        [RestrictWithComponent(typeof(UI.IValueView<float>))]
        private Transform m_TennisLevelDeltaValuePreview;

        public Transform tennisLevelGUI { get { return m_TennisLevelGUI; } }
        public Transform tennisLevelValueGUI { get { return m_TennisLevelValueGUI; } }
        public Transform tennisLevelPreviewTransform { get { return m_TennisLevelPreview; } }
        public Transform tennisLevelUpdatedValuePreviewTransform { get { return m_TennisLevelUpdatedValuePreview; } }
        public Transform tennisLevelDeltaValuePreviewTransform { get { return m_TennisLevelDeltaValuePreview; } }
        #endregion

        #region Pending Operations
        /// <summary>
        /// Flags, so several operations can be pending at once. A set flag stays pending until
        /// PerformUpdate can carry it out.
        /// </summary>
        [Flags]
        private enum PendingOperations {
            None = 0,
            RefreshTrainingList = 1 << 0,
        }

        private PendingOperations m_PendingOperations = default;
        private PendingOperations pendingOperations {
            get { return m_PendingOperations; }
            // Every write schedules this object, so setting a flag is enough to get PerformUpdate
            // called.
            set {
                m_PendingOperations = value; 
                Scheduler.Schedule(this);
            }
        }
        #endregion

        /// <summary>
        /// Stops the five listeners from being added twice if OnEnable runs again without an
        /// OnDisable in between.
        /// </summary>
        private bool m_Subscribed = false;
        private void OnEnable() {
            if (!m_Subscribed) {
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_TRAINING_STARTED, RefreshCurrentPageFromEvent);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_TRAINING_SPEED_UP, RefreshCurrentPageFromEvent);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_TRAINING_UPDATE, RefreshCurrentPageFromEvent);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_TRAINING_COMPLETE, RefreshCurrentPageFromEvent);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, RefreshCurrentPageFromEvent);
                m_Subscribed = true;
            }
        }

        private void OnDisable() {
            if (m_Subscribed) {
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_TRAINING_STARTED, RefreshCurrentPageFromEvent);
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_TRAINING_SPEED_UP, RefreshCurrentPageFromEvent);
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_TRAINING_UPDATE, RefreshCurrentPageFromEvent);
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_TRAINING_COMPLETE, RefreshCurrentPageFromEvent);
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, RefreshCurrentPageFromEvent);
                m_Subscribed = false;
            }
        }

        /// <summary>
        /// The refresh runs only when the flag is set and the game state, its profile database, the
        /// player and the list all exist. Otherwise the flag stays set and the work waits for a
        /// later scheduled update.
        /// </summary>
        public void PerformUpdate() {
            if((pendingOperations & PendingOperations.RefreshTrainingList) != 0 &&
                Game.currentGameState && 
                Game.currentGameState.playerProfileDB && 
                Game.currentGameState.playerProfileDB.player && 
                m_TrainingList) {

                // Clears the bit on the backing field directly, bypassing the setter, so no
                // further schedule is triggered.
                m_PendingOperations ^= PendingOperations.RefreshTrainingList;

                UIHelpers.SetViewValue(m_TrainingCategoryViews, m_DisplayedCategory);
                UIHelpers.SetViewValue(m_TrainingCategoryViews, Game.currentGameState.playerProfileDB.player);

                RefreshTrainingList(Game.currentGameState.playerProfileDB.player, m_DisplayedCategory);
            }
        }

        /// <summary>
        /// The event's bool payload is ignored; every subscribed event causes the same refresh.
        /// </summary>
        public void RefreshCurrentPageFromEvent(bool useless) {
            RefreshCurrentPage();
        }

        public void RefreshCurrentPage() {
            pendingOperations |= PendingOperations.RefreshTrainingList;
            Scheduler.Schedule(this);
        }

        /// <summary>
        /// Applies to the profile views at once, unlike the category, which waits for
        /// PerformUpdate.
        /// </summary>
        internal void SetPlayerProfile(PlayerProfile playerProfile) {
            UIHelpers.ApplyToType<UI.IValueView<DataModel.PlayerProfile>>(m_CurrentPlayerProfileViews, v => v.value = playerProfile);
        }

        internal void SetDisplayedCategory(TrainingCategory displayedCategory) {
            m_DisplayedCategory = displayedCategory;
            pendingOperations |= PendingOperations.RefreshTrainingList;
        }

        /// <summary>
        /// Needs all three toggles linked, otherwise it logs an error and stops. It turns on the
        /// toggle for the given category; any other category value changes no toggle.
        /// </summary>
        public void RefreshTrainingListAndSetToggle(PlayerProfile currentPlayer, TrainingCategory category)
        {
            if(m_MentalToggle == null || m_PhysicalToggle == null || m_TechnicalToggle == null)
            {
                Debug.LogError("Need toggle links in training flow");
                return;
            }
            switch (category)
            {
                case TrainingCategory.Mental:
                    m_MentalToggle.isOn = true;
                    break;
                case TrainingCategory.Physical:
                    m_PhysicalToggle.isOn = true;
                    break;
                case TrainingCategory.Technical:
                    m_TechnicalToggle.isOn = true;
                    break;
            };
        }

        /// <summary>
        /// Builds the list by pairing the player with each training type id for the category, taken
        /// from a pooled string list.
        /// </summary>
        public void RefreshTrainingList(PlayerProfile currentPlayer, TrainingCategory category) {

            var tempPlayerTrainingTypeIds = ListPool<string>.Get();
            DataModelView.TrainingClass.GetTrainingClassTypes(category, tempPlayerTrainingTypeIds);

            m_TrainingList.Clear();
            // Walking the ids backwards and inserting each at the front keeps the ids' order. For
            // ids a, b, c the list goes c, then b c, then a b c.
            for (int i = tempPlayerTrainingTypeIds.Count - 1; i >= 0; --i) {
                var pair = new PlayerTrainingTypePair(currentPlayer, tempPlayerTrainingTypeIds[i]);
                m_TrainingList.TryInsertAt(0, pair);
            }
            // The pooled list goes back to the pool once the items are inserted, so it must not be
            // used after this.
            ListPool<string>.Release(tempPlayerTrainingTypeIds);

        }

        public Transform GetTrainingGategoryView()
        {
            return m_TrainingCategoryView;
        }

        /// <summary>
        /// Searches the list content's children for the type view whose training class has the
        /// given type id, skipping views with no training class. Returns null when there is no
        /// content or no match. Unity's default GetComponentsInChildren leaves out inactive
        /// children.
        /// </summary>
        public Transform GetTrainingTypeGUIInstance(string trainingTypeID)
        {
            Transform tf = null;
            if(m_TrainingListContent != null)
            {
                var foundItems = m_TrainingListContent.GetComponentsInChildren<PlayerTrainingTypeView>();
                if(foundItems != null)
                {
                    var foundItem = foundItems.FirstOrDefault(item => item.trainingClass == null ?  false : item.trainingClass.trainingTypeId == trainingTypeID);
                    if(foundItem)
                    {
                        tf = foundItem.transform;
                    }
                }
            }
            return tf;
        }

        #region Event Handlings
        public void OnEventTRAINING_STARTED(bool useless) {
            Debug.Log("TRAINING_STARTED");
        }

        public void OnEventTRAINING_SPEED_UP(bool useless) {
            Debug.Log("TRAINING_SPEED_UP");
        }

        public void OnEventTRAINING_UPDATE(bool useless) {
            Debug.Log("TRAINING_UPDATE");
        }

        public void OnEventTRAINING_COMPLETE(bool useless) {
            Debug.Log("TRAINING_COMPLETE");
        }

        public void OnEventRV_FETCHED(bool useless) {
            Debug.Log("RV_FETCHED");
        }
        #endregion

        #region New Training Notifications
        /// <summary>
        /// Picks the toggle for the displayed category and calls onToggle(false) on the first
        /// active notification view below it. A category outside the three cases does nothing.
        /// </summary>
        public void SetCurrentTabNotificationsAsSeenOnDismiss()
        {
            GameObject toggleGo = null;
            switch (m_DisplayedCategory)
            {
                case TrainingCategory.Mental:
                    toggleGo = m_MentalToggle.gameObject;
                    break;
                case TrainingCategory.Physical:
                    toggleGo = m_PhysicalToggle.gameObject;
                    break;
                case TrainingCategory.Technical:
                    toggleGo = m_TechnicalToggle.gameObject;
                    break;
            };

            if (toggleGo != default)
            {
                var notificationView = toggleGo.GetComponentInChildren<NotificationNewTrainingViewCategory>(false);
                if (notificationView != default)
                {
                    notificationView.onToggle(false);
                }
            }
        }
        #endregion
    }
}
