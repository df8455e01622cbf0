using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// Class handling pickable tactics final set steps
	/// <para> Manages pickable zones NPC and player</para>
	/// Instanciate 4 final set pickable tactics for each zone and their linked data
	/// Shows player what is clickable
	/// NPC picks its tactics randomly while the timer runs
	/// Each 'pick' is logged to analytics
	/// </summary>
	public class PickableTacticsFinalSetHandler : MonoBehaviour
	{
		#region Fields

		/// <summary>
		/// Reference of title text
		/// </summary>
		[SerializeField]
		private Text m_TitleText;

		/// <summary>
		/// Reference of timer image
		/// </summary>
		[SerializeField]
		private Image m_timerImage;

		/// <summary>
		/// Reference of limited list for NPC pickable tactics
		/// </summary>
		[SerializeField]
		private UILimitedListNoData m_NPCPickableTactics;

		/// <summary>
		/// Reference of limited list for player pickable tactics
		/// </summary>
		[SerializeField]
		private UILimitedListNoData m_PlayerPickableTactics;

		/// <summary>
		/// Reference of final set event view
		/// </summary>
		[SerializeField]
		private FinalSetEventView m_FinalSetEventView;

		/// <summary>
		/// Max time allowed to player to pick a tactic
		/// </summary>
		private int m_TimerMax = 3;

		/// <summary>
		/// [IS private] Remianing time to pick, anything <0 assume timer is stopped
		/// </summary>
		private float m_TimerRemaining = -1;

		/// <summary>
		/// [IS private] Nummber of player tactics to pick
		/// </summary>
		private int m_NumberOfPickableTacticsPlayer = -1;

		/// <summary>
		/// [IS private] Nummber of NPC tactics to pick
		/// </summary>
		private int m_NumberOfPickableTacticsNPC = -1;

		/// <summary>
		/// [IS private] List of chosen tactics by player
		/// </summary>
		private List<MatchTacticCardClass> m_ChosenTacticsPlayer = new List<MatchTacticCardClass>();

		/// <summary>
		/// [IS private] List of chosen tactics by NPC
		/// </summary>
		private List<MatchTacticCardClass> m_ChosenTacticsNPC = new List<MatchTacticCardClass>();

		/// <summary>
		/// [IS private] list of timer when the AI is going to pick a tactic
		/// </summary>
		private List<float> m_PickTimeNPC = new List<float>();

		#endregion Fields

		#region Public Methods

		/// <summary>
		/// Distribute tactic to player or NPC depending on origin
		/// </summary>
		public void OnTacticChosen(MatchTacticCardClass taticChosen, bool isNPC)
		{
			// NPC picks are neither null-checked nor logged to analytics, and they never end the
			// pick phase early; only the player's count or the timer does.
			if (isNPC)
			{
				m_ChosenTacticsNPC.Add(taticChosen);
			}
			else
			{
				// A null pick is still added to the player's list, so it counts toward the pick
				// limit but is not logged.
				if (taticChosen != null)
				{
					AppAnalytics.finalSetTacticPicked(PersistentData.Instance.GrindingMatchStarted ? AppAnalytics.MatchTypeValues[1] : AppAnalytics.MatchTypeValues[2], taticChosen.matchTacticCardClassId, taticChosen.titleId);
				}
				m_ChosenTacticsPlayer.Add(taticChosen);
				// Once the player reaches the allowed count, clicking is locked and the phase ends
				// at once, so the remaining NPC picks are forced through OnEndTimer.
				if (m_ChosenTacticsPlayer.Count == m_NumberOfPickableTacticsPlayer)
				{
					PreventClickTactics();
					// stopping timer
					this.m_TimerRemaining = -1;
					// OnEndTimer runs every still-pending NPC pick before TimerEnded announces the
					// hands.
					OnEndTimer();
				}
			}
		}

		private void PreventClickTactics()
		{
			// Always walks four slots, so both limited lists must hold at least four instances.
			for (int i = 0; i < 4; i++)
			{
				var currentTactic = m_PlayerPickableTactics.GetInstanceAtDataIndex(i).GetComponent<TacticFinalSetPickable>();
				currentTactic.LockTacticIfNeccessary();
			}
		}

		/// <summary>
		/// Finalize tactic picking
		/// </summary>
		void TimerEnded()
		{
			// Ambiance SFX is resumed here, when the pick timer ends.
			Audio.ResumeImmediatlyAllSFXAmbiance();		// unmute after tactic timer end
			PreventClickTactics();
			AppAnalytics.finalSetSequenceEnded(PersistentData.Instance.GrindingMatchStarted ? AppAnalytics.MatchTypeValues[1] : AppAnalytics.MatchTypeValues[2], m_NumberOfPickableTacticsPlayer, m_ChosenTacticsPlayer.Count);
			// NONPLAYABLE and PLAYABLE keys are always both present, even with empty lists, so listeners can
			// index either one.
			Dictionary<ProfileType, List<string>> pickedTactics = new Dictionary<ProfileType, List<string>>();
			pickedTactics.Add(ProfileType.NONPLAYABLE, new List<string>());
			foreach (MatchTacticCardClass cardClass in m_ChosenTacticsNPC)
			{
				pickedTactics[ProfileType.NONPLAYABLE].Add(cardClass.matchTacticCardClassId);
			}
			pickedTactics.Add(ProfileType.PLAYABLE, new List<string>());
			foreach (MatchTacticCardClass cardClass in m_ChosenTacticsPlayer)
			{
				pickedTactics[ProfileType.PLAYABLE].Add(cardClass.matchTacticCardClassId);
			}
			// The flag is set before the event is pushed, so listeners see it already raised when
			// the hand update arrives.
			FinalSetTacticManager.Instance.ShouldUpdateHands = true;
			GlobalEvents.PushEvent<Dictionary<ProfileType, List<string>>>(GlobalEventsIds.GEVENT_HAND_UPDATED, pickedTactics);
			m_FinalSetEventView.HideAfterPick();
		}

		/// <summary>
		/// Pick a random choosable tactic for NPC
		/// </summary>
		public void PickRandomTacticNpc()
		{
			// Guard for the case where the NPC has already reached its allowed count; logged and
			// ignored.
			if (m_NumberOfPickableTacticsNPC == m_ChosenTacticsNPC.Count)
			{
				Debug.LogError("Can't get random tactic, nb tactics OK " + m_ChosenTacticsNPC.Count);
				return;
			}
			List<TacticFinalSetPickable> currentChoosable = new List<TacticFinalSetPickable>();
			// getting all choosable tactic
			for (int i = 0; i < 4; i++)
			{
				var currentTacticPickableTactic = m_NPCPickableTactics.GetInstanceAtDataIndex(i).GetComponent<TacticFinalSetPickable>();
				// available and clickable -> choosable
				if (currentTacticPickableTactic != null && currentTacticPickableTactic.m_Tactic != null && currentTacticPickableTactic.m_CurrenState == TacticPickableState.AvailableClickable)
				{
					currentChoosable.Add(currentTacticPickableTactic);
				}
			}
			// Every NPC slot is initialized in the Hide state, so whether any slot is
			// AvailableClickable depends on TacticFinalSetPickable; when none is, only the error
			// is logged.
			if (currentChoosable.Count > 0)
			{
				// taking a rancdom choosable tactic and say it is picked
				currentChoosable[Random.Range(0, currentChoosable.Count)].TacticHasBeenChosen();
			}
			else
			{
				Debug.LogError("no choosable tactics ?");
			}
		}

		/// <summary>
		/// Reset/ Start timer from Max Value of timer
		/// </summary>
		public void StartTimer()
		{
			this.m_TimerRemaining = this.m_TimerMax;
		}

		/// <summary>
		/// Unity native function called on each frame, updated timer data
		/// </summary>
		private void Update()
		{
			// The timer is stopped whenever the remaining time is at or below zero (see the -1
			// sentinel), and a zero max is skipped so the fill ratio below never divides by zero.
			if (this.m_TimerRemaining > 0 && m_TimerMax > 0)
			{
				// Fill grows from 0 to 1 as time runs out; for example, with a max of 3 and 1.5
				// left, fill is 0.5.
				this.m_timerImage.fillAmount = (this.m_TimerMax - this.m_TimerRemaining) / this.m_TimerMax;
				// Unscaled time keeps the countdown running even when Time.timeScale is zero.
				this.m_TimerRemaining -= Time.unscaledDeltaTime;
				for (int i = 0; i < m_PickTimeNPC.Count; i++)
				{
					// Pick times count down from the max, so a pick fires once the remaining time
					// falls to or below its scheduled value. RemoveAt shifts later entries left,
					// so the next entry is only checked on the following frame.
					if (m_PickTimeNPC[i] >= m_TimerRemaining)
					{
						m_PickTimeNPC.RemoveAt(i);
						PickRandomTacticNpc();
					}
				}
				// Only the first tick that reaches zero lands here, because OnEndTimer sets the
				// sentinel to -1.
				if (this.m_TimerRemaining <= 0)
				{
					OnEndTimer();
				}
			}
		}

		private void OnEndTimer()
		{
			// The timer is stopped before the forced picks, so Update cannot fire again while the
			// phase is being finalized.
			this.m_TimerRemaining = -1;
			this.m_timerImage.fillAmount = 1;
			// One forced NPC pick is made for each scheduled time still pending, so the NPC always
			// ends up with its full count.
			for (int i = 0; i < m_PickTimeNPC.Count; i++)
			{
				PickRandomTacticNpc();
			}
			m_PickTimeNPC.Clear();
			TimerEnded();
		}

		/// <summary>
		/// Initializes pickable tactics, returns false if there is nothing for the player to pick
		/// </summary>
		public bool InitializeAndGetIsDisplayed(List<PlayerProfile> participants)
		{
			if (GameConfiguration.TacticFinalSetObject == null)
			{
				Debug.LogError("No TacticFinalSetObject");
				return false;
			}
			m_ChosenTacticsPlayer.Clear();
			m_ChosenTacticsNPC.Clear();
			m_TimerMax = GameConfiguration.TacticFinalSetObject.GetNumberSecondsPickTactic();
			// Falls back to 2 when there is no active tournament or it has no definition.
			int numberOfRoundToWin = 2;
			Tournament currTourn = Tournaments.GetActiveTournament(null);
			if (currTourn != null && currTourn.definition != null)
			{
				numberOfRoundToWin = currTourn.definition.setsGagnants;
			}
			foreach (PlayerProfile participant in participants)
			{
				List<string> currHand = FinalSetTacticManager.Instance.GetCurrentHand(participant.id.type);
				if (participant.id.type == ProfileType.PLAYABLE)
				{
					m_NumberOfPickableTacticsPlayer = GameConfiguration.TacticFinalSetObject.GetPickableTactics(participant.id.type == ProfileType.PLAYABLE, participant.inventory.numberOfCardSlots, numberOfRoundToWin);
					// The pick count is capped by the free card slots; for example, 5 slots with 3
					// cards in hand allows at most 2 picks.
					int numberOfTacticToInsert = participant.inventory.numberOfCardSlots - currHand.Count;
					if (m_NumberOfPickableTacticsPlayer > numberOfTacticToInsert)
					{
						m_NumberOfPickableTacticsPlayer = numberOfTacticToInsert;
					}
					// Returning here leaves the chosen lists cleared, but the title, slots and NPC
					// pick times are not set up.
					if (m_NumberOfPickableTacticsPlayer <= 0)
					{
						// no room for other tactics, skip this mecanic
						return false;
					}
				}
				else
				{
					AIDeck currAIDeck = NPCDeckBuilder.GetDeckForNPC(participant.gameplay.rank, participant.playStyle);
					if (currAIDeck != null)
					{
						m_NumberOfPickableTacticsNPC = GameConfiguration.TacticFinalSetObject.GetPickableTactics(participant.id.type == ProfileType.PLAYABLE, currAIDeck.deckContent.Count, numberOfRoundToWin);
						// The NPC's capacity is the size of its AI deck, not an inventory slot
						// count.
						int numberOfTacticToInsert = currAIDeck.deckContent.Count - currHand.Count;
						if (m_NumberOfPickableTacticsNPC > numberOfTacticToInsert)
						{
							m_NumberOfPickableTacticsNPC = numberOfTacticToInsert;
						}
					}
				}
			}
			List<string> pickableTacticsPlayer = new List<string>();
			List<string> pickableTacticsNPC = new List<string>();
			foreach (PlayerProfile participant in participants)
			{
				if (participant.id.type == ProfileType.PLAYABLE)
				{
					pickableTacticsPlayer = FinalSetTacticManager.Instance.GetListPickableTactics(participant, FinalSetTacticManager.Instance.GetCurrentForbiddenCardsToPick(participant.id.type));
				}
				else
				{
					pickableTacticsNPC = FinalSetTacticManager.Instance.GetListPickableTactics(participant, FinalSetTacticManager.Instance.GetCurrentForbiddenCardsToPick(participant.id.type));
				}
			}
			// The counts are also capped by how many distinct tactics are actually offered.
			if (m_NumberOfPickableTacticsPlayer > pickableTacticsPlayer.Count)
			{
				m_NumberOfPickableTacticsPlayer = pickableTacticsPlayer.Count;
			}
			if (m_NumberOfPickableTacticsNPC > pickableTacticsNPC.Count)
			{
				m_NumberOfPickableTacticsNPC = pickableTacticsNPC.Count;
			}
			// NPC must pick at least as many tactics as player unless he cant pick anymore
			if (m_NumberOfPickableTacticsNPC > m_NumberOfPickableTacticsPlayer)
			{
				// Draws a value from the player's count up to the NPC maximum, both inclusive. For
				// example, with a player count of 1 and an NPC maximum of 3, the result is 1, 2 or
				// 3.
				m_NumberOfPickableTacticsNPC = UnityEngine.Random.Range(m_NumberOfPickableTacticsPlayer, m_NumberOfPickableTacticsNPC + 1); // max is exclusive on that function
			}
			// When the player has no tactics offered, the slots keep their previous state and the
			// method returns false below.
			if (pickableTacticsPlayer.Count > 0)
			{
				Initialize(pickableTacticsPlayer, pickableTacticsNPC);
			}
			if (m_NumberOfPickableTacticsPlayer == 0)
			{
				m_TitleText.text = I18N.GetFormat("ID_FINAL_SET_TACTICS_PICK_0_TACTICS", false);
			}
			else if (m_NumberOfPickableTacticsPlayer == 1)
			{
				m_TitleText.text = I18N.Format("ID_FINAL_SET_TACTICS_PICK_TACTICS_SINGULAR", m_NumberOfPickableTacticsPlayer);
			}
			else
			{
				m_TitleText.text = I18N.Format("ID_FINAL_SET_TACTICS_PICK_TACTICS_PLURAL", m_NumberOfPickableTacticsPlayer);
			}
			m_PickTimeNPC.Clear();
			for (int i = 0; i < m_NumberOfPickableTacticsNPC; i++)
			{
				// Pick moments land in the first 90% of the countdown, measured as remaining time;
				// for example, with a max of 3 they fall between 0 and 2.7.
				m_PickTimeNPC.Add(UnityEngine.Random.Range(0, m_TimerMax * 0.9f));
			}
			return pickableTacticsPlayer.Count > 0;
		}
		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Initialize pickable tactics
		/// </summary>
		/// <param name="pickableTacticsPlayer">List of tactics to display for player</param>
		/// <param name="pickableTacticNPC">List of tactics to display for NPC</param>
		void Initialize(List<string> pickableTacticsPlayer, List<string> pickableTacticNPC)
		{
			// init and display tactics for player
			for (int i = 0; i < pickableTacticsPlayer.Count; i++)
			{
				TacticFinalSetPickable currentTactic = m_PlayerPickableTactics.GetInstanceAtDataIndex(i).GetComponent<TacticFinalSetPickable>();
				// Assumes no more than four pickable tactics, since only four slot instances are
				// addressed.
				currentTactic.InitializeTacticAndDisplay(TacticPickableState.AvailableClickable, pickableTacticsPlayer[i], this);
			}
			// set left button empty when not enough for player
			for (int i = pickableTacticsPlayer.Count; i < 4; i++)
			{
				TacticFinalSetPickable currentTactic = m_PlayerPickableTactics.GetInstanceAtDataIndex(i).GetComponent<TacticFinalSetPickable>();
				currentTactic.InitializeTacticAndDisplay(TacticPickableState.Empty, string.Empty, this);
			}
			// init and display tactics for NPCs
			for (int i = 0; i < pickableTacticNPC.Count; i++)
			{
				TacticFinalSetPickable currentTactic = m_NPCPickableTactics.GetInstanceAtDataIndex(i).GetComponent<TacticFinalSetPickable>();
				// NPC tactics are loaded but kept hidden from the player.
				currentTactic.InitializeTacticAndDisplay(TacticPickableState.Hide, pickableTacticNPC[i], this);
			}
			// set left button empty when not enough for NPC
			for (int i = pickableTacticNPC.Count; i < 4; i++)
			{
				TacticFinalSetPickable currentTactic = m_NPCPickableTactics.GetInstanceAtDataIndex(i).GetComponent<TacticFinalSetPickable>();
				currentTactic.InitializeTacticAndDisplay(TacticPickableState.Hide, string.Empty, this);
			}
		}
		#endregion Private Methods
	}
}
