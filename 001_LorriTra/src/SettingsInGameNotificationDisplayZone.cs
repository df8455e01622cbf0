/*
 * A notification badge for one settings tab. It subscribes to the zone's update event from both
 * Awake and OnEnable, guarded by m_EventRegistered, and keeps that subscription through disable
 * until OnDestroy; it does not listen for the manager-initialized event. Each enable also reports
 * a Settings screen view to AppAnalytics with origin and target tabs. Incoming counts are filtered
 * so that the badge of the tab currently open is not shown.
 */
using UnityEngine;
using UnityEngine.Events;
using LorriTra.DataModel;

namespace LorriTra
{
    public class SettingsInGameNotificationDisplayZone : InGameNotificationDisplayZone
	{
        [SerializeField]
        private SettingsTab m_Tab;

        [SerializeField]
        private SettingsAppFlowView m_SettingsFlowView;

        protected override void OnEnable()
        {
           // Awake normally registers already. This retries when the event name was empty at
           // Awake, for instance before the manager had initialized.
           if(!m_EventRegistered)
            {
                var eventName = InGameNotificationManager.Instance.GetNotificationEventName(m_Type);
                if (eventName != string.Empty)
                {
                    InitializeAction = OnNotificationReceived;
                    GlobalEvents.AddListener(eventName, InitializeAction);
                    m_EventRegistered = true;

                }
            }

            m_Count = InGameNotificationManager.Instance.GetNotificationDisplayCount(m_Type);

            // Defaults are origin world map and target game options. They stand when m_Tab matches
            // none of the cases below.
            var originScreenSource = AppAnalytics.SettingsScreenSource.worldMap;
            var targetScreenSource = AppAnalytics.SettingsScreenSource.tabGameOptions;
            switch (m_Tab)
            {
                case SettingsTab.CustomerSupport:
                    // When opened from the world map the origin stays worldMap; otherwise the
                    // origin is the tab itself.
                    if(!m_SettingsFlowView.openedFromWorldMap)
                    {
                        originScreenSource = AppAnalytics.SettingsScreenSource.tabCustomerSupport;
                    }

                    targetScreenSource = AppAnalytics.SettingsScreenSource.tabCustomerSupport;
                    break;
                case SettingsTab.GameOptions:
                    if (!m_SettingsFlowView.openedFromWorldMap)
                    {
                        originScreenSource = AppAnalytics.SettingsScreenSource.tabGameOptions;
                    }

                    targetScreenSource = AppAnalytics.SettingsScreenSource.tabGameOptions;
                    break;
                case SettingsTab.GameSave:
                    if (!m_SettingsFlowView.openedFromWorldMap)
                    {
                        originScreenSource = AppAnalytics.SettingsScreenSource.tabGameSave;
                    }

                    targetScreenSource = AppAnalytics.SettingsScreenSource.tabGameSave;
                    break;
            }

            // The source enums index SettingsScreenSourceValues by their int value. count reports
            // the m_Count read above.
            AppAnalytics.ShowScreen(AppAnalytics.ScreenName.Settings, AppAnalytics.SettingsScreenSourceValues[(int)originScreenSource], AppAnalytics.SettingsScreenSourceValues[(int)targetScreenSource], count.ToString());

            InitializeDisplay(m_Count);
        }

        /// <summary>
        /// Overrides the base with nothing, so disabling neither resets the zone nor unsubscribes.
        /// The update listener stays until OnDestroy.
        /// </summary>
        protected override void OnDisable()
        {
            
        }

		protected override void InitializeDisplay(int notifCount)
		{
            // Forwards to the base display only when the player is on another tab or the count is
            // zero, so the open tab's badge can be hidden but not shown. Example: while on
            // GameSave, a count of 2 for the GameSave zone leaves the badge as it was.
            if (PersistentData.Instance.currentSettingsTab != m_Tab || notifCount == 0)
            {
                base.InitializeDisplay(notifCount);
            }
        }
		private void Awake()
		{
            var eventName = InGameNotificationManager.Instance.GetNotificationEventName(m_Type);
            if (eventName != string.Empty & !m_EventRegistered)
            {
                InitializeAction = OnNotificationReceived;
                GlobalEvents.AddListener(eventName, InitializeAction);
                m_EventRegistered = true;
            }
        }

        void OnDestroy()
        {
            if (InGameNotificationManager.Instance == null)
            {
                return;
            }

            var eventName = InGameNotificationManager.Instance.GetNotificationEventName(m_Type);
            if (eventName != string.Empty & m_EventRegistered)
            {
                // The event name is looked up again for removal and is the same name checked just
                // above.
                GlobalEvents.RemoveListener(InGameNotificationManager.Instance.GetNotificationEventName(m_Type), InitializeAction);
                m_EventRegistered = false;
            }
        }

        /// <summary>
        /// Receives the new count carried by the zone's update event.
        /// </summary>
        private void OnNotificationReceived(int notifCount)
        {
            InitializeDisplay(notifCount);
        }
    }
}
