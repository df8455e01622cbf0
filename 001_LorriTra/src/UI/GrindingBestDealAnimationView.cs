/*
 * Fires one of two animator triggers and sets a counter text from how many grinding partners use
 * an energy entry with a nonzero grindingType. The count is recomputed whenever the
 * world-map-shown global event fires.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace LorriTra.UI
{
    public class GrindingBestDealAnimationView : LorriTra.UI.ValueViewBase<LorriTra.DataModel.PlayerProfile>
    {
        [SerializeField]
        Animator m_Animator;

        [SerializeField]
        string m_BestDealTrigger = "BestDeal";

        [SerializeField]
        string m_NoBestDealTrigger = "NoBestDeal";

        [SerializeField]
        Text m_NotificationCount;

        /// <summary>
        /// Stops the listener from being added twice, since Start can run both from Initialize and
        /// from Unity.
        /// </summary>
        bool m_Registered;

        public void Initialize()
        {
            Start();//call directly, sometime start is not called because it's not activated
        }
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
            // The listener is removed only if it was actually added.
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
            }
        }

        public override void DoPerformUpdate()
        {
            // While the animator is missing or inactive, neither the triggers nor the count text
            // are updated.
            if (m_Animator != null && m_Animator.isActiveAndEnabled)
            {
                // Both triggers are cleared first, so only the one set below stays pending.
                m_Animator.ResetTrigger(m_BestDealTrigger);
                m_Animator.ResetTrigger(m_NoBestDealTrigger);

                int numberOfBestDeals = 0;

                // Ensures GrindingPartners is filled before counting; this can regenerate partners
                // and reseed Unity's Random.
                GrindingAppFlowView.InitializeOpponents();
                for (int i = 0; i < PersistentData.Instance.GrindingPartners.Count; i++)
                {
                    if (GameConfiguration.grindingEnergyUsage[PersistentData.Instance.GrindingPartners[i].EnergyLossIndex].grindingType != 0)
                    {
                        numberOfBestDeals++;
                    }
                }

                if (numberOfBestDeals > 0)
                {
                    m_Animator.SetTrigger(m_BestDealTrigger);
                }
                else
                {
                    m_Animator.SetTrigger(m_NoBestDealTrigger);
                }

                if (m_NotificationCount != null)
                {
                    m_NotificationCount.text = numberOfBestDeals.ToString();
                }
            }
        }

        public void OnWorldMapShowed(WorldMapFlowView worldMapFlowView)
        {
            DoPerformUpdate();
        }
    }
}
