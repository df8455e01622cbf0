/*
 * Shows the energy of one match participant during a simulated match. On each update it takes the
 * profile from the value list whose id type matches m_profileType and caches it. It reads that
 * player's energy level from the simulation runner and fires animator triggers when the level
 * changes since the last update. Moves towards 0 fire "upgrade", moves back towards 2 fire
 * "downgrade" plus the red feedback sound. UpdateText sets the status label and skill penalty
 * separately. Level 0 shows the exhausted text, 1 the tired text, and 2 hides both.
 */
namespace LorriTra
{
	using DataModel;
	using Tennis;
	using static LorriTra.Tennis.MatchSimulator;
	using UI;
	using UnityEngine;
	using UnityEngine.UI;

	public class EnergyEventController : ValueViewBase<System.Collections.Generic.List<PlayerProfile>, StepLog>
	{

		[SerializeField]
		private Animator m_Animator;

		[SerializeField]
		private SimulationRunner m_simulationRunner;

		[SerializeField]
		private Text m_Text;

		[SerializeField]
		private Transform m_TextTennisLevelPenalty;


		//Can't use a dictionary because Animator needs strings to create triggers
		[SerializeField]
		private string m_DowngradeTrigger = "downgrade";
		[SerializeField]
		private string m_UpgradeTrigger = "upgrade";
		[SerializeField]
		private string m_TiredTrigger = "tired";
		[SerializeField]
		private string m_ExhaustedTrigger = "exhausted";
		[SerializeField]
		private string m_NeutralTrigger = "neutral";


		[SerializeField]
		private ProfileType m_profileType = ProfileType.PLAYABLE;

		/// <summary>
		/// Set on the first update that finds a match and never cleared, so later changes to the
		/// value list do not swap the profile.
		/// </summary>
		private PlayerProfile m_PlayerProfile = null;

		[SerializeField]
		private string m_TextTired = "Tired";

		[SerializeField]
		private string m_TextExhausted = "Exhausted";

		/// <summary>
		/// Starts at 2 so the first observed drop to 1 fires the tired transition.
		/// </summary>
		private int previousEnergyLevel = 2;

		public override void DoPerformUpdate()
		{
			if (value == null)
				return;

			if (m_PlayerProfile == null)
				m_PlayerProfile = getProfileByType();

			UpdateTriggers();
		}

		public void UpdateText()
		{
			if (m_PlayerProfile == null)
				return;

			int currentEnergy = m_simulationRunner.GetPlayerEnergyLevel(m_PlayerProfile.id);

			// The energy level is used as an index into the energy thresholds. A skillImpact of
			// 0.75 gives -(0.25 * 100) = -25.
			int penaltyScore = -Mathf.FloorToInt((1.0f - GameConfiguration.energyThresholds[currentEnergy].skillImpact) * 100f);

			if (m_TextTennisLevelPenalty != null)
				UIHelpers.SetViewValue(m_TextTennisLevelPenalty, penaltyScore);

			// Only levels 0, 1 and 2 are handled; any other level leaves both labels as they were.
			if (currentEnergy == 0)
			{
				m_Text.gameObject.SetActive(true);
				m_Text.text = I18N.Format(m_TextExhausted);
				m_TextTennisLevelPenalty.gameObject.SetActive(true);
			}		

			if (currentEnergy == 1)
			{
				m_Text.gameObject.SetActive(true);
				m_Text.text = I18N.Format(m_TextTired);
				m_TextTennisLevelPenalty.gameObject.SetActive(true);
			}
				
			if (currentEnergy == 2)
			{
				m_Text.gameObject.SetActive(false);
				m_Text.text = string.Empty;
				m_TextTennisLevelPenalty.gameObject.SetActive(false);
			}
				
			
		}

		private void UpdateTriggers()
		{
			if (m_PlayerProfile == null)
				return;
			
			int currentEnergy = m_simulationRunner.GetPlayerEnergyLevel(m_PlayerProfile.id);
			bool hasWinner = false;
			
			// The only transition into 0 handled is from 1. A jump straight from 2 to 0 matches no
			// branch and fires no trigger.
			if (currentEnergy == 0 && previousEnergyLevel == 1)
			{
				m_Animator.SetTrigger(m_UpgradeTrigger);
				m_Animator.SetTrigger(m_ExhaustedTrigger);
			}
			
			if (currentEnergy == 1 && previousEnergyLevel == 2)
			{
				m_Animator.SetTrigger(m_UpgradeTrigger);
				m_Animator.SetTrigger(m_TiredTrigger);
			}
			if (currentEnergy == 1 && previousEnergyLevel == 0)
			{
				m_Animator.SetTrigger(m_DowngradeTrigger);
				m_Animator.SetTrigger(m_TiredTrigger);
				LaunchSoundRedFeedbackAppears();
			}

			// Recovering to 2 from either lower level fires downgrade and then neutral, and plays
			// the red feedback sound.
			if (currentEnergy == 2)
			{
				if (previousEnergyLevel == 1 || previousEnergyLevel == 0)
				{
					m_Animator.SetTrigger(m_DowngradeTrigger);
					m_Animator.SetTrigger(m_NeutralTrigger);
					LaunchSoundRedFeedbackAppears();
				}
					
			}

			// Stored after all comparisons so the next update compares against this level.
			previousEnergyLevel = currentEnergy;

			if (value2.matchLog != null)
				hasWinner = value2.matchLog.hasAWinner;

			// A finished match also fires the neutral trigger, on top of any transition triggers
			// set above.
			if (hasWinner)
				m_Animator.SetTrigger(m_NeutralTrigger);
		}

		private PlayerProfile getProfileByType()
		{
			// Returns the first profile with the matching id type, or null. When it is null,
			// UpdateText and UpdateTriggers do nothing.
			for (int i = 0; i < value.Count; i++)
			{
				if (value[i].id.type == m_profileType)
					return value[i];
			}
			return null;
		}

		public void LaunchSoundAttackEnergyMoves()
		{
			
			int currentEnergy = m_simulationRunner.GetPlayerEnergyLevel(m_PlayerProfile.id);

			// Full energy uses one sound id; tired and exhausted share the "_2" variant.
			if (currentEnergy == 2)
				Audio.Play("ID_AUDIO_MATCH_ENERGY_ATTACK_RELOAD_MOVES");
			else
				Audio.Play("ID_AUDIO_MATCH_ENERGY_ATTACK_RELOAD_2_MOVES");
			
		}

		public void LaunchSoundAttackEnergyPositionned()
		{

			int currentEnergy = m_simulationRunner.GetPlayerEnergyLevel(m_PlayerProfile.id);

			if(currentEnergy == 2)
				Audio.Play("ID_AUDIO_MATCH_ENERGY_ATTACK_RELOAD_POSITIONNED");
			else
				Audio.Play("ID_AUDIO_MATCH_ENERGY_ATTACK_RELOAD_2_POSITIONNED");
		}

		public void LaunchSoundRedFeedbackAppears()
		{

			int currentEnergy = m_simulationRunner.GetPlayerEnergyLevel(m_PlayerProfile.id);

			if (currentEnergy == 2)
				Audio.Play("ID_AUDIO_MATCH_ENERGY_ATTACK_RED_FEEDBACK");
			else
				Audio.Play("ID_AUDIO_MATCH_ENERGY_ATTACK_RED_FEEDBACK_2");
		}

	}

}
