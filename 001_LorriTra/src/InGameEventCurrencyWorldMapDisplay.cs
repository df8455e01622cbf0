/*
 * Shows the event currency icon and amount on the world map. On Start it subscribes once to three
 * global events: world map shown, grinding details shown and event currency changed, and does an
 * immediate refresh. Each event only schedules this object on the scheduler, which later calls
 * PerformUpdate. PerformUpdate reads the first collectable event, sets the icon and amount, and
 * shows or hides all child objects.
 */
namespace LorriTra
{
    using UnityEngine;
    using _Scheduler;
    using UnityEngine.UI;

    public class InGameEventCurrencyWorldMapDisplay : MonoBehaviour, IUpdatable
    {
        [SerializeField]
        private Text m_CurrencyValue;
        [SerializeField]
        private Image m_CurrencyIcon;

        private bool m_Registered = false;

        public void Start()
        {
            // m_Registered guards against adding the listeners twice and tells OnDestroy whether
            // there is anything to remove.
            if(!m_Registered)
            {
                GlobalEvents.AddListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
                GlobalEvents.AddListener<GrindingDetailsAppFlowView>(GlobalEventsIds.GEVENT_GRINDINGS_SHOWED, OnGrindingDetailsShowed);
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_PLAYER_EC_CHANGED, OnECChanged);
                m_Registered = true;
                // Refreshes at once so the display is correct before any event arrives.
                PerformUpdate();
            }
        }

        public void OnDestroy()
        {
            if(m_Registered)
            {
                GlobalEvents.RemoveListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
                GlobalEvents.RemoveListener<GrindingDetailsAppFlowView>(GlobalEventsIds.GEVENT_GRINDINGS_SHOWED, OnGrindingDetailsShowed);
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_PLAYER_EC_CHANGED, OnECChanged);
            }
        }

        public void OnWorldMapShowed(WorldMapFlowView worldMapFlowView)
        {
            // Scheduling instead of updating directly lets the scheduler run PerformUpdate later.
            Scheduler.Schedule(this);
        }

        public void OnGrindingDetailsShowed(GrindingDetailsAppFlowView grindingsFlowView)
        {
            Scheduler.Schedule(this);
        }

        public void OnECChanged(bool changed)
        {
            Scheduler.Schedule(this);
        }

        public void PerformUpdate()
        {
            InGameEventsManager eventsManager = InGameEventsManager.Instance;
            if(eventsManager != null)
            {
                DataModel.InGameEvent firstInGameEvent = eventsManager.GetFirstCollectableInGameEvent();
                if( firstInGameEvent != null)
                {
                    // The icon id comes from the layout config for the event's campaign. If no
                    // sprite is found under that id, a fixed fallback sprite id is used.
                    Sprite viewSprite = Sprites.GetSprite(eventsManager.GetEventLayoutConfig(firstInGameEvent.definition.campaignID).eventCurrencyIcon);
                    if(viewSprite == null)
                    {
                        viewSprite = Sprites.GetSprite("ID_EVENT_SPRITE_CURRENCY_ICON_EVENT_RECURRING_001");
                    }
                    m_CurrencyIcon.sprite = viewSprite;
                    
                    // Shows the player's balance of this event's own currency.
                    int ecAmount = eventsManager.GetECAmount(firstInGameEvent.definition.eventCurrencyID);
                    m_CurrencyValue.text = ecAmount.ToString();
                    ToggleChildren(true);
                }
                else
                {
                    // Without a collectable event, every child is hidden. A missing manager
                    // changes nothing at all.
                    ToggleChildren(false);
                }
            }
        }

        private void ToggleChildren(bool enable = true)
        {
            // Toggles each direct child only; the object itself stays active, so the listeners
            // keep working.
            for (int i = 0; i < transform.childCount; ++i)
            {
                transform.GetChild(i).gameObject.SetActive(enable);
            }
        }
    }
}
