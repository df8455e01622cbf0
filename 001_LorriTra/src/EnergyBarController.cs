/*
 * Drives an energy bar animator for one player, chosen by profile type from the bound profile
 * list. On each update the matching profile is looked up and cached. The simulation runner's
 * energy level for that player, from 0 to 2, is then compared with the last level seen to fire one
 * transition trigger.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra {
    public class EnergyBarController : ValueViewBase<List<PlayerProfile>> {
        [SerializeField]
        private Animator m_Animator;

        [SerializeField]
        private Tennis.SimulationRunner m_simulationRunner;

        private PlayerProfile m_PlayerProfile;

        [SerializeField]
        private string m_TiredTrigger = "tired";
        [SerializeField]
        private string m_ExhaustedTrigger = "exhausted";
        [SerializeField]
        private string m_EnergyNormalTrigger = "normal";
        [SerializeField]
        private string m_EnergyUnlimitedTrigger = "unlimited";
        [SerializeField]
        private string m_EnergyReloadTrigger = "reload";

        [SerializeField]
        private ProfileType m_profileType = ProfileType.PLAYABLE;

        /// <summary>
        /// Starts at 2, so a player already at full energy fires no trigger on the first update.
        /// </summary>
        private int previousEnergyLevel = 2;

        public override void DoPerformUpdate ()
        {
            if(value == null)
                return;

            // The lookup repeats on later updates for as long as no profile of the wanted type has
            // been found.
            if(m_PlayerProfile == null)
            {
                m_PlayerProfile = getProfileByType ();
            }

            UpdateTriggers ();
        }

        public void Reload()
        {
            m_Animator.SetTrigger(m_EnergyReloadTrigger);
        }

        void UpdateTriggers()
        {
            if(m_PlayerProfile == null)
                return;

            // While unlimited-energy matches remain, the unlimited trigger is set and the last
            // seen level is left untouched.
            if (m_PlayerProfile.gameplay.unlimitedEnergyMatches > 0)
                m_Animator.SetTrigger (m_EnergyUnlimitedTrigger);
            else {
                int energy = m_simulationRunner.GetPlayerEnergyLevel (m_PlayerProfile.id);
                // Triggers fire only on these exact steps: 2 to 1 fires tired, 1 to 0 fires
                // exhausted, and anything else to 2 fires normal. For example, going from 2
                // straight to 0 sets none.
                if (energy == 0 && previousEnergyLevel == 1)
                    m_Animator.SetTrigger (m_ExhaustedTrigger);
                if (energy == 1 && previousEnergyLevel == 2)
                    m_Animator.SetTrigger (m_TiredTrigger);
                if (energy == 2 && previousEnergyLevel != 2)
                    m_Animator.SetTrigger (m_EnergyNormalTrigger);
                previousEnergyLevel = energy;
            }
        }

        private PlayerProfile getProfileByType()
        {
            // Returns the first profile whose id type matches, or null when none does.
            for(int i = 0; i < value.Count; i++)
            {
                if(value[i].id.type == m_profileType)
                    return value[i];
            }

            return null;
        }
    }
}
