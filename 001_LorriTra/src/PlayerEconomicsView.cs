using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// The player's soft and hard currency, redrawn whenever either changes.
    /// </summary>
    public class PlayerEconomicsView : ValueViewBase<DataModel.PlayerProfile>
    {
        [SerializeField] private Text m_SoftCurrencyText = null;
        [SerializeField] private Text m_HardCurrencyText = null;

        public override void DoPerformUpdate()
        {
            // Nothing is drawn until a profile is set.
            if (!value)
            {
                return;
            }

            m_SoftCurrencyText.text = value.currency.softCurrency.ToString();
            m_HardCurrencyText.text = value.currency.hardCurrency.ToString();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Listens only while enabled. The event's amount is ignored, because both totals are
            // re-read from the profile.
            GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, OnCurrencyChanged);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, OnCurrencyChanged);
        }

        private void OnCurrencyChanged(int amount)
        {
            Scheduler.Schedule(this);
        }
    }
}
