/*
 * Shows popups, one at a time, for trainings and staff just unlocked on the managed player
 * profile. Once the world map is shown, Init collects pending items and marks the component ready;
 * from then on, DoPerformUpdate collects them again and calls Next whenever no popup is displayed.
 * Next takes the oldest entry, instantiates m_Template under this object, fills it with the item
 * and its popup config, and sets isDisplaying so that later updates don't stack popups.
 */
using LorriTra.UI;


using UnityEngine.SceneManagement;
using UnityEngine.UI;

using LorriTra._Staff;
using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using UnityEngine;

namespace LorriTra {
  
    public class NotificationPopupInstanciator : ValueViewBase<DataModel.PlayerProfile>
    {
        [SerializeField]
        Transform m_Template;

        
        public bool isDisplaying = false;
        bool isInit = false;

        struct TimestampedObject
        {
            public object content;
            public DateTime date;
        }

        /// <summary>
        /// Keeps the world-map listener from being registered twice, and tells OnDestroy whether
        /// there is one to remove.
        /// </summary>
        bool m_Registered = false;

        /// <summary>
        /// Works as a first-in, first-out queue: entries are appended at the end and Next takes
        /// index 0.
        /// </summary>
        List<TimestampedObject> m_NotificationQueue = new List<TimestampedObject>();

        protected override void Start()
        {
            if (!m_Registered)
            {
                GlobalEvents.AddListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
                m_Registered = true;
            }
        }

        protected override void OnDestroy()
        {

            if (m_Registered)
            {
                GlobalEvents.RemoveListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
            }
        }

        public void OnWorldMapShowed(WorldMapFlowView worldMapFlowView)
        {
            Init();
        }

        void ComputeNotifications()
        {
            ComputeTrainingNotification();
            ComputeStaffNotifications();
        }

        /// <summary>
        /// Compares by reference, so the same item instance returned again by a later update is not
        /// queued twice.
        /// </summary>
        bool ObjectInQueue(object obj)
        {
            for (int i = 0; i < m_NotificationQueue.Count; i++)
            {
                if (m_NotificationQueue[i].content == obj)
                {
                    return true;
                }
            }
            return false;
        }

        void ComputeTrainingNotification()
        {
            DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (playerProfile == null)
                return;
            List<DataModelView.TrainingInstance> trainings = playerProfile.inventory.GetJustUnlockedTrainings();
            for (int i = 0; i < trainings.Count; i++)
            {
                if (!ObjectInQueue(trainings[i]))
                {
                    TimestampedObject timestamped = new TimestampedObject();

                    timestamped.content = trainings[i];
                    timestamped.date = DateTime.Now;

                    m_NotificationQueue.Add(timestamped);
                }
            }
        }
        void ComputeStaffNotifications()
        {
            DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (playerProfile == null)
                return;
            List<DataModelView.StaffInstance> staffs = playerProfile.inventory.GetJustUnlockedStaff();
            for (int i = 0; i < staffs.Count; i++)
            {
                if (!ObjectInQueue(staffs[i]))
                {
                    TimestampedObject timestamped = new TimestampedObject();

                    timestamped.content = staffs[i];
                    timestamped.date = DateTime.Now;

                    m_NotificationQueue.Add(timestamped);
                }
            }
        }

        /// <summary>
        /// Shows the next queued popup. An empty queue, the Tennis_Stadium scene or disallowed top
        /// notifications leave isDisplaying false and the queue untouched, so a later update
        /// retries.
        /// </summary>
        public void Next()
        {
            if (m_NotificationQueue == null || m_NotificationQueue.Count == 0)
            {
                isDisplaying = false;
                return;
            }

            if( SceneManager.GetActiveScene().name.Equals("Tennis_Stadium") || !PersistentData.Instance.AllowTopNotificationDisplay)
            {
                isDisplaying = false;
                return;
            }

            TimestampedObject timestamped = m_NotificationQueue[0];

            
            LocalPopupNotification localPopupNotification = null;
            m_NotificationQueue.RemoveAt(0);

            Transform instance = Instantiate(m_Template);
            instance.SetParent(gameObject.transform, false);
            instance.gameObject.SetActive(true);

            // Trainings use popup config entry 1 and staff use entry 0, and justUnlockedPopup on
            // the source item is cleared before display. Content of any other type still gets an
            // instance, with no values set.
            if( timestamped.content.GetType() == typeof(DataModelView.TrainingInstance))
            {
                DataModelView.TrainingInstance t = (DataModelView.TrainingInstance)timestamped.content;
                t._source.justUnlockedPopup = false;
                localPopupNotification = GameConfiguration.localPopupNotification[1];

                UIHelpers.SetViewValue(instance.transform, t);
                UIHelpers.SetViewValue(instance.transform, localPopupNotification);
            }
            else if (timestamped.content.GetType() == typeof(DataModelView.StaffInstance))
            {
                DataModelView.StaffInstance t = (DataModelView.StaffInstance)timestamped.content;
                t._source.justUnlockedPopup = false;
                localPopupNotification = GameConfiguration.localPopupNotification[0];

                UIHelpers.SetViewValue(instance.transform, t);
                UIHelpers.SetViewValue(instance.transform, localPopupNotification);
            }

            // Stays true until Next runs again with nothing to show or the public flag is cleared;
            // until then, DoPerformUpdate only adds to the queue.
            isDisplaying = true;

            AppAnalytics.RefreshTennisLevelAnalytics();
        }

        public void Init()
        {
            ComputeNotifications();

            isInit = true;
        }

        /// <summary>
        /// Collects items again on every update, but shows one only after Init has run and while no
        /// popup is active.
        /// </summary>
        public override void DoPerformUpdate()
        {
            ComputeNotifications();
            if (!isDisplaying && isInit)
            {
                Next();
            }
        }
    }
}
