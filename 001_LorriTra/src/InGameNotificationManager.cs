/*
 * A runtime store of notification counts per zone type, kept in a dictionary whose entities are
 * loaded from the current game state and written back through ReconstructEntitiesForSave. Callers
 * reach it through Instance, which finds the scene object and retries initialization until a game
 * state exists. Add and remove calls made before then log an error and change nothing; reset calls
 * are silently ignored. Each change pushes the zone's configured update event with its new count,
 * which display zones listen to. A change can also cascade into the affiliated zones listed in the
 * notification configuration.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using static LorriTra.DataModel.GameState;
using UnityEngine;

namespace LorriTra
{
	public class InGameNotificationManager : MonoBehaviour
	{
        /// <summary>
        /// The scene instance, cached after the first successful FindObjectOfType.
        /// </summary>
        static InGameNotificationManager m_Instance = null;

        /// <summary>
        /// Set only by Initialize, after the dictionary is filled. Every public mutator and query
        /// checks it first.
        /// </summary>
        bool m_Initialized;

        /// <summary>
        /// Holds the same entity objects as Game.currentGameState.notificationEntities at load
        /// time. Entities created here reach that list only through ReconstructEntitiesForSave.
        /// </summary>
        Dictionary<InGameNotificationZoneType, InGameNotificationEntity> m_NotificationEntities;

        /// <summary>
        /// Each access retries Initialize, so this can return an instance that is still
        /// uninitialized while no game state exists. Until then callers get 0 counts and empty
        /// event names. Returns null with a warning when no manager is in the scene.
        /// </summary>
        public static InGameNotificationManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(InGameNotificationManager)) as InGameNotificationManager;
                    if(m_Instance == null)
                    {
                        Debug.LogWarning("InGameNotificationManager> Cannot access InGameNotificationManager, Not created yet.");
                        return null;
                    }
                }

                if(!m_Instance.m_Initialized)
                {
                    m_Instance.Initialize();        
                }

                return m_Instance;
            }
        }

        public bool initialized
        {
            get
            {
                return m_Initialized;
            }
        }

        void Update()
        {
            // A diagnostic check that logs errors when the flag and the dictionary disagree:
            // initialized with a null dictionary, or uninitialized with one present. Reading
            // Instance inside the logging can itself trigger Initialize.
            if (m_NotificationEntities == null == m_Initialized)
            {
                Debug.LogError("[NOTIF BUG 1867] CRITICAL call TC m_Initialized " + m_Initialized + "  (m_NotificationEntities != null) " + (m_NotificationEntities != null).ToString() + " m_Instance " + (m_Instance == null ? "null" : m_Instance.name));
                Debug.LogError("[NOTIF BUG 1867] CRITICAL call TC " + m_Initialized + " " + m_Instance);
                if (m_Instance != null)
                {
                    Debug.LogError(m_Instance.name + " " + m_Instance.m_Initialized + " " + m_Instance.GetInstanceID());
                    if(Instance != null)
                    {
                        Debug.LogError(Instance.name + " " + Instance.m_Initialized + " " + Instance.GetInstanceID());
                    }
                    else
                    {
                        Debug.LogError("InGameNotificationManager.Instance null");
                    }
                }
                else
                {
                    Debug.LogError("m_Instance.Instance null");
                    if (Instance != null)
                    {
                        Debug.LogError(Instance.name + " " + Instance.m_Initialized + " " + Instance.GetInstanceID());
                    }
                    else
                    {
                        Debug.LogError("InGameNotificationManager.Instance null");
                    }
                }
            }
        }

        /// <summary>
        /// Returns without setting the flag while Game is unavailable or has no current state,
        /// leaving later Instance reads to retry.
        /// </summary>
        void Initialize()
        {
            if(m_Initialized)
            {
                return;
            }

            if (!Game.isAvailable || Game.currentGameState == null)
            {
                return;
            }

            m_NotificationEntities = new Dictionary<InGameNotificationZoneType, InGameNotificationEntity>();
            for(var i = 0; i < Game.currentGameState.notificationEntities.Count; i++)
            {
                // Only the first saved entity for each type is kept.
                if (!m_NotificationEntities.ContainsKey(Game.currentGameState.notificationEntities[i].notificationType))
                {
                    m_NotificationEntities.Add(Game.currentGameState.notificationEntities[i].notificationType, Game.currentGameState.notificationEntities[i]);
                }
            }

            // The flag is set before the event, so that its handlers read the counts just loaded.
            m_Initialized = true;
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_INGAME_NOTIFICATION_MANAGER_INITIALIZED, true);
        }

		/// <summary>
		/// Replaces the game state's list with the dictionary's entities, one per type. This adds
		/// zones created after loading and drops duplicates from the loaded list.
		/// </summary>
		public void ReconstructEntitiesForSave()
		{
			Game.currentGameState.notificationEntities.Clear();
			foreach(var type in m_NotificationEntities.Keys)
			{
				Game.currentGameState.notificationEntities.Add(m_NotificationEntities[type]);
			}
		}

		/// <summary>
		/// Adds count to the zone's current and lifetime totals, then pushes the zone's update
		/// event. It then repeats the add on each affiliated zone, and each affiliate bounces
		/// further in turn.
		/// </summary>
		public void AddNotification(InGameNotificationZoneType type, int count = 1, bool bounceOnAffiliates = true)
		{
            if(!m_Initialized)
            {
                Debug.LogError("NotificationManager: tried to AddNotification before the manager was initialized");
                return;
            }

            var notificationConfigObj = GameConfiguration.inGameNotificationConfigurationObject;
            if(notificationConfigObj == null)
            {
                Debug.LogError("NotificationManager: notificationConfigurationObject is null, are you misssing a configuration ?");
                return;
            }

            if (m_NotificationEntities.ContainsKey(type) && notificationConfigObj.dictDefinitions.ContainsKey(type))
            {
                // A notificationCountLimit of -1 means no cap; otherwise the cap is checked
                // against the lifetime total before adding, so one call can pass it. Example:
                // limit 3, total 2, count 5 gives total 7. The next call then returns here, with
                // no event and no bounce.
                if (notificationConfigObj.dictDefinitions[type].notificationCountLimit == -1 || m_NotificationEntities[type].totalNotificationCount < notificationConfigObj.dictDefinitions[type].notificationCountLimit)
                {
                    m_NotificationEntities[type].notificationCount += count;
                    m_NotificationEntities[type].totalNotificationCount += count;
                }
                else
                {
                    return;
                }
            }
			else if(!m_NotificationEntities.ContainsKey(type))
			{
				// A configured zone with no entity yet is created holding the count, without the
				// cap check. A zone that has an entity but no configuration is left unchanged and
				// reaches the error below.
				var newEntity = new InGameNotificationEntity();
				newEntity.notificationCount = count;
				newEntity.notificationType = type;
				newEntity.totalNotificationCount = count;
				m_NotificationEntities.Add(type, newEntity);
			}

		    // An unconfigured type logs and stops here, so nothing is pushed or bounced. An entity
		    // created just above is still kept.
		    if (!notificationConfigObj.dictDefinitions.ContainsKey(type))
		    {
                Debug.LogError("cant find "+type);
                return;
		    }

            var info = notificationConfigObj.dictDefinitions[type];
            if (info.onUpdateEventName != string.Empty)
		    {
                GlobalEvents.PushEvent(info.onUpdateEventName, m_NotificationEntities[type].notificationCount);

		    }
            // The bounce is skipped for a zero count. Affiliates receive the requested count,
            // whether or not it was applied here.
            if (bounceOnAffiliates && count != 0)
			{
                foreach (var affiliatedEvent in info.affiliatedZones)
				{
                    AddNotification(affiliatedEvent, count, true);
				}
			}
		}

		/// <summary>
		/// Subtracts count from the zone's current count, clamped at 0, without touching the
		/// lifetime total. Removed notifications therefore still count toward AddNotification's
		/// cap.
		/// </summary>
		public void RemoveNotification(InGameNotificationZoneType type, int count = 1, bool bounceOnAffiliates = true)
		{
            if (!m_Initialized)
            {
                Debug.LogError("NotificationManager: tried to RemoveNotification before the manager was initialized");
                return;
            }

            var previousCount = 0;

			if(m_NotificationEntities.ContainsKey(type))
            {
                previousCount = m_NotificationEntities[type].notificationCount;
                m_NotificationEntities[type].notificationCount -= count;
				
				if(m_NotificationEntities[type].notificationCount < 0)
				{
					m_NotificationEntities[type].notificationCount = 0;
				}
            }
            else
			{
				// Unknown zones get an empty entity, so the event below carries 0.
				var newEntity = new InGameNotificationEntity();
				newEntity.notificationCount = 0;
				newEntity.notificationType = type;
				newEntity.totalNotificationCount = 0;
				m_NotificationEntities.Add(type, newEntity);
			}

            // Precondition: the type must be in the configuration dictionary, because the indexer
            // throws KeyNotFoundException otherwise.
            var info = GameConfiguration.inGameNotificationConfigurationObject.dictDefinitions[type];
            if (info.onUpdateEventName != string.Empty)
            {
                GlobalEvents.PushEvent(info.onUpdateEventName, m_NotificationEntities[type].notificationCount);
            }

            // Affiliates are decremented only when this zone had a non-zero count, and then by the
            // full requested count. Example: a previous count of 2 and a count of 5 leave this
            // zone at 0 and remove 5 from each affiliate, each clamped at 0.
            if (bounceOnAffiliates && previousCount != 0)
            {
                foreach (var affiliatedEvent in info.affiliatedZones)
                {
                    RemoveNotification(affiliatedEvent, count, true);
                }
            }
        }

		/// <summary>
		/// Zeroes the zone's current count, keeps its lifetime total, and removes what it held from
		/// each affiliated zone. Before initialization it returns silently.
		/// </summary>
		public void ResetNotification(InGameNotificationZoneType type, bool bounceOnAffiliates = true)
		{
            if (!m_Initialized)
            {
                return;
            }

            var previousCount = 0;

			if(m_NotificationEntities.ContainsKey(type))
			{
                previousCount = m_NotificationEntities[type].notificationCount;
                m_NotificationEntities[type].notificationCount = 0;
			}
            else
			{
				var newEntity = new InGameNotificationEntity();
				newEntity.notificationCount = 0;
				newEntity.notificationType = type;
				newEntity.totalNotificationCount = 0;
				m_NotificationEntities.Add(type, newEntity);
			}

            // An unconfigured type still has its count zeroed or its entity created, but gets no
            // event or bounce, only the error log.
            if (GameConfiguration.inGameNotificationConfigurationObject != null && GameConfiguration.inGameNotificationConfigurationObject.dictDefinitions != null
                && GameConfiguration.inGameNotificationConfigurationObject.dictDefinitions.ContainsKey(type))
            {
                var eventInfo = GameConfiguration.inGameNotificationConfigurationObject.dictDefinitions[type];
                if (eventInfo.onUpdateEventName != string.Empty)
                {
                    GlobalEvents.PushEvent(eventInfo.onUpdateEventName, m_NotificationEntities[type].notificationCount);
                }


                if (bounceOnAffiliates && previousCount != 0)
                {
                    foreach (var affiliatedEvent in eventInfo.affiliatedZones)
                    {
                        // Affiliates lose exactly what this zone held. For example, resetting a
                        // zone at 3 takes 3 off each affiliate.
                        RemoveNotification(affiliatedEvent, previousCount, true);
                    }
                }
            }
            else
            {
                Debug.LogError("InGameNotificationManager: Unknown Key " + type.ToString() + " in definitions");
            }
        }

		/// <summary>
		/// Returns the current count, not the lifetime total. Returns 0 before initialization and
		/// for a zone never touched.
		/// </summary>
		public int GetNotificationDisplayCount(InGameNotificationZoneType type)
		{
            if (!m_Initialized)
            {
                return 0;
            }

            // A guard for the inconsistent state also watched in Update.
            if (m_NotificationEntities == null)
            {
                Debug.LogError("[NOTIF BUG 1867] CRITICAL call TC " + m_Initialized + " " + m_Instance);
                return 0;
            }

			if(m_NotificationEntities.ContainsKey(type))
			{
                return m_NotificationEntities[type].notificationCount;
			}

			return 0;
		}

		/// <summary>
		/// Returns the configured update event name that display zones subscribe to. Returns
		/// string.Empty before initialization, or when the configuration or the type is missing.
		/// </summary>
		public string GetNotificationEventName(InGameNotificationZoneType type)
		{
            if (!m_Initialized)
            {
                return string.Empty;
            }

            if (GameConfiguration.inGameNotificationConfigurationObject != null)
            {
                if (GameConfiguration.inGameNotificationConfigurationObject.dictDefinitions.ContainsKey(type))
                {
                    return GameConfiguration.inGameNotificationConfigurationObject.dictDefinitions[type].onUpdateEventName;
                }

                Debug.LogError("NotificationManager> Error, could not find: " + type);
                return string.Empty;
            }
            else
            {
                Debug.LogError("NotificationManager: notificationConfigurationObject is null, are you misssing a configuration?");
                return string.Empty;
            }
        }
    }
}
