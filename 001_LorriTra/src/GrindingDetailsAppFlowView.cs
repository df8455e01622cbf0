using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The grinding partners page reached from the home and after a grinding match: one list
    /// item per partner, with its profile and match offer.
    /// </summary>
    public class GrindingDetailsAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private UI.UILimitedListNoData m_GrindingPlayers = null;

        /// <summary>
        /// Builds or refreshes the partners, fills one item each, then tells the listeners the
        /// page is shown.
        /// </summary>
        internal void Initialize()
        {
            GrindingAppFlowView.InitializeOpponents();

            m_GrindingPlayers.DeactivateAllInstances();

            for (int i = 0; i < PersistentData.Instance.GrindingPartners.Count; i++)
            {
                Transform item = m_GrindingPlayers.GetInstanceAtDataIndex(i);

                if (item != null)
                {
                    item.gameObject.SetActive(true);

                    UIHelpers.SetViewValue<DataModel.PlayerProfile>(item, PersistentData.Instance.GrindingPartners[i].OpponentProfile);
                    UIHelpers.SetViewValue<PersistentData.GrindingOpponent>(item, PersistentData.Instance.GrindingPartners[i]);
                }
            }

            GlobalEvents.PushEvent<GrindingDetailsAppFlowView>(GlobalEventsIds.GEVENT_GRINDINGS_SHOWED, this);
        }

        internal string GetAnimatorTriggerPropertyShow()
        {
            return m_AnimatorTriggerProperty_Show;
        }

        /// <summary>
        /// Changes the trigger that the next Show sets.
        /// </summary>
        internal void SetAnimatorTriggerPropertyShow(string trigger)
        {
            m_AnimatorTriggerProperty_Show = trigger;
        }
    }
}
