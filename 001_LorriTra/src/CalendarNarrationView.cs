/*
 * Plays the end-of-week calendar animation, in which a strip of week slots shows the tournaments
 * still to come and a highlight steps across them to the season end. Initialize writes the rank
 * line and calls GetTournamentsInformations, which fills the slots and takes the first step. Each
 * later LaunchHighlight call moves one slot on. EndNarration dismisses the view and routes to NPC
 * retirement or home. m_ActualWeekHighlighted and m_HolesWeek carry state between these calls.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using LorriTra._Router;
using System.Linq;

using LorriTra.DataModel;
using LorriTra.Tennis;

using LorriTra.UI;

namespace LorriTra
{
	public class CalendarNarrationView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{				
		[SerializeField]	UILimitedListNoData m_Weeks;
		[SerializeField]	Text m_YearText;
		[SerializeField]	Text m_RankPointsText;
		[SerializeField]	Text m_NextYearText;

		/// <summary>
		/// Index of the highlighted slot; LaunchHighlight clears that slot, then advances the index
		/// by one.
		/// </summary>
		int m_ActualWeekHighlighted = 0;

		List<int> m_HolesWeek = new List<int>();

		internal void Initialize()
		{
			if(Game.currentGameState != null)
			{
				m_RankPointsText.text = I18N.Format("ID_CALENDAR_MAIN_RANK_POINTS", 
				                                    Game.currentGameState.playerProfileDB.player.gameplay.rank,
				                                    Game.currentGameState.playerProfileDB.player.gameplay.score);

				GetTournamentsInformations();
			}
			// With SkipEndOfWeek set the narration ends right away, after any slot filling above.
			if(PersistentData.Instance.SkipEndOfWeek)
				EndNarration();
		}

		public void LaunchAnimationNextSeason()
		{
			int seasonId;
			// At week 1 or earlier the season has rolled over, so the previous season is shown;
			// for example week 1 of season 3 gives seasonId 2 and a next-year label of 3.
			if (Game.currentGameState.currentWeek > 1)
			{
				seasonId = Game.currentGameState.currentSeason;
			}
			else
			{
				seasonId = Game.currentGameState.currentSeason - 1;
			}

			m_NextYearText.text = I18N.Format("ID_CALENDAR_MAIN_YEAR", seasonId + 1);

			animator.SetTrigger("NextSeason");
			Audio.Play("ID_AUDIO_EOW_NARRATION_NEXT_YEAR_APPEARS");
		}

		public void LaunchAnimationPreviousSeason()
		{
			animator.SetTrigger("PreviousSeason");
			Audio.Play("ID_AUDIO_EOW_NARRATION_PREVIOUS_YEAR_APPEARS");
		}

		public void LaunchHighlight()
		{
			bool shortTransition = true;

			// The transition is chosen before the index moves: it is long only when m_HolesWeek
			// holds the current index plus one.
			if (m_HolesWeek.Contains(m_ActualWeekHighlighted + 1))
				shortTransition = false;

			m_Weeks.GetInstanceAtDataIndex(m_ActualWeekHighlighted).GetComponent<TournamentSimpleView>().CleanHighlight();

			m_ActualWeekHighlighted++;

			// Forced retirement ends the narration after clearing the old highlight, without
			// starting a new one.
			if(PersistentData.Instance.ForceRetirement)
			{
				EndNarration();
				return;
			}
			if (m_Weeks.dataCount < m_ActualWeekHighlighted && m_HolesWeek.Contains(m_ActualWeekHighlighted + 1))
			{
				m_Weeks.GetInstanceAtDataIndex(m_ActualWeekHighlighted).GetComponent<TournamentSimpleView>().LaunchAnimationHighlightBrievly(shortTransition);
			}
			else if (m_HolesWeek.Contains(m_ActualWeekHighlighted + 1))
			{
				EndNarration();
			}
			else if (Game.currentGameState.currentWeek <= 1)
			{
				m_Weeks.GetInstanceAtDataIndex(m_ActualWeekHighlighted).GetComponent<TournamentSimpleView>().LaunchAnimationHighlightEndOfYear(shortTransition);
			}
			else
			{
				m_Weeks.GetInstanceAtDataIndex(m_ActualWeekHighlighted).GetComponent<TournamentSimpleView>().LaunchAnimationHighlight(shortTransition);
			}
		}

		public void EndNarration()
		{
			DismissView();
			// Retirements are computed only after a rollover past the first season or when
			// retirement is forced; week 1 of season 1 goes straight home.
			if( (Game.currentGameState.currentWeek <= 1 && Game.currentGameState.currentSeason > 1) || PersistentData.Instance.ForceRetirement)
			{
				List<string> retired = new List<string>();
				List<string> fired = new List<string>();
				List<string> retiredBoss = new List<string>();
				Ranking.CalculateNPCRetirements(Game.currentGameState, ref retired, ref fired, ref retiredBoss);

				PersistentData.Instance.SetRetiredIDs(retired, fired);

				if (PersistentData.Instance.IsThereRetiredNPC())
				{
					Router.DispatchTo(new Request("/npcretirement"), true);
				}
				else
				{
					Router.DispatchTo(new Request("/home"), true);
				}
			}
			else
			{
				Router.DispatchTo(new Request("/home"), true);
			}

			// The hide trigger is set after the next screen has been requested.
			animator.SetTrigger("HiddenAfterEndOfSeason");
		}

		void GetTournamentsInformations()
		{
			int seasonId;
			if (Game.currentGameState.currentWeek > 1)
			{
				seasonId = Game.currentGameState.currentSeason;
			}
			else
			{
				seasonId = Game.currentGameState.currentSeason - 1;
			}
			m_YearText.text = I18N.Format("ID_CALENDAR_MAIN_YEAR", seasonId);


			// Playable tournaments (weekPlayable not 0) are bucketed by weekNumber minus one, and
			// definitions is indexed by seasonId minus one, so weeks and seasons are both 1-based.
			var definitions = Tournaments.GetAllTournaments();
			List<List<TournamentDefinition>> elemTournamentOrdered = new List<List<TournamentDefinition>>();
			for(int i = 0; i < Tournaments.GetSeasonMaxWeek(seasonId); i++)
			{
				elemTournamentOrdered.Add(new List<TournamentDefinition>());
			}

			m_HolesWeek.Clear();

			foreach(TournamentDefinition elemtournament in definitions[seasonId - 1].definitions)
			{
				if(elemtournament.weekPlayable != 0)
					elemTournamentOrdered[ elemtournament.weekNumber - 1 ].Add(elemtournament);
			}

			// Every slot is reset, and slot 0 always shows the tournament that has just ended.
			for (int i = 0; i < m_Weeks.itemCapacity; i++)
			{
				m_Weeks.GetInstanceAtDataIndex(i).GetComponent<TournamentSimpleView>().Reset();
			}

			m_Weeks.GetInstanceAtDataIndex(0).GetComponent<TournamentSimpleView>().ForceActualTournamentEnded();

			if (Game.currentGameState.currentWeek > 1)
			{
				int weekEnumID = 1;
				// Weeks from 2 up that are numbered at least currentWeek and hold tournaments fill
				// slots 1, 2, ... in order until capacity runs out; for example currentWeek 5 with
				// tournaments in weeks 5, 7 and 8 fills slots 1 to 3.
				for (int i = 1; i < elemTournamentOrdered.Count; i++)
				{
					if (elemTournamentOrdered[i].Count > 0)
					{
						bool hasCreated = false;

						if (i+1 > Game.currentGameState.currentWeek-1)
						{
							if (weekEnumID < m_Weeks.itemCapacity)
							{
								m_Weeks.GetInstanceAtDataIndex(weekEnumID).GetComponent<TournamentSimpleView>().ResetLogosTournaments();
								m_Weeks.GetInstanceAtDataIndex(weekEnumID).GetComponent<TournamentSimpleView>().SetTournamentWeek(i + 1);

								for (int j = 0; j < elemTournamentOrdered[i].Count; j++)
								{
									m_Weeks.GetInstanceAtDataIndex(weekEnumID).GetComponent<TournamentSimpleView>().SetTournament(elemTournamentOrdered[i][j]);
									hasCreated = true;
								}
							}
						}

						if (hasCreated)
						{
							weekEnumID += 1;
						}
					}
				}
				// Starting at 0, the first step clears slot 0 and moves the highlight to slot 1.
				m_ActualWeekHighlighted = 0;
				LaunchHighlight();

				// The slot after the last filled one shows the season end and later slots hide; a
				// full strip gets neither.
				if (weekEnumID < m_Weeks.itemCapacity)
				{
					m_Weeks.GetInstanceAtDataIndex(weekEnumID).GetComponent<TournamentSimpleView>().LaunchEndOfSeason();
					for (int i = weekEnumID + 1; i < m_Weeks.itemCapacity; i++)
					{
						m_Weeks.GetInstanceAtDataIndex(i).GetComponent<TournamentSimpleView>().LaunchEndOfSeasonHide();
					}
				}
			}
			else
			{
				m_NextYearText.text = I18N.Format("ID_CALENDAR_MAIN_YEAR", seasonId);

				int weekEnumID = 1;

				// After a rollover, a player qualified for either finals gets the season end in
				// slot 1; otherwise slot 1 shows the first tournament of the last week, which must
				// hold one, and the season end moves to slot 2.
				PersistentData.Instance.IsPlayerQualifiedForFinals = PlayerHelpers.IsQualifiedForMasterFinals() || PlayerHelpers.IsQualifiedForNextGenFinals();

				if (!PersistentData.Instance.IsPlayerQualifiedForFinals)
				{
					weekEnumID += 1;

					int weekMaxSeason = Tournaments.GetSeasonMaxWeek(seasonId);

					var firstView = m_Weeks.GetInstanceAtDataIndex(1).GetComponent<TournamentSimpleView>();
					firstView.SetTournamentWeek(weekMaxSeason);
					firstView.SetTournament(elemTournamentOrdered[weekMaxSeason-1][0]);
				}
				// Starting one slot before the season end slot, the first step lands on it.
				m_ActualWeekHighlighted = weekEnumID - 1;
				LaunchHighlight();

				m_Weeks.GetInstanceAtDataIndex(weekEnumID).GetComponent<TournamentSimpleView>().LaunchEndOfSeason();

				for (int i = weekEnumID + 1; i < m_Weeks.itemCapacity; i++)
				{
					m_Weeks.GetInstanceAtDataIndex(i).GetComponent<TournamentSimpleView>().LaunchEndOfSeasonHide();
				}
			}

			PersistentData.Instance.IsPlayerQualifiedForFinals = false;
		}
	}
}
