/*
 * A UI badge showing the pending notification count for one zone type, with optional number text,
 * icons and a localized best-deal label. On enable it reads the count from
 * InGameNotificationManager, draws it, and subscribes to the zone's update event, which carries
 * the new count, and to the manager-initialized event. It redraws when either event fires. On
 * disable it unsubscribes and, if configured, resets the zone. A separate language listener, added
 * in Start and removed in OnDestroy, refreshes the best-deal label. Subclasses filter which counts
 * reach the display by overriding InitializeDisplay.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
	public class InGameNotificationDisplayZone : MonoBehaviour
    {
        [SerializeField]
		protected InGameNotificationZoneType m_Type;

        [SerializeField]
		protected Text m_TextField;

        [SerializeField]
		protected Image m_Icon;

        [SerializeField]
		protected List<Image> m_Icons;
        
        [SerializeField]
        protected Text m_BestDealTextField;

        [SerializeField]
        protected string m_BestDealLocalizationId;

		[SerializeField]
		protected bool m_ResetOnDisplay;

        [SerializeField]
        protected bool m_ResetOnClick = true;

		/// <summary>
		/// The last count read from the manager, exposed through count.
		/// </summary>
		protected int m_Count;
        /// <summary>
        /// Guards the pair of notification subscriptions, so OnEnable never adds them twice and
        /// OnDisable only removes what was added.
        /// </summary>
        protected bool m_EventRegistered;
        /// <summary>
        /// Kept in a field so RemoveListener receives the same delegate instance that AddListener
        /// got.
        /// </summary>
        protected UnityEngine.Events.UnityAction<int> InitializeAction;

        /// <summary>
        /// Tracks the language listener separately from the notification events, which follow
        /// enable and disable.
        /// </summary>
        bool m_Registered = false;

        public string BestDealLocalizationIdOverride
        {
            set
            {
                m_BestDealLocalizationId = value;
                // Refreshes the label at once. Text only changes when the best-deal field exists
                // and is enabled.
                OnLanguageChanged(string.Empty);
            }
        }

		public int count
		{
			get
			{
				return m_Count;
			}
		}

        void Start()
        {
            if (!m_Registered)
            {
                GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, OnLanguageChanged);
                m_Registered = true;
            }
        }

        void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_LANGUAGE_CHANGED, OnLanguageChanged);
            }
        }

        public void OnLanguageChanged(string language)
        {
            // A hidden label is not rewritten here; Display sets its text again when it next shows
            // it. The language argument is not read, because the text comes from I18N.
            if (m_BestDealTextField != null && m_BestDealTextField.enabled)
            {
                m_BestDealTextField.text = I18N.GetFormat(m_BestDealLocalizationId);
            }
        }

        protected virtual void OnEnable()
        {
			// Before the manager has initialized this reads 0. The manager-initialized
			// subscription below redraws with the loaded count.
			m_Count = InGameNotificationManager.Instance.GetNotificationDisplayCount(m_Type);
			InitializeDisplay(m_Count);
            var eventName = InGameNotificationManager.Instance.GetNotificationEventName(m_Type);
            // The name is empty before the manager initializes or when the type has no
            // configuration. In that case neither listener is added on this enable.
            if (eventName != string.Empty && !m_EventRegistered)
            {
                InitializeAction = InitializeDisplay;
                GlobalEvents.AddListener(eventName, InitializeAction);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_INGAME_NOTIFICATION_MANAGER_INITIALIZED, OnIngameNotificationManagerInitialized);
                m_EventRegistered = true;
            }
        }

        protected virtual void OnDisable()
        {
            // Nothing is reset or unsubscribed when no manager can be found.
            if (InGameNotificationManager.Instance == null)
            {
                return;
            }

            // With m_ResetOnDisplay set, hiding the zone clears its count, and the reset bounces
            // to affiliated zones.
            if(m_ResetOnDisplay)
            {
                InGameNotificationManager.Instance.ResetNotification(m_Type);
            }

            var eventName = InGameNotificationManager.Instance.GetNotificationEventName(m_Type);
            if (eventName != string.Empty & m_EventRegistered)
            {
                GlobalEvents.RemoveListener(eventName, InitializeAction);
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_INGAME_NOTIFICATION_MANAGER_INITIALIZED, OnIngameNotificationManagerInitialized);
                m_EventRegistered = false;
            }
        }

		protected virtual void InitializeDisplay(int notifCount)
		{
			Display(notifCount);
		}

        /// <summary>
        /// Re-reads the count once the manager has loaded the saved entities. The bool payload is
        /// ignored.
        /// </summary>
        public void OnIngameNotificationManagerInitialized(bool dummy)
        {
            m_Count = InGameNotificationManager.Instance.GetNotificationDisplayCount(m_Type);
            InitializeDisplay(m_Count);
        }

		/// <summary>
		/// Retargets the badge to another zone type and redraws it. Any existing update
		/// subscription stays on the previous type's event.
		/// </summary>
		public void SetTypeAndUpdateCount(InGameNotificationZoneType type)
		{
			m_Type = type;
            m_Count = InGameNotificationManager.Instance.GetNotificationDisplayCount(m_Type);
			InitializeDisplay(m_Count);
		}

		public void OnClick()
		{
            if (m_ResetOnClick)
            {
                // Clears this zone and, through the bounce, subtracts its previous count from
                // affiliated zones. Display(0) hides the badge immediately.
                InGameNotificationManager.Instance.ResetNotification(m_Type, true);
                Display(0);
            }
		}

		/// <summary>
		/// A positive count enables every part and writes the number and localized label; zero or a
		/// negative count disables them all. Null single fields are skipped, but m_Icons is
		/// iterated directly.
		/// </summary>
		protected void Display(int notifCount)
		{
			if(notifCount > 0)
			{
                 if (m_TextField != null)
				{
					m_TextField.text = notifCount.ToString();
					m_TextField.enabled = true;
				}

				if(m_Icon != null)
				{
					m_Icon.enabled = true;
				}

				foreach(var icon in m_Icons)
				{
					icon.enabled = true;
				}

				if(m_BestDealTextField != null)
				{
                    m_BestDealTextField.text = I18N.GetFormat(m_BestDealLocalizationId);
					m_BestDealTextField.enabled = true;
				}
			}
			else
			{
                if (m_TextField != null)
				{
					m_TextField.enabled = false;
				}
				
                if(m_Icon != null)
				{
					m_Icon.enabled = false;
				}

				foreach(var icon in m_Icons)
				{
					icon.enabled = false;
				}

				if(m_BestDealTextField != null)
				{
					m_BestDealTextField.enabled = false;
				}
			}
			m_Count = count;
		}
	}
}
