/*
 * Clears the running flag of the assigned tactic slot pastille when its highlight animation
 * reports being finished.
 */
using UnityEngine;

namespace LorriTra
{
    public class TacticsCraftingSlotPastilleTrigger : MonoBehaviour
    {
        [SerializeField]
        private TacticSlotViewPastilleNew m_TacticsSlotViewPastille = null;
        public void TriggerHighlightAnimationFinished()
        {
            m_TacticsSlotViewPastille.m_PastilleCraftAnimationRunning = false;
        }
    }
}
