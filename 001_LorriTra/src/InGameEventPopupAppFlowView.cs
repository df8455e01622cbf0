using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Page of the live in-game event opened from the world map button: the event's header texts
    /// and background, and the time left before it ends.
    /// </summary>
    public class InGameEventPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private Text m_HeaderText1 = null;

        [SerializeField]
        private Text m_HeaderText2 = null;

        [SerializeField]
        private Image m_HeaderBackground = null;

        [SerializeField]
        private UI.TimeLimitProgressBar m_EventChrono = null;

        /// <summary>
        /// Shows the first event, the one the world map button opens.
        /// </summary>
        internal void Initialize()
        {
            InGameEventsManager eventsManager = InGameEventsManager.Instance;
            InGameEvent currentEvent = eventsManager != null ? eventsManager.GetFirstInGameEvent() : null;
            if (currentEvent == null)
            {
                Debug.LogError("InGameEventPopup> no event");
                return;
            }

            string campaignId = currentEvent.definition.campaignID;
            InGameEventTextConfiguration textConfiguration = eventsManager.GetEventTextConfig(campaignId);
            m_HeaderText1.text = I18N.GetFormat(textConfiguration.mainHeaderText1);
            m_HeaderText2.text = I18N.GetFormat(textConfiguration.mainHeadertext2);
            m_HeaderBackground.sprite = Sprites.GetSprite(eventsManager.GetEventLayoutConfig(campaignId).mainHeaderBackground);

            m_EventChrono.UseLocalTime = currentEvent.definition.timeReference == (int)InGameEvent.TimeReference.Local;
            m_EventChrono.value = eventsManager.GetTimeRemainingBeforeEnd(currentEvent);
        }
    }
}
