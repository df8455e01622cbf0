/*
 * Keeps the world map event button in step with the current in-game events. Each time the world
 * map is shown, the button schedules itself with the Scheduler, which calls PerformUpdate. With no
 * events the button is hidden; otherwise it shows the first event's icon, background and name. A
 * chrono appears only in the warning phase, and a world map notification is raised once per game
 * state for each of the warning and ending phases. Clicking loads the event assets behind a black
 * filter, then routes to the events popup.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra._Scheduler;
using System.Collections.Generic;
using UnityEngine.Events;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Display the button to launch the event page
    /// </summary>
    public class InGameEventsWorldMapButton : MonoBehaviour, IUpdatable
    {

        //*\\ '''Variables definition''' //*\\
        //*\\ -- public -- //*\\
        //*\\ -- serialized -- //*\\
            [SerializeField]
            private Text m_EventName = null;

            [SerializeField]
            private Image m_EventIcon = null;

            [SerializeField]
            private Image m_EventBackground = null;

            [SerializeField]
            private UI.TimeLimitProgressBar m_EventChrono = null;

        //*\\ -- hidden -- //*\\
        //*\\ -- private -- //*\\

        private bool m_Registered = false;

        /// <summary>
        /// Registered in Start and removed in OnDestroy, so deactivating the button in
        /// PerformUpdate does not remove the listener.
        /// </summary>
        public void Start()
        {
            if (!m_Registered)
            {
                GlobalEvents.AddListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
                m_Registered = true;
            }
        }

        public void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
            }
        }

        //*\\ '''Public Methods''' //*\\
            //*\\ Callbacks for the UI //*\\
        public void OnClick()
        {
            InGameEvent eventDefinition = InGameEventsManager.Instance.GetFirstInGameEvent();
            if(eventDefinition != null)
            {
                // The black filter is shown first. The context change to LaunchEvent runs in its
                // callback, and the route and the filter hide run only after loading completes.
                FilterSpriteOptiManager.Instance.DisplayBlackFilter(() => {
                    LoadableAssetDictionnaryManager.Instance.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.LaunchEvent, eventDefinition.definition, () => {
                        //display Event page screen
                        Router.DispatchTo(new _Router.Request("/inGameEventsPopup"), true);
                        FilterSpriteOptiManager.Instance.HideBlackFilter();
                    });
                });
            }
            else
            {
                Debug.LogError("No event !");
            }
        }        

        public void PerformUpdate()
        {
            InGameEventsManager ingameEventMananger = InGameEventsManager.Instance;
            TimeLimit mostUrgentEventTimeLimit = new TimeLimit();

            if (ingameEventMananger != null)
            {
                List<InGameEvent> events = ingameEventMananger.GetCurrentInGameEvents();

                // Only the first current event drives the button.
                if (events.Count != 0)
                {
                    InGameEvent currentEvent = events[0];

                    this.gameObject.SetActive(true);

                    // Visuals and text come from configurations keyed by the event's campaignID.
                    InGameEventLayoutConfiguration layoutConfiguration = ingameEventMananger.GetEventLayoutConfig(currentEvent.definition.campaignID);
                    m_EventIcon.sprite = Sprites.GetSprite(layoutConfiguration.worldMapButtonVisual);
                    m_EventBackground.sprite = Sprites.GetSprite(layoutConfiguration.worldMapButtonVisualBackground);

                    m_EventName.text = I18N.GetFormat(ingameEventMananger.GetEventTextConfig(currentEvent.definition.campaignID).worldMapEventButtonText);

                    if (ingameEventMananger.IsThisEventAboutToEndWarning(currentEvent))
                    {
                        // The notification is raised once per game state: the flag is set even
                        // when an existing notification means none is added, and a separate flag
                        // covers the ending phase.
                        if (Game.currentGameState != null && !Game.currentGameState.inGameEventNotificationOnWorldMapDuringWarningSeen)
                        {                            
                            if (InGameNotificationManager.Instance.GetNotificationDisplayCount(InGameNotificationZoneType.InGameEventButtonWorldMap) == 0)
                            {
                                InGameNotificationManager.Instance.AddNotification(InGameNotificationZoneType.InGameEventButtonWorldMap, bounceOnAffiliates: true);
                            }

                            Game.currentGameState.inGameEventNotificationOnWorldMapDuringWarningSeen = true;
                        }

                        TimeLimit eventTimeLimit = ingameEventMananger.GetTimeRemainingBeforeEnd(currentEvent);

                        if(m_EventChrono != null)
                        {
                            m_EventChrono.gameObject.SetActive(true);
                        }

                        // The chrono takes this event's time limit when none is held yet or when
                        // the new end date is earlier.
                        if (!(mostUrgentEventTimeLimit.isInitialized) || (mostUrgentEventTimeLimit.endDate > eventTimeLimit.endDate))
                        {
                            mostUrgentEventTimeLimit = eventTimeLimit;
                            // A Local time reference makes the chrono count in local time.
                            m_EventChrono.UseLocalTime = (currentEvent.definition.timeReference == (int)InGameEvent.TimeReference.Local);
                            m_EventChrono.value = mostUrgentEventTimeLimit;
                        }
                    }
                    else
                    {
                        // The ending phase is checked only outside the warning phase, and the
                        // chrono is hidden in this branch.
                        if(ingameEventMananger.IsThisEventInEndingPhase(currentEvent))
                        {
                            if (Game.currentGameState != null && !Game.currentGameState.inGameEventNotificationOnWorldMapDuringEndingSeen)
                            {
                                if (InGameNotificationManager.Instance.GetNotificationDisplayCount(InGameNotificationZoneType.InGameEventButtonWorldMap) == 0)
                                {
                                    InGameNotificationManager.Instance.AddNotification(InGameNotificationZoneType.InGameEventButtonWorldMap, bounceOnAffiliates: true);
                                }

                                Game.currentGameState.inGameEventNotificationOnWorldMapDuringEndingSeen = true;
                            }
                        }
                        m_EventChrono.gameObject.SetActive(false);
                    }                
                }
                else
                {
                    // Hidden while there are no events; a later update can show it again.
                    this.gameObject.SetActive(false);
                }
            }
        }

        //*\\ '''Public Callbacks''' //*\\
        //*\\ Callbacks for the UI //*\\

        public void OnWorldMapShowed(WorldMapFlowView worldMapFlowView)
        {
            // Scheduling this IUpdatable hands PerformUpdate to the Scheduler.
            Scheduler.Schedule(this);
        }        
    }
}
