/*
 * Tracks staff unique bonuses during a match simulation and shows them in the HUD. While enabled
 * it listens to the simulation runner. Each simulated step recomputes the player's tennis level
 * bonus through UniqueBonusManager, switches the tennis level animator between Staff and NoStaff,
 * and refreshes the bonus texts, sprites, bar offset and tactic reward view. Cards with a staff
 * bonus are registered and removed by ID, and their merged impact decides whether the staff tactic
 * icon appears or disappears. Enabling and disabling clear the card registry and the step counter,
 * and disabling sets the base tennis level bonus back to 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// Pairs the tennis level impact and the energy impact of one card's staff bonus; the
	/// constructor takes the tennis level first.
	/// </summary>
	public class CardUniqueBonusImpact
	{
		public StaffTacticBonusAffectEnergy impactEnergy;

		public StaffTacticBonusAffectTL impactTennisLevel;

		public CardUniqueBonusImpact(StaffTacticBonusAffectTL tl, StaffTacticBonusAffectEnergy energy)
		{
			impactEnergy = energy;
			impactTennisLevel = tl;
		}
	}

	public class UniqueBonusController : MonoBehaviour
	{
		[SerializeField]
		private Tennis.SimulationRunner m_SimulationRunner;

		[SerializeField]
		private Animator m_TennisLevelAnimator;

		[SerializeField]
		private Text m_BonusValue;

		[SerializeField]
		private Text m_BonusText;

		[SerializeField]
		private Image m_BonusPortrait;

		[SerializeField]
		private Image m_BonusIcon;

		/// <summary>
		/// Impacts of the cards in play, keyed by card ID; a repeated ID is refused.
		/// </summary>
		private Dictionary<string, CardUniqueBonusImpact> m_CurrentCardsIDsWithStaffBonus = new Dictionary<string, CardUniqueBonusImpact>();

		/// <summary>
		/// Whether Appears was the last icon trigger fired, so each show or hide fires only once.
		/// </summary>
		private bool m_StaffTacticsDisplayed = false;

		[SerializeField]
		private GameObject m_StaffIconTacticTL_Player;

		[SerializeField]
		private FloatBarMeterV2 m_PlayerTennisLevelBar;

		/// <summary>
		/// Last trigger fired on the tennis level animator, Staff or NoStaff, so that a trigger is
		/// set only when the state changes.
		/// </summary>
		private string m_LastTriggerStaffTieBreak = string.Empty;

		private Tennis.SimulationRunner simulationRunner
		{
			get
			{
				// ?? checks only the reference, so FindObjectOfType runs only while the field
				// holds nothing, and its result is cached in the field.
				return m_SimulationRunner ?? (m_SimulationRunner = FindObjectOfType<Tennis.SimulationRunner>());
			}
		}

		private void OnEnable()
		{
			// Cleared before the check, so an empty registry fires no Disappears trigger.
			m_StaffTacticsDisplayed = false;
			UniqueBonusManager.Instance.debugNbSteps = 0;
			m_CurrentCardsIDsWithStaffBonus.Clear();
			CheckStaffIconToDisplay();
			// Unity's bool conversion is false for a missing or destroyed runner, and that skips
			// all runner work.
			if ((bool)simulationRunner)
			{
				m_TennisLevelAnimator.ResetTrigger("Staff");
				m_TennisLevelAnimator.ResetTrigger("NoStaff");
				m_TennisLevelAnimator.SetTrigger("NoStaff");
				m_LastTriggerStaffTieBreak = "NoStaff";
				// Only a non-empty surface ID sets the base bonus; otherwise the base keeps its
				// previous value until the first step.
				if (simulationRunner.surfaceId != string.Empty && simulationRunner.surfaceId != null)
				{
					UniqueBonusManager.Instance.SetTennisLevelUniqueBonusToBaseTL(UniqueBonusManager.Instance.GetTennisLevelBonusForSurfaceAndAllSurfaces(simulationRunner.surfaceId));
				}
				// These listeners are removed in OnDisable, so each enable adds one of each.
				simulationRunner.onStepSimulated.AddListener(OnStepCompleted);
				simulationRunner.onSimulationEnd.AddListener(RemoveAllStaffs);
			}
		}

		private void OnDisable()
		{
			UniqueBonusManager.Instance.debugNbSteps = 0;
			m_CurrentCardsIDsWithStaffBonus.Clear();
			CheckStaffIconToDisplay();
			if ((bool)simulationRunner)
			{
				simulationRunner.onStepSimulated.RemoveListener(OnStepCompleted);
				simulationRunner.onSimulationEnd.RemoveListener(RemoveAllStaffs);
				UniqueBonusManager.Instance.SetTennisLevelUniqueBonusToBaseTL(0f);
			}
		}

		public void RemoveAllStaffs()
		{
			ResetAllTriggers();
			m_StaffIconTacticTL_Player.GetComponent<Animator>().SetTrigger("Disappears");
		}

		private void ResetAllTriggers()
		{
			// Triggers are reset only on an animator that is active and enabled.
			if (m_StaffIconTacticTL_Player.GetComponent<Animator>().isActiveAndEnabled)
			{
				m_StaffIconTacticTL_Player.GetComponent<Animator>().ResetTrigger("Disappears");
				m_StaffIconTacticTL_Player.GetComponent<Animator>().ResetTrigger("Appears");
			}
		}

		public void PlayerCardWithStaffBonusUsed(string id, CardUniqueBonusImpact affect)
		{
			// A repeated ID logs an error and keeps the first impact; the icon is checked again
			// either way.
			if (!m_CurrentCardsIDsWithStaffBonus.ContainsKey(id))
			{
				m_CurrentCardsIDsWithStaffBonus.Add(id, affect);
			}
			else
			{
				Debug.LogError("Problem tactic used same ID " + id + " " + affect);
			}
			CheckStaffIconToDisplay();
		}

		public void PlayerCardEnded(string id)
		{
			// An unknown ID is ignored.
			if (m_CurrentCardsIDsWithStaffBonus.ContainsKey(id))
			{
				m_CurrentCardsIDsWithStaffBonus.Remove(id);
			}
			CheckStaffIconToDisplay();
		}

		public void CheckStaffIconToDisplay()
		{
			CardUniqueBonusImpact cardUniqueBonusImpact = new CardUniqueBonusImpact(StaffTacticBonusAffectTL.None, StaffTacticBonusAffectEnergy.None);
			using (Dictionary<string, CardUniqueBonusImpact>.ValueCollection.Enumerator enumerator = m_CurrentCardsIDsWithStaffBonus.Values.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					CardUniqueBonusImpact current = enumerator.Current;
					// Tennis level merge: the first value other than None is taken. Once a value
					// is held, any other differing value turns it into Both, and Both then stays.
					// Two cards with the same value keep that value; two different values give
					// Both.
					if (current.impactTennisLevel != cardUniqueBonusImpact.impactTennisLevel && cardUniqueBonusImpact.impactTennisLevel != StaffTacticBonusAffectTL.Both)
					{
						if (cardUniqueBonusImpact.impactTennisLevel == StaffTacticBonusAffectTL.None)
						{
							cardUniqueBonusImpact.impactTennisLevel = current.impactTennisLevel;
						}
						else
						{
							cardUniqueBonusImpact.impactTennisLevel = StaffTacticBonusAffectTL.Both;
						}
					}
					// Energy counts only while the player is below base energy and has no
					// unlimited-energy matches left; once set to Player it stays for the rest of
					// the loop.
					if (current.impactEnergy == StaffTacticBonusAffectEnergy.Player && Game.currentGameState.playerProfileDB.player.gameplay.energy < GameConfiguration.energyConfiguration.baseEnergy && Game.currentGameState.playerProfileDB.player.gameplay.unlimitedEnergyMatches <= 0)
					{
						cardUniqueBonusImpact.impactEnergy = StaffTacticBonusAffectEnergy.Player;
					}
				}
			}
			ResetAllTriggers();
			if (m_StaffIconTacticTL_Player.GetComponent<Animator>().isActiveAndEnabled)
			{
				// Any non-zero impact shows the icon. While the animator is inactive nothing is
				// triggered and m_StaffTacticsDisplayed keeps its value.
				if (cardUniqueBonusImpact.impactTennisLevel != 0 || cardUniqueBonusImpact.impactEnergy != 0)
				{
					if (!m_StaffTacticsDisplayed)
					{
						m_StaffIconTacticTL_Player.GetComponent<Animator>().SetTrigger("Appears");
						m_StaffTacticsDisplayed = true;
					}
				}
				else if (m_StaffTacticsDisplayed)
				{
					m_StaffIconTacticTL_Player.GetComponent<Animator>().SetTrigger("Disappears");
					m_StaffTacticsDisplayed = false;
				}
			}
		}

		private void OnStepCompleted(Tennis.MatchSimulator.StepLog arg0)
		{
			UniqueBonusManager.Instance.debugNbSteps++;
			UpdateTLPlayer();
		}

		public void UpdateTLPlayer()
		{
			float tennisLevelBonusForSurfaceAndAllSurfaces = UniqueBonusManager.Instance.GetTennisLevelBonusForSurfaceAndAllSurfaces(simulationRunner.surfaceId);
			float currentTennisLevelBonus = UniqueBonusManager.Instance.GetCurrentTennisLevelBonus(simulationRunner);
			// The base bonus is the surface bonus plus the current staff bonus, so 2 and 1.5 give
			// 3.5.
			UniqueBonusManager.Instance.SetTennisLevelUniqueBonusToBaseTL(tennisLevelBonusForSurfaceAndAllSurfaces + currentTennisLevelBonus);
			// Both triggers are cleared on every step, and one is set again only if the Staff or
			// NoStaff state has changed.
			m_TennisLevelAnimator.ResetTrigger("Staff");
			m_TennisLevelAnimator.ResetTrigger("NoStaff");
			if (currentTennisLevelBonus > 0f)
			{
				if (m_LastTriggerStaffTieBreak != "Staff")
				{
					m_TennisLevelAnimator.SetTrigger("Staff");
					m_LastTriggerStaffTieBreak = "Staff";
				}
				DataModel.StaffClass bestContextualBonusFromStaff = UniqueBonusManager.Instance.GetBestContextualBonusFromStaff(simulationRunner);
				// Texts and sprites change only when a best staff is found; otherwise the last
				// ones shown remain.
				if (bestContextualBonusFromStaff != null)
				{
					m_BonusValue.text = LorriTra.I18N.Format("ID_STAFF_UNIQUE_BONUS_IN_MATCH_VALUE", currentTennisLevelBonus);
					m_BonusText.text = LorriTra.I18N.GetFormat(bestContextualBonusFromStaff.uniqueBonusMatchDescription, false);
					m_BonusPortrait.sprite = Sprites.GetSprite(bestContextualBonusFromStaff.portraitId);
					m_BonusIcon.sprite = Sprites.GetSprite(bestContextualBonusFromStaff.uniqueBonusIconID);
				}
				// The bar is optional; it shows the staff bonus as an offset, or 0 when there is
				// no bonus.
				if (m_PlayerTennisLevelBar != null)
				{
					m_PlayerTennisLevelBar.SetStaffOffset(currentTennisLevelBonus);
				}
			}
			else
			{
				if (m_PlayerTennisLevelBar != null)
				{
					m_PlayerTennisLevelBar.SetStaffOffset(0f);
				}
				if (m_LastTriggerStaffTieBreak != "NoStaff")
				{
					m_TennisLevelAnimator.SetTrigger("NoStaff");
					m_LastTriggerStaffTieBreak = "NoStaff";
				}
			}
			float totalValueForUniqueBonus = UniqueBonusManager.Instance.GetTotalValueForUniqueBonus(DataModel.UniqueBonusCategory.TACTIC_POSITIVE_EFFECT);
			if (totalValueForUniqueBonus > 0f)
			{
				DataModel.StaffClass bestContributionTo = UniqueBonusManager.Instance.GetBestContributionTo(DataModel.UniqueBonusCategory.TACTIC_POSITIVE_EFFECT, false);
				// The total is truncated for display, so 2.9 shows as 2.
				int extra = (int)totalValueForUniqueBonus;
				if (bestContributionTo != null)
				{
					m_StaffIconTacticTL_Player.GetComponent<StaffUniqueBonusRewardView>().SetStaff(extra, bestContributionTo.portraitId, "ID_STAFF_UNIQUE_BONUS_TACTICS", bestContributionTo.uniqueBonusIconID);
				}
			}
		}
	}
}
