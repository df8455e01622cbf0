/*
 * Drives an animator into one of four energy states for a player profile: unlimited while
 * unlimited-energy matches remain, otherwise exhausted, tired or normal from the configured
 * thresholds. Nothing changes for a null profile or an inactive animator.
 */
using LorriTra;
using LorriTra.DataModel;
using LorriTra.UI;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
namespace LorriTra
{
	public class EnergyBarViewState : ValueViewBase<DataModel.PlayerProfile>
	{

		[SerializeField]
		private Animator		m_Animator;
		[SerializeField]
		private string		m_NormalTrigger = "normal";
		[SerializeField]
		private	string		m_TiredTrigger = "tired";
		[SerializeField]
		private	string		m_ExhaustedTrigger = "exhausted";
		[SerializeField]
		private	string		m_EnergyUnlimitedTrigger = "unlimited";

		public override void	DoPerformUpdate()
		{
			if (value == null)
			{
				return;
			}
			UpdateTriggers();
		}

		private int				getEnergyLevel()
		{
			EnergyThreshold[]	levels = GameConfiguration.energyThresholds;
			float				energy = this.value.gameplay.energy;

			// Returns the first band whose next threshold is above the energy: if levels[1] is 30
			// and levels[2] is 60, energy 45 gives 1. Energy at or above every later threshold
			// gives 2.
			for (int i = 0; i < levels.Length - 1; i++)
			{
				if (energy < levels[i + 1].energyPercentage)
					return i;
			}
			return 2;
		}

		private void			UpdateTriggers()
		{
			if (m_Animator.isActiveAndEnabled == false)
				return;

			// All four triggers are cleared first so only the one set below stays pending.
			m_Animator.ResetTrigger(m_EnergyUnlimitedTrigger);
			m_Animator.ResetTrigger(m_ExhaustedTrigger);
			m_Animator.ResetTrigger(m_TiredTrigger);
			m_Animator.ResetTrigger(m_NormalTrigger);
			if (value.gameplay.unlimitedEnergyMatches > 0)
			{
				m_Animator.SetTrigger(m_EnergyUnlimitedTrigger);
			}
			else
			{
				int		energyLevel = getEnergyLevel();
				if (energyLevel == 0)
				{
					m_Animator.SetTrigger(m_ExhaustedTrigger);
				}
				if (energyLevel == 1)
				{
					m_Animator.SetTrigger(m_TiredTrigger);
				}
				if (energyLevel == 2)
				{
					m_Animator.SetTrigger(m_NormalTrigger);
				}

			}
		}
	}

}
