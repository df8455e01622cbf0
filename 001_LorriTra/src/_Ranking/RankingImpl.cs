/*
 * Keeps the weekly world ranking of the managed player and the NPCs, and replaces retiring NPCs
 * between seasons. Once an official tournament is over, CalculateAndUpdateWeekRanking logs every
 * entry's week score, sets the player's new score, moves NPC scores through SimulateNPCRanking,
 * re-ranks, and refreshes leaderboards. SimulateNPCRanking either resets NPC scores to their
 * starting values or moves each NPC by its real tournament gain or by a random step-based delta,
 * then applies configured score corrections. CalculateNPCRetirements ages NPCs, swaps retirees for
 * generated ones, rebuilds the entry list and then calls AllocateCurrentPotentialRanks. The shared
 * state is m_PotentialPerRank, built lazily from the rank-to-points configuration, plus the rank
 * thresholds loaded by InitRankingConfigurationValues.
 */
using System.Linq;
using System.Collections.Generic;
using System;

using UnityEngine;

using LorriTra.Tennis;
using LorriTra.DataModelView;
using LorriTra.DataModel;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;
using GameState = LorriTra.DataModel.GameState;
using TournamentCategory = LorriTra.DataModel.TournamentCategory;
using Helpers = LorriTra.Tennis.Helpers;

namespace LorriTra._Ranking
{
	/// <summary>
	/// Implementation of IRanking whose only instance state is the lazily built per-rank points
	/// table and three thresholds; every other input is read from the GameState passed in or from
	/// static Game and GameConfiguration data.
	/// </summary>
	[Serializable]
	public class RankingImpl : IRanking
	{
		/// <summary>
		/// Index rank-1 holds the first points value of that rank's configuration entry: -1 where
		/// no entry exists and 0 where the entry has no points. Null until InitPotentialPerRank
		/// runs, and callers rebuild it only while it is null or empty.
		/// </summary>
		private int[] m_PotentialPerRank;
		/// <summary>
		/// Read only by CalculateNPCRetirements; while true, NPCs below the protected top ranks
		/// take their new score from the queue of previous scores instead of keeping their own.
		/// </summary>
		private bool m_GiveUpScoreOnRetirement = true;
		/// <summary>
		/// Size of the protected top band, counted in NPCs; InitRankingConfigurationValues
		/// overwrites the default of 5 when a general ranking configuration exists.
		/// </summary>
		private int m_MinRankToGiveUpScore = 5;
		/// <summary>
		/// NPCs whose rank number is at or below this value can move by their real tournament gains
		/// in SimulateNPCRanking; anyone ranked lower always gets a simulated delta.
		/// </summary>
		private int m_MinRankForRealisticScoreCalculation = 10;

		public bool IsRankingUpdatedForCurrentWeek(GameState gameState)
		{
			if (!gameState)
				return false;

			// Finds the managed player's log for the current season and week;
			// CalculateAndUpdateWeekRanking writes that log, so the result says whether this
			// week's update has already run. The log is returned through its bool conversion.
			RankingWeekLog weekLog = gameState.ranking.GetRankingWeekLogFor(gameState.playerProfileDB.player.id, gameState.currentSeason, gameState.currentWeek);
			return weekLog;
		}

		public bool IsLoggedTournamentCalendarSave(GameState gameState)
		{
			if (!gameState)
				return false;

			List<TournamentCalendarSave> lst = gameState.calendarTournaments;
			// Walks the calendar saves from newest to oldest and stops at the first one whose
			// tournament definition has the same week and season as the active normal tournament's
			// start week and season.
			for (int i = lst.Count - 1; i >= 0; --i)
			{
				var tournamentDefinition = Tournaments.GetTournament(lst[i].seasonNumber, lst[i].tournamentDefinitionId);
				if (tournamentDefinition.weekNumber == Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).startWeek && tournamentDefinition.seasonNumber == Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).season)
				{
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Called when a player scored points in a tournament.
		/// Will create a log in TournamentRanking for the tournament scoring, or updates if it already exists.
		/// </summary>
		/// <param name="gameState"> the game state </param>
		/// <param name="tournament">the tournament that the player won some points on </param>
		/// <param name="seasonNumber">the season number </param>
		/// <param name="scoringPlayer">the player (Usally NPC)</param>
		/// <param name="turnPassed">the number of turns that the player survived in the tournament</param>
		public void OnTournamentScored(GameState gameState, Tournament tournament, int seasonNumber, PlayerProfile scoringPlayer, int turnPassed)
		{
			// A negative turnPassed is rejected together with missing objects; the call only logs
			// a warning and changes nothing.
			if (!gameState || !tournament || !scoringPlayer || turnPassed < 0)
			{
				UnityEngine.Debug.LogWarningFormat("Invalid Argument OnTournamentScored({0}, {1}, {2}, {3})", gameState, tournament, scoringPlayer, turnPassed);
				return;
			}
			// The category's points list runs from the winner's share at index 0 down to the
			// earliest exit, so without it no score can be picked.
			TournamentCategory categoryLive = Tournaments.GetTournamentCategoryConfiguration(tournament.definition);
			if (!categoryLive || categoryLive.points.Count == 0)
			{
				UnityEngine.Debug.LogWarningFormat("Missing TournamentCategory {0} or points definition for this category", tournament.definition.categoryConfigurationID);
				return;
			}

			// Non-winners are shifted one place down the points list. The winner keeps add = 0, so
			// a full run by the winner reads points[0].
			int add = 1;
			if (scoringPlayer.id == tournament.GetWinner())
			{
				add = 0;
			}
			// Example with turnCount 7 and 8 points: a loser with turnPassed 5 gives clamp(2) + 1
			// = index 3, and the winner with turnPassed 7 gives index 0. A loser who lasted every
			// turn gets index 1.
			int turnPassedMin0Max10 = Mathf.Clamp(tournament.definition.turnCount - turnPassed, 0, categoryLive.points.Count - 1);
			int index = turnPassedMin0Max10 + add;

			// A second clamp is needed because add can push the index one past the last slot, e.g.
			// clamp result 7 + 1 = 8 with 8 points becomes 7.
			if (index < 0)
				index = 0;
			if (index >= categoryLive.points.Count)
				index = categoryLive.points.Count - 1;
			int pointCurrent = categoryLive.points[index];

			// Looks up a log keyed by definition id, season and player, so one log exists per
			// player, tournament and season.
			TournamentRanking matchingRankingLog = gameState.ranking.GetTournamentLogOfPlayer(tournament.definition.tournamentDefinitionId, seasonNumber, scoringPlayer.id);

			int pointLast = 0;
			// Finds the same-week tournament of the previous season among done tournaments; its
			// points are subtracted below so a new log records a net change.
			var definitionLast = PlayerHelpers.GetBySeasonAndWeekDoneTournamentDefinition(tournament.season - 1, tournament.definition.weekNumber).Key;
			if (definitionLast != null)
			{
				// Requires a calendar save for that week holding at least one match, because the
				// last match decides whether the final was won; an empty match list would throw.
				TournamentCalendarSave saveLast = PlayerHelpers.GetTournamentCalendarSaveBySeasonTime(definitionLast.seasonNumber, definitionLast.weekNumber);
				pointLast = PlayerHelpers.GetScoreOfTournamentByCategory(definitionLast, saveLast.playerTournamentMatchs.Count, saveLast.playerTournamentMatchs[saveLast.playerTournamentMatchs.Count - 1].playerWon);
			}

			// The first score for this player, tournament and season stores current minus
			// previous-season points, e.g. 250 now and 90 last year gives 160.
			if (!matchingRankingLog)
			{
				// create a new log for this kind of this 
				matchingRankingLog = new TournamentRanking()
				{
					profileId = scoringPlayer.id,
					score = pointCurrent - pointLast,
					seasonNumber = seasonNumber,
					tournamentDefinitionId = tournament.definition.tournamentDefinitionId,
					tournamentId = tournament.tournamentId,
					turnPassed = turnPassed
				};

				// Added to the shared list, so the next call for the same key takes the update
				// branch instead of creating a duplicate.
				gameState.ranking.tournamentRankingLogs.Add(matchingRankingLog);
			}
			else
			{
				// update existing log
				matchingRankingLog.score = pointCurrent;
				// The update branch overwrites both score and turn count; it does not add to the
				// previous values.
				matchingRankingLog.turnPassed = turnPassed;
			}
		}

		/// <summary>
		/// Copies two thresholds from the general ranking configuration. The realistic-score
		/// threshold is read from minRankForRandomScoreCalculation. When no configuration exists,
		/// the previous or default values stay in place.
		/// </summary>
		public void InitRankingConfigurationValues()
		{
			if (GameConfiguration.rankingGeneralConfiguration != null)
			{
				m_MinRankToGiveUpScore = GameConfiguration.rankingGeneralConfiguration.minRankToGiveUpScore;

				m_MinRankForRealisticScoreCalculation = GameConfiguration.rankingGeneralConfiguration.minRankForRandomScoreCalculation;
			}
		}

		public void CalculateAndUpdateWeekRanking(GameState gameState, IGameState mGameState, IGameLogs mGameLogs)
		{
			// Runs only once the official active tournament exists and has finished; otherwise the
			// ranking is left untouched.
			if (!gameState || !Game.hasOfficialActiveTournament || !Game.isOfficialActiveTournamentOver)
				return;

			RankingModel ranking = gameState.ranking;
			int currentSeason = gameState.currentSeason;
			int currentWeek = gameState.currentWeek;
			// Kept aside because the tournament class id of the active official instance is needed
			// for the log lookups further down.
			TournamentInstance currentOfficial = Tournaments.GetActiveTournamentInstance(gameState);
			
			// The managed player comes from the view layer, and its id._source is what the ranking
			// lookups below take.
			LorriTra.DataModelView.PlayerProfile managedPlayerProfile = mGameState.players.firstPlayer;

			int currentRankingRank = 0;
			int currentRankingScore = 0;				

			// Ranking work is done only when the active tournament's category resolves to the
			// Normal type; other types skip straight to the done-tournament bookkeeping.
			if (Tournaments.GetTournamentType(Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).definition.categoryId) == Tournament.TournamentType.Normal)
			{
				// Before any score changes, every rank from 1 to the maximum is written to this
				// week's log, and each entry's rank field is set to its position. Missing entries
				// are skipped.
				for (int rank = gameState.ranking.GetMaxRank(), i = 0; i < rank; ++i)
				{
					RankingEntry r = gameState.ranking.GetRank(i + 1);
					if (!r)
						continue;
					r.rank = i + 1;

					gameState.ranking.LogRankingWeekScore(r.profileId, gameState.currentSeason, gameState.currentWeek, r.score, r.rank);
				}

				// get the ranking entry of the managed player before the tournament score is applied
				RankingEntry rankingBeforeTournament = ranking.GetRank(managedPlayerProfile.id._source);
				// A managed player with no ranking entry leaves both locals at 0.
				if (rankingBeforeTournament != null)
				{
					currentRankingRank = rankingBeforeTournament.rank;
					currentRankingScore = rankingBeforeTournament.score;
				}

				// The new score is the player's score at the current season and week plus the
				// points this tournament gives for the last turn reached, with the winner taking
				// the top share.
				int tournamentScore = PlayerHelpers.GetScoreAt(gameState.currentSeason, gameState.currentWeek);

				bool isWinner = Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).GetWinner() == gameState.playerProfileDB.player.id;
				int turnPassed = Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).GetLastTurnOf(gameState.playerProfileDB.player.id, false);
				int scorePoints = PlayerHelpers.GetScoreOfTournamentByCategory(Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).definition, turnPassed, isWinner);

				// Assumes the managed player always has a ranking entry; a null result would throw
				// on the next line.
				RankingEntry matchingRank = gameState.ranking.GetRank(gameState.playerProfileDB.player.id);

				matchingRank.score = tournamentScore + scorePoints;
				// Logged a second time so this week's log for the player holds the post-tournament
				// score instead of the snapshot written in the loop.
				gameState.ranking.LogRankingWeekScore(gameState.playerProfileDB.player.id, gameState.currentSeason, gameState.currentWeek, matchingRank.score, matchingRank.rank);

				// WOLRD RANKING
				SimulateNPCRanking(gameState);

				// Runs after both the player's score and the NPC scores have moved, so the
				// recomputed ranking sees all of this week's changes.
				gameState.ranking.UpdateRanking(gameState.playerProfileDB);
			}

			// Add finished tournament to the list
			gameState.doneTournaments.Add(Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState));
			// Every finished active tournament is recorded here, whatever its type, and the done
			// list is then optimised on Game.currentGameState.
			UserData.OptimizeDoneTournaments(Game.currentGameState);

			// if the tournament is official
			if (Tournaments.GetTournamentType(Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).definition.categoryId) == Tournament.TournamentType.Normal)
			{
				// Prefers the class of the same-week tournament from last season; when there was
				// none, the current official class is used.
				var lastTournamentDefinition = PlayerHelpers.GetBySeasonAndWeekDoneTournamentDefinition(currentSeason - 1, currentWeek).Key;
				string classId = null;
				if (lastTournamentDefinition == null)
				{
					classId = currentOfficial.tournamentClass.tournamentClassId;
				}
				else
				{
					TournamentClass tcd = new TournamentClass(lastTournamentDefinition);
					classId = tcd.tournamentClassId;
				}

				// Reads the managed player's logs for last season's class and this season's class.
				// A missing log counts as score 0 and turnPassed 1.
				TournamentRanking tournamentLogOfCurrentTournmentRanking = ranking.GetTournamentLogOfPlayer(classId, currentSeason - 1, managedPlayerProfile.id._source);
				int worldRankingPointsEntryOld = (tournamentLogOfCurrentTournmentRanking != null) ? tournamentLogOfCurrentTournmentRanking.score : 0;

				TournamentRanking tournamentLogOfCurrentTournment = ranking.GetTournamentLogOfPlayer(currentOfficial.tournamentClass.tournamentClassId, currentSeason, managedPlayerProfile.id._source);
				int worldRankingPointsEntry = (tournamentLogOfCurrentTournment != null) ? tournamentLogOfCurrentTournment.score : 0;
				int tournamentRankingPointsTurnPssed = (tournamentLogOfCurrentTournment != null) ? tournamentLogOfCurrentTournment.turnPassed : 1;

				int tournamentRankingPointsTurnPssedOldRanking = (tournamentLogOfCurrentTournmentRanking != null) ? tournamentLogOfCurrentTournmentRanking.turnPassed : 1;

				int tournamentScore = 0;

				int currentTournamentRank = 0;
				// Re-reads the player's entry after UpdateRanking, so the rank and score here are
				// the new ones.
				RankingEntry rankingEntryPlayer = ranking.GetRank(managedPlayerProfile.id._source);
				if (rankingEntryPlayer != null)
				{
					currentTournamentRank = rankingEntryPlayer.rank;
					tournamentScore = rankingEntryPlayer.score;
				}

				// Update leaderBoards and score:

				LeaderBoardManager.Instance.UpdateCachedScoreAndAllLeaderBoards();
			}
		}

		public void SimulateNPCRanking(GameState gameState)
		{
			// Needs the ranking's entries list because the loops below index into it directly.
			if (gameState == null || gameState.ranking == null || gameState.ranking.entries == null)
			{
				Debug.LogError("No gamestate");
				return;
			}

			// Thresholds are reloaded on every call, so configuration changes take effect at the
			// next weekly simulation.
			InitRankingConfigurationValues();

			// Checks whether the player belongs to a named segmentation; membership can trigger a
			// one-time reset of NPC scores.
			bool mustResetRankingByLiveOps = PlayerHelpers.PlayerHasSegmentation("sgt_ts_reset_ranking");
			// A reset happens when the segmentation is present and not yet applied, or when the
			// persistent debug flag is set.
			if ((mustResetRankingByLiveOps && !Game.currentGameState.hasRankingBeenResetByLiveOps) || PersistentData.Instance.mustResetRankingToInitialDebug)
			{
				Debug.LogWarning("Resetting Ranking!");
				// The debug flag is consumed here, so a debug reset happens once.
				PersistentData.Instance.mustResetRankingToInitialDebug = false;
				if (!Game.currentGameState.hasRankingBeenResetByLiveOps)
					Game.currentGameState.hasRankingBeenResetByLiveOps = true; // means that the RESET_RANKING segmentation was applied for the first time.

				// NPC entries take initialPoints from the starting definitions in entry order,
				// skipping playable entries. For entries [NPC, player, NPC], i=0 uses definition
				// 0, the player raises playerIndex to 1, and i=2 uses definition 1.
				// startingPlayers needs at least as many items as there are NPC entries.
				NPCDefinition[] npcDefinition = GameConfiguration.startingPlayers;
				int playerCount = gameState.ranking.GetMaxRank();
				int playerIndex = 0;
				for (int i = 0; i < playerCount; ++i)
				{
					if (gameState.ranking.entries[i].profileId.type == ProfileType.NONPLAYABLE)
					{
						gameState.ranking.entries[i].score = npcDefinition[i - playerIndex].initialPoints;
					}
					else
					{
						playerIndex++;
					}
				}
				return;
			}
			else
			{
				// Clearing the flag while the segmentation is absent means a segmentation that is
				// added again triggers a new reset.
				if (!mustResetRankingByLiveOps)
					Game.currentGameState.hasRankingBeenResetByLiveOps = false;

				// Start empty, so if reading the saves throws, the missing data simply sends every
				// NPC down the simulated path.
				Dictionary<string, ScoreNPC> scoreGainedLastWeek = new Dictionary<string, ScoreNPC>();
				Dictionary<string, ScoreNPC> scoreGainedThisWeek = new Dictionary<string, ScoreNPC>();

				// NPC CONSISTENCE FIX
				try
				{
					scoreGainedLastWeek = GetScoreGainedThisWeekByNPCFromSave(gameState, gameState.currentSeason - 1, gameState.currentWeek);
					scoreGainedThisWeek = GetScoreGainedThisWeekByNPCFromSave(gameState, gameState.currentSeason, gameState.currentWeek);
				}
				catch (Exception ex)
				{
					Debug.LogError("An exception occured while calculating the NPC consistent scores: " + ex);
				}

				// Update the dictionnary and preparation of the specific dictionnary for the update
				Dictionary<string, ScoreNPCVariation> npcRankingVariation = new Dictionary<string, ScoreNPCVariation>();
				// Last season's same-week gains become scoreBefore with scoreAfter unknown (-1);
				// entries whose points were never resolved (-1) are left out.
				foreach (KeyValuePair<string, ScoreNPC> scoreBefore in scoreGainedLastWeek)
				{
					if (!npcRankingVariation.ContainsKey(scoreBefore.Key) && scoreBefore.Value.score != -1)
					{
						npcRankingVariation.Add(scoreBefore.Key, new ScoreNPCVariation(scoreBefore.Value.id, scoreBefore.Value.score, -1, scoreBefore.Value.tournamentCategoryID));
					}
				}

				// This week's gains fill scoreAfter, either on an existing entry or on a new one
				// whose scoreBefore is still unknown.
				foreach (KeyValuePair<string, ScoreNPC> scoreAfter in scoreGainedThisWeek)
				{
					if (!npcRankingVariation.ContainsKey(scoreAfter.Key) && scoreAfter.Value.score != -1)
					{
						npcRankingVariation.Add(scoreAfter.Key, new ScoreNPCVariation(scoreAfter.Value.id, -1, scoreAfter.Value.score, scoreAfter.Value.tournamentCategoryID));
					}
					else if (scoreAfter.Value.score != -1)
					{
						npcRankingVariation[scoreAfter.Key].scoreAfter = scoreAfter.Value.score;
					}
				}

				// Fills unknown scoreBefore values by estimate and drops entries without
				// scoreAfter. The dictionary that comes back holds only NPCs whose weekly gain can
				// be computed.
				Dictionary<string, ScoreNPCVariation> removableNPC = GetScoreSimulatedWithIncompleteInfos(npcRankingVariation, gameState.playerProfileDB);


				int maxRank = gameState.ranking.GetMaxRank();
				for (int i = 0; i < maxRank; ++i)
				{
					if(gameState.ranking.entries[i].profileId.type == ProfileType.NONPLAYABLE)
					{
						string playerProfileId = gameState.ranking.entries[i].profileId.id;
						int scoreBeforeVar = gameState.ranking.entries[i].score;

						// With a threshold of 10, an NPC at rank 12 is always simulated, while an
						// NPC at rank 3 uses its real gain if it has one.
						if (gameState.ranking.entries[i].rank > m_MinRankForRealisticScoreCalculation || !removableNPC.ContainsKey(playerProfileId))
						{
							// A null result means no step or potential score could be resolved,
							// and the entry keeps its score.
							RankingEntry entry = SimulateRankVariation(gameState.ranking.entries[i], gameState.playerProfileDB.GetPlayerProfile(playerProfileId), GameConfiguration.rankingSimulationConfiguration);
							if (entry != null)
								gameState.ranking.entries[i] = entry;
						}
						else
						{
							// The gain is points won this week minus points from the same week
							// last season, e.g. 500 in and 300 out gives +200. The score never
							// goes below 0.
							int gainedPoints = removableNPC[playerProfileId].scoreAfter - removableNPC[playerProfileId].scoreBefore;
							gameState.ranking.entries[i].score += gainedPoints;
							if (gameState.ranking.entries[i].score < 0)
							{
								gameState.ranking.entries[i].score = 0;
							}
						}
					}
				}

				// A correction failure is only logged, so the simulated scores above are kept.
				try
				{
					ApplyRankingScoreCorrections(gameState);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
		}

		private void ApplyRankingScoreCorrections(GameState gameState)
		{
			// Corrections come from a configuration array; a null array means no corrections run
			// and the saved campaign index is unchanged.
			RankingCorrectionConfiguration[] rankingCorrectionConfigurationDefinitions = GameConfiguration.rankingCorrectionConfigurationDefinitions;
			if (rankingCorrectionConfigurationDefinitions == null)
			{
				Debug.LogError("ApplyRankingScoreCorrections> Error: empty configuration");
				return;
			}

			// Check which rankings are impacted by rankingCorrectionConfigurationDefinitions
			// (we also find min and max ranks while at it)
			int minRank = -1;
			int maxRank = -1;
			int lastAppliedCorrectionIndex = -1;
			// Only active campaigns newer than the saved lastRankingCorrectionIndex count. They
			// set the rank range to correct and the highest campaign index to save afterwards.
			for (int i = 0; i < rankingCorrectionConfigurationDefinitions.Count(); ++i)
			{
				if (rankingCorrectionConfigurationDefinitions[i] != null && IsRankingCorrectionActive(rankingCorrectionConfigurationDefinitions[i]))
				{
					if (gameState.lastRankingCorrectionIndex < rankingCorrectionConfigurationDefinitions[i].campaignIndex)
					{
						if (minRank == -1 || rankingCorrectionConfigurationDefinitions[i].rank < minRank)
							minRank = rankingCorrectionConfigurationDefinitions[i].rank;
						if (maxRank == -1 || rankingCorrectionConfigurationDefinitions[i].rank > maxRank)
							maxRank = rankingCorrectionConfigurationDefinitions[i].rank;
						// When a correction is applied, the configuration file does not need to be changed
						// We save the correctionIndex from the last applied correction though
						if (lastAppliedCorrectionIndex < rankingCorrectionConfigurationDefinitions[i].campaignIndex)
							lastAppliedCorrectionIndex = rankingCorrectionConfigurationDefinitions[i].campaignIndex;
					}
				}
			}
			// Nothing pending: return early, without touching the saved campaign index.
			if (minRank <= 0 || maxRank <= 0 || minRank > maxRank)
				return;
			if (m_PotentialPerRank == null || m_PotentialPerRank.Length == 0)
			{
				InitPotentialPerRank();
			}

			// Apply corrections for each relevant rankings
			for (int i = minRank; i <= maxRank; ++i)
			{
				// The whole pass stops at the first rank i the points table cannot cover with
				// Length > i.
				if (m_PotentialPerRank == null || m_PotentialPerRank.Length <= i)
				{
					Debug.LogError("Error in PotentialRanks configuration (ranks <-> scores)");
					break;
				}
				// The theoretical top score for this rank; ranks with -1 or 0 are skipped.
				int scoreNormalMax = m_PotentialPerRank[i - 1];
				if (scoreNormalMax > 0)
				{
					RankingEntry rankingEntry = gameState.ranking.GetRank(i);
					if (rankingEntry != null && rankingEntry.profileId.type == ProfileType.NONPLAYABLE)
					{
						// Compute score difference compared to max score available for this rank (from theory)
						// Compute it as a percentage here
						float scoreDifference = ((float)rankingEntry.score / scoreNormalMax - 1.0f) * 100.0f;
						// Find configuration to correct score with configuration specific for this rank
						int matchingCorrection = -1;
						// Looks for correction entries for this exact rank whose minDiffWithTheory
						// the difference reaches. A later match replaces the chosen one when its
						// maxDiffWithTheory is at least as large, or when the chosen one is index
						// 0.
						for (int j = 0; j < rankingCorrectionConfigurationDefinitions.Count(); ++j)
						{
							if (rankingCorrectionConfigurationDefinitions[j] != null && IsRankingCorrectionActive(rankingCorrectionConfigurationDefinitions[j])
								&& rankingCorrectionConfigurationDefinitions[j].rank == i
								&& scoreDifference >= rankingCorrectionConfigurationDefinitions[j].minDiffWithTheory)
							{
								if (matchingCorrection <= 0 || rankingCorrectionConfigurationDefinitions[j].maxDiffWithTheory >= rankingCorrectionConfigurationDefinitions[matchingCorrection].maxDiffWithTheory)
								{
									matchingCorrection = j;
								}
							}
						}
						// Apply correction
						if (matchingCorrection >= 0)
						{
							// Rescaling correction V
							float scoreDiffScale = Util.LerpClamped(scoreDifference, rankingCorrectionConfigurationDefinitions[matchingCorrection].minDiffWithTheory, rankingCorrectionConfigurationDefinitions[matchingCorrection].maxDiffWithTheory, rankingCorrectionConfigurationDefinitions[matchingCorrection].minScoreRebalancing, rankingCorrectionConfigurationDefinitions[matchingCorrection].maxScoreRebalancing);
							// scoreDiffScale is a percentage from Util.LerpClamped over the
							// matching entry's ranges; the score gives up that share of its
							// distance from theory. Score 1200, theory 1000 and scale 50 gives
							// 1200 - round(200*50/100) = 1100.
							int correctedScore = rankingEntry.score - (int)Mathf.Round((rankingEntry.score - scoreNormalMax) * scoreDiffScale / 100.0f);
							// After rounding with the configured step, a result of 0 or below is
							// discarded and the old score stays.
							correctedScore = Util.RoundToNearest(correctedScore, rankingCorrectionConfigurationDefinitions[matchingCorrection].roundToTheNearest);
							if (correctedScore > 0)
							{
								rankingEntry.score = correctedScore;
							}
						}
					}
				}
			}
			// Saving the highest applied campaign index stops the same campaigns from running
			// again next week; an index of 0 or below is never saved.
			if (lastAppliedCorrectionIndex > 0)
			{
				gameState.lastRankingCorrectionIndex = lastAppliedCorrectionIndex;
			}
		}

		private bool IsRankingCorrectionActive(RankingCorrectionConfiguration correctionConfiguration)
		{
			// A correction is active only if it names a non-empty segment id and the player
			// belongs to that segmentation.
			return correctionConfiguration != null
				&& correctionConfiguration.activationSegmentId != null
				&& correctionConfiguration.activationSegmentId != string.Empty
				&& PlayerHelpers.PlayerHasSegmentation(correctionConfiguration.activationSegmentId);
		}

		// we call this method to simulate ranking for testing using another configuration
		public void SimulateNPCRankingWithoutPlayerInterference(RankingModel ranking, PlayerProfileDB playerProfileDB, int seasonNumber, int weekNumber, LorriTra.DataModel.RankingSimulationConfiguration.Step[] rankingSimulationConfiguration = null)
		{
			// Unlike SimulateNPCRanking, this path has no reset, real-gain or correction steps;
			// every NPC with a profile gets a simulated delta.
			if (!ranking || !playerProfileDB)
			{
				Debug.LogWarningFormat("Invalid Argument SimulateRanking({0}, {1}, {2})", ranking, playerProfileDB, seasonNumber);
				return;
			}
			// An explicit step array takes priority over the game configuration, so other settings
			// can be tried.
			rankingSimulationConfiguration = rankingSimulationConfiguration ?? GameConfiguration.rankingSimulationConfiguration;
			if (rankingSimulationConfiguration == null)
			{
				Debug.LogWarningFormat("Invalid Configuration (rankingSimulationConfiguration)");
				return;
			}

			int maxRank = ranking.GetMaxRank();

			RankingEntry currentRankEntry = null;
			PlayerProfile currentPlayerProfile = null;

			// Walks ranks from 1 to the maximum; playable entries and NPCs without a profile are
			// skipped.
			for (int rank = 1; rank <= maxRank; ++rank)
			{
				currentRankEntry = ranking.GetRank(rank);
				if (!currentRankEntry || currentRankEntry.profileId.type == ProfileType.PLAYABLE)
					continue;

				currentPlayerProfile = playerProfileDB.GetPlayerProfile(currentRankEntry.profileId);
				if (!currentPlayerProfile)
					continue;

				// SimulateRankVariation changes the entry in place and returns it, so the ranking
				// is already updated; the assignment only replaces the loop's local.
				RankingEntry changedEntry = SimulateRankVariation(currentRankEntry, currentPlayerProfile, rankingSimulationConfiguration);
				if (changedEntry != null)
					currentRankEntry = changedEntry;
			}
		}

		/// <summary>
		/// Moves one NPC's score by a random delta. The delta depends on how far the NPC's current
		/// score step sits from the step of the theoretical score for its potential rank.
		/// </summary>
		private RankingEntry SimulateRankVariation(RankingEntry rankEntry, PlayerProfile profile, RankingSimulationConfiguration.Step[] rankingSimulationConfiguration = null)
		{
			int updatedRankStep = 0;
			int minRankStep = 0;
			int maxRankStep = 0;

			float scoreStepGainPercent = 0;
			float scoreStepLossPercent = 0;
			int ultimateDeltaIndex = -1;

			bool toAddPointsHere = false;


			// Built lazily, because the table depends on the current ranking size.
			if (m_PotentialPerRank == null || m_PotentialPerRank.Length == 0)
			{
				InitPotentialPerRank();
			}

			// Finds the configuration step that holds the NPC's current score.
			updatedRankStep = CalculateStepIndex(rankingSimulationConfiguration, rankEntry.score);
			// currentPotentialRank is preferred; a value of 0 or below falls back to the NPC's
			// gameplay rank. The result must be at least 1 to index the table.
			int potentialRankCore = profile.currentPotentialRank;
			if (potentialRankCore <= 0)
				potentialRankCore = profile.gameplay.rank;
			// A table value of -1 (no points for that rank) leaves minRankStep at -1, and the
			// method returns null.
			int newMaxScore = m_PotentialPerRank[potentialRankCore - 1];
			minRankStep = -1;
			if (newMaxScore != -1)
				minRankStep = CalculateStepIndex(rankingSimulationConfiguration, newMaxScore);
			if (updatedRankStep == -1 || minRankStep == -1)
			{
				return null;
			}
			scoreStepGainPercent = 0;
			scoreStepLossPercent = 0;
			// The step distance picks the gain and loss percentages: current step 2 and target
			// step 4 gives a difference of 2, which selects the delta whose stepDelta is 2.
			CalculateScorePercentages(rankingSimulationConfiguration, updatedRankStep, minRankStep - updatedRankStep, maxRankStep - updatedRankStep, out scoreStepGainPercent,
				out scoreStepLossPercent, out ultimateDeltaIndex);
			// An index 0 result from Helpers.RandomIn over [gain, loss] means the NPC gains points
			// this week; any other result means it loses them.
			toAddPointsHere = Helpers.RandomIn(new float[] { scoreStepGainPercent, scoreStepLossPercent }) == 0;

			// Apply delta
			int deltaScore = CalculateStepDeltaScore(rankingSimulationConfiguration, updatedRankStep, toAddPointsHere, minRankStep);
			// The delta is applied directly to the passed entry, and the score is floored at 0.
			int calculatedNewScore = rankEntry.score + deltaScore;
			rankEntry.score = calculatedNewScore;
			if (rankEntry.score < 0)
			{
				rankEntry.score = 0;
			}

			return rankEntry;
		}

		/// <summary>
		/// Points one NPC took in a single week; score -1 means no points were resolved for it yet.
		/// </summary>
		public class ScoreNPC
		{
			public string id;
			public int score;
			public string tournamentCategoryID;

			public ScoreNPC(string _id, int _score, string _tournamentCategoryID)
			{
				this.id = _id;
				this.score = _score;
				this.tournamentCategoryID = _tournamentCategoryID;
			}
		}

		/// <summary>
		/// Gathers NPC points for one season and week from three places, in this order: tournament
		/// week logs for winners, the managed player's calendar saves for opponents, and the active
		/// tournament if it started that week. A later source overwrites earlier values for the
		/// same id.
		/// </summary>
		public Dictionary<string, ScoreNPC> GetScoreGainedThisWeekByNPCFromSave(GameState gameState, int year, int week)
		{
			Dictionary<string, ScoreNPC> result = new Dictionary<string, ScoreNPC>();

			// Check on the logs of tournaments
			foreach (TournamentLogsDB.TournamentWeekLog week_log in gameState.tournamentLogsDB.weekLogs)
			{
				if (week_log.seasonNumber == year && week_log.weekNumber == week)
				{
					// The managed player's own wins are excluded, so only NPC winners are credited
					// here.
					if(week_log.winnerId != PlayerHelpers.GetManagedPlayerProfile().id.id)
					{
						if (!result.ContainsKey(week_log.winnerId))
						{
							// Starts as -1, so an NPC whose tournament or category cannot be
							// resolved is ignored by the merge in SimulateNPCRanking.
							result.Add(week_log.winnerId, new ScoreNPC(week_log.winnerId, -1, string.Empty));
						}
						TournamentDefinition tournament = Tournaments.GetTournament(year, week_log.tournamentDefinitionId);
						if (tournament != null)
						{
							TournamentCategory same = Tournaments.GetTournamentCategoryConfiguration(tournament);
							if (same != null && same.points != null && same.points.Count > 0)
							{
								// A week-log winner always takes the category's top share,
								// points[0].
								result[week_log.winnerId].score = same.points[0];
								result[week_log.winnerId].tournamentCategoryID = same.tournamentCategoryId;
							}
							else if(same != null && tournament != null)
							{
								Debug.LogError("Cant find " + same.tournamentCategoryId + " " + tournament.categoryConfigurationID);
							}
						}
						else
						{
							Debug.LogError("Cant find " + week_log.tournamentDefinitionId);
						}
					}
				}
			}

			// Check in the calendarTournaments, tournaments of the years if it's not already done
			// check the calendars for the score of the year
			foreach (TournamentCalendarSave calendar in gameState.calendarTournaments)
			{
				// Calendar saves hold the managed player's matches, each against one NPC opponent.
				if (calendar.weekNumber == week && calendar.seasonNumber == year)
				{
					TournamentDefinition tournament = Tournaments.GetTournament(year, calendar.tournamentDefinitionId);
					if (tournament != null)
					{
						TournamentCategory same = Tournaments.GetTournamentCategoryConfiguration(tournament);
						for (int i = 0; i < calendar.playerTournamentMatchs.Count; ++i)
						{
							TournamentMatchCalendarSave match = calendar.playerTournamentMatchs[i];
							if (match != null)
							{
								// When the managed player beat the NPC in match i, the NPC gets
								// points[Count - i - 1]: with 8 points, a loss at i=0 gives index
								// 7 and at i=2 gives index 5. Index 0 or below is only logged.
								if (match.playerWon)
								{
									int index = same.points.Count - i - 1;
									if (!result.ContainsKey(match.npc.id))
									{
										result.Add(match.npc.id, new ScoreNPC(match.npc.id, -1, string.Empty));
									}
									if (index > 0)
									{
										result[match.npc.id].score = same.points[index];
										result[match.npc.id].tournamentCategoryID = same.tournamentCategoryId;
									}
									else
									{
										Debug.LogError("Problem points VS matches " + same.tournamentCategoryId + " " + same.nameId + " " + i + " " + index);
									}
								}
								else if (i == tournament.turnCount)
								{
									if (!result.ContainsKey(match.npc.id))
									{
										result.Add(match.npc.id, new ScoreNPC(match.npc.id, -1, string.Empty));
									}
									// Reached when the managed player lost match i and i equals
									// turnCount; the NPC gets points[i] when i lies inside the
									// list.
									if (i < same.points.Count)
									{
										result[match.npc.id].score = same.points[i];
										result[match.npc.id].tournamentCategoryID = same.tournamentCategoryId;
									}
									else
									{
										Debug.LogError("Problem points VS matches " + same.nameId + " " + i);
									}
								}
							}
							else
							{
								Debug.LogError("Match not found ");
							}
						}
					}
					else
					{
						Debug.LogError("Cant find " + calendar.tournamentDefinitionId);
					}
				}
			}

			//if this tournament is over and not yet ranked count it as well
			
			if (Game.hasOfficialActiveTournament && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState) != null && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).season == year  && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).startWeek == week)
			{
				 // The active tournament counts when it started in the requested season and week,
				 // so a finished tournament that has not yet been ranked still supplies points.
				 TournamentCategory therightTournamentCategory= Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).definition);
				for (int i = 0; i < Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).turns.Count; ++i)
				{
					for (int j = 0; j < Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).turns[i].matches.Count; ++j)
					{
						TournamentMatch match = Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).turns[i].matches[j];

						foreach (TournamentMatch.Participant p in match.participants)
						{
							//Find Participant that are the loosers and atribut the back the point of the tornament
							if (match.GetWinner().id != p.profileId.id && p.profileId.type == ProfileType.NONPLAYABLE)
							{
								// An NPC who lost in turn i gets points[Count - i - 1]; NPC wins
								// in earlier turns add nothing, because each NPC is credited at
								// the turn it lost.
								int index = therightTournamentCategory.points.Count - i - 1;
								if (index > 0)
								{
									if (!result.ContainsKey(p.profileId.id))
									{
										result.Add(p.profileId.id, new ScoreNPC(p.profileId.id, -1, string.Empty));
									}
									result[p.profileId.id].score = therightTournamentCategory.points[index];
									result[p.profileId.id].tournamentCategoryID = therightTournamentCategory.tournamentCategoryId;
								}
								else
								{
									Debug.LogError("Problem points VS matches " + therightTournamentCategory.nameId + " " + i + " " + index);
								}
							}
							//Find the winner of the tornament(last match) and atribute the first place of the tornament
							else if (i == (Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, gameState).turns.Count - 1) && p.profileId.type == ProfileType.NONPLAYABLE && match.GetWinner().id == p.profileId.id)
							{
								// Only the NPC that won the last turn's match is the champion and
								// gets points[0].
								if (!result.ContainsKey(p.profileId.id))
								{
									result.Add(p.profileId.id, new ScoreNPC(p.profileId.id, -1, string.Empty));
								}
								result[p.profileId.id].score = therightTournamentCategory.points[0];
								result[p.profileId.id].tournamentCategoryID = therightTournamentCategory.tournamentCategoryId;

							}
						}		
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Pairs an NPC's points from the same week last season (scoreBefore) with this week's
		/// (scoreAfter); -1 marks an unknown side.
		/// </summary>
		public class ScoreNPCVariation
		{
			public string id;
			public int scoreBefore;
			public int scoreAfter;
			public string tournamentCategoryID;

			public ScoreNPCVariation(string _id, int _scoreBefore, int _scoreAfter, string _tournamentCategoryID)
			{
				this.id = _id;
				this.scoreBefore = _scoreBefore;
				this.scoreAfter = _scoreAfter;
				this.tournamentCategoryID = _tournamentCategoryID;
			}
		}

		/// <summary>
		/// Changes the given dictionary in place and returns that same object.
		/// </summary>
		private Dictionary<string, ScoreNPCVariation> GetScoreSimulatedWithIncompleteInfos(Dictionary<string, ScoreNPCVariation> npcRankingVariation, PlayerProfileDB databasePlayers)
		{
			List<string> removableNPC = new List<string>();
			foreach (KeyValuePair<string, ScoreNPCVariation> position in npcRankingVariation)
			{
				// An unknown previous-season score is estimated from the category and the NPC's
				// rank; the estimate may itself be -1.
				if (position.Value.scoreBefore == -1)
				{
					position.Value.scoreBefore = SimulateThisIncompleteNPC(Tournaments.GetTournamentCategory(position.Value.tournamentCategoryID), databasePlayers.GetPlayerProfile(position.Value.id, ProfileType.NONPLAYABLE));
				}
				// Ids are collected first and removed after the loop, because removing from a
				// Dictionary while enumerating it throws InvalidOperationException.
				if (position.Value.scoreAfter == -1)
				{
					removableNPC.Add(position.Key);
				}
			}

			for (int i = 0; i < removableNPC.Count; ++i)
			{
				if (npcRankingVariation.ContainsKey(removableNPC[i]))
				{
					npcRankingVariation.Remove(removableNPC[i]);
				}
			}
			return npcRankingVariation;
		}

		private int SimulateThisIncompleteNPC(TournamentCategory otherCategory, PlayerProfile playerToSimulate)
		{
			// Without the estimation object the score stays unknown (-1).
			if (GameConfiguration.NPCResultsEstimObject == null)
				return -1;

			// The estimator maps the category and the NPC's gameplay rank to a finishing position,
			// which indexes the category's points list; an out-of-range position logs and returns
			// -1.
			int getPosition = GameConfiguration.NPCResultsEstimObject.GetPositionFromRankAndCategory(otherCategory.tournamentCategoryId, playerToSimulate.gameplay.rank);
			if (getPosition >= 0 && getPosition < otherCategory.points.Count)
			{
				return otherCategory.points[getPosition];
			}
			Debug.LogError("Cant find " + getPosition + " " + otherCategory.tournamentCategoryId + " " + playerToSimulate.gameplay.rank);
			return -1;
		}

		private void InitPotentialPerRank()
		{
			if (GameConfiguration.rankingPointsConfiguration == null
				|| Game.currentGameState == null
				|| Game.currentGameState.ranking == null
				|| Game.currentGameState.ranking.GetMaxRank() <= 0)
			{
				// With no configuration or no ranking, the table is 1000 slots of -1. Every lookup
				// then reports no points, and because callers rebuild only a null or empty table,
				// this table stays in place.
				m_PotentialPerRank = Enumerable.Repeat(-1, 1000).ToArray();
				return;
			}

			int maxRank = Game.currentGameState.ranking.GetMaxRank();
			// One slot per rank up to the current maximum; configuration entries for deeper ranks
			// are ignored.
			m_PotentialPerRank = Enumerable.Repeat(-1, maxRank).ToArray();
			foreach (RankingConfigurationEntry entry in GameConfiguration.rankingPointsConfiguration.entries)
			{
				if (entry.rank <= maxRank)
				{
					if (entry.points.Count > 0)
					{
						// Only the first points value of each configuration entry is kept as that
						// rank's theoretical score.
						m_PotentialPerRank[entry.rank - 1] = entry.points[0];
					}
					else
					{
						m_PotentialPerRank[entry.rank - 1] = 0;
					}
				}
			}
		}

		private int ApplyScoreSafeGuardAndRounding(int npcScore, int deltaScore, int playerStepIndex, int npcStepIndex, int playerRank, int npcRank, RankingSimulationConfiguration.Step[] configuration)
		{
			// Without configuration the delta is added unchanged, with no attenuation and no
			// rounding.
			if (configuration == null)
			{
				return npcScore + deltaScore;
			}

			// Step index 0 is excluded from attenuation, and the same rule applies to rounding
			// below.
			if (playerStepIndex > 0 && playerStepIndex < configuration.Length)
			{
				RankingSimulationConfiguration.Step step = configuration[playerStepIndex];
				// Check if the rank is within range of the npc. If it is, attenuate the delta
				if (playerRank - step.safeGuardRankRange <= npcRank && npcRank <= playerRank + step.safeGuardRankRange)
				{
					// When the NPC is within safeGuardRankRange ranks of the player, the delta
					// shrinks by safeGuardAttenuation percent: 40 turns +100 into +60, truncated
					// toward zero.
					float attenuatedDeltaScore = (1.0f - step.safeGuardAttenuation / 100.0f) * deltaScore;
					deltaScore = (int)attenuatedDeltaScore;
				}
			}
			npcScore += deltaScore;

			// Rounding values
			if (npcStepIndex > 0 && npcStepIndex < configuration.Length)
			{
				RankingSimulationConfiguration.Step step = configuration[npcStepIndex];
				if (step.rounding > 0)
				{
					// Rounds to the nearest multiple of the step's rounding: with 10, 1234 becomes
					// 1230.
					npcScore = step.rounding * (int)Math.Round(npcScore / (float)step.rounding);
				}
			}

			return npcScore;
		}

		private int CalculateStepIndex(RankingSimulationConfiguration.Step[] rankingSimulationConfiguration, int score)
		{
			// An empty array gives -1, which makes SimulateRankVariation return null. A null array
			// would throw here.
			if (rankingSimulationConfiguration.Length == 0)
			{
				return -1;
			}

			// Tracks the step with the largest maxPoints seen so far, the first one among equals,
			// for scores that fall in no range.
			float maxPoints = Single.MinValue;
			int maxPointsIndex = -1;

			for (int i = 0; i < rankingSimulationConfiguration.Length; i++)
			{
				// Check max value of the configuration
				if (maxPoints < rankingSimulationConfiguration[i].maxPoints)
				{
					maxPoints = rankingSimulationConfiguration[i].maxPoints;
					maxPointsIndex = i;
				}

				// Returns the first step whose [minPoints, maxPoints] holds the score. With steps
				// 0-99, 100-499 and 500-999, a score of 250 gives 1 and 5000 gives 2. A score
				// below every range also gets the largest step.
				if (rankingSimulationConfiguration[i].minPoints <= score
					&& rankingSimulationConfiguration[i].maxPoints >= score)
				{
					return i;
				}
			}


			// Return the last index only if greater than the max
			return maxPointsIndex;
		}

		private int CalculateStepDeltaScore(RankingSimulationConfiguration.Step[] configuration, int stepIndex, bool isGain,
			int currentPotentialStepIndex)
		{
			if (configuration == null || stepIndex < 0 || stepIndex >= configuration.Length)
			{
				return 0;
			}
			RankingSimulationConfiguration.Step step = configuration[stepIndex];

			if (step.points.Count == 0)
			{
				return 0;
			}

			int positiveOrNegative = 1;
			int deltaThresholdIndex = 0; // lower bound (use all the points)

			// The delta for the distance between the potential step and the current step decides
			// how much of the points list can be drawn from.
			int potentialRankStepDelta = GetDeltaIndex(step, currentPotentialStepIndex - stepIndex);
			if (potentialRankStepDelta > -1 && potentialRankStepDelta < step.deltas.Count)
			{
				// Get index of points matching the potential rank step
				RankingSimulationConfiguration.Delta selectedDelta = step.deltas[potentialRankStepDelta];
				// Only the top climbUpHighestPointsIndex values are kept: with 10 points and a
				// value of 3, the draw uses indices 7 to 9. A threshold outside 0..Count falls
				// back to the whole list.
				deltaThresholdIndex = step.points.Count - selectedDelta.climbUpHighestPointsIndex;
				if (deltaThresholdIndex < 0 || deltaThresholdIndex > step.points.Count)
				{
					deltaThresholdIndex = 0;
				}
			}

			// UnityEngine.Random.Range with ints excludes the maximum, so the drawn index stays
			// below step.points.Count.
			int pointsRandomIndex = UnityEngine.Random.Range(deltaThresholdIndex, step.points.Count);
			int finalScore = step.points[pointsRandomIndex];
			// The drawn value is always read as a size; isGain alone sets the sign.
			int gainSign = (isGain) ? 1 : -1;
			return gainSign * positiveOrNegative * finalScore;
		}

		private void CalculateScorePercentages(RankingSimulationConfiguration.Step[] configuration, int scoreStepIndex, int potentialDeltaStep,
			int ultimatePotentialDeltaStep, out float scoreStepGainPercent, out float scoreStepLossPercent, out int ultimateDeltaIndex)
		{
			int idFor = -1;
			ultimateDeltaIndex = -1;
			scoreStepGainPercent = 0f;
			scoreStepLossPercent = 0f;

			// Missing configuration or a bad step index leaves both percentages at 0.
			if (configuration == null || scoreStepIndex < 0 || scoreStepIndex >= configuration.Length)
			{
				Debug.LogError("no config ");
				return;
			}
			RankingSimulationConfiguration.Step step = configuration[scoreStepIndex];

			if (step.deltas.Count == 0)
			{
				Debug.LogError("no config step");
				return;
			}

			// Get percentage from delta configuration
			idFor = GetDeltaIndex(step, potentialDeltaStep);
			// The percentages stay 0 when no delta index fits the step's list.
			if (idFor == -1 || idFor >= step.deltas.Count)
				return;
			RankingSimulationConfiguration.Delta delta = step.deltas[idFor];
			scoreStepGainPercent = delta.gainPercent;
			scoreStepLossPercent = delta.lossPercent;
		}

		/// <summary>
		/// Picks the delta whose stepDelta equals the difference, or else the nearest extreme. With
		/// stepDeltas [-2, 0, 2], a difference of 0 picks 0; 5 picks 2, being above the highest; -4
		/// and 1 both pick -2, because anything not above the highest gets the lowest.
		/// </summary>
		private int GetDeltaIndex(RankingSimulationConfiguration.Step step, int stepDifference)
		{
			int lowestIndex = Int32.MaxValue;
			int highestIndex = Int32.MinValue;

			int indexMinIndex = -1;
			int indexMaxIndex = 1;

			int indexMin = -1;

			// Ties on the lowest or highest value go to the later delta, because both comparisons
			// include equality.
			for (int i = 0; i < step.deltas.Count; ++i)
			{
				if (step.deltas[i].stepDelta == stepDifference)
				{
					indexMin = i;
					break;
				}

				if (step.deltas[i].stepDelta <= lowestIndex)
				{
					lowestIndex = step.deltas[i].stepDelta;
					indexMinIndex = i;
				}
				if (step.deltas[i].stepDelta >= highestIndex)
				{
					highestIndex = step.deltas[i].stepDelta;
					indexMaxIndex = i;
				}
			}
			// With no deltas the result is -1 or 1, and the callers' checks against deltas.Count
			// reject both.
			if (indexMin == -1)
			{
				indexMin = (stepDifference > highestIndex) ? indexMaxIndex : indexMinIndex;
			}
			return indexMin;
		}

		public void CalculateNPCRetirements(
			GameState gameState,
			ref List<string> retiredNPCs,
			ref List<string> newNPCs,
			ref List<string> newNPCsPotentials)
		{
			// A missing state or profile DB leaves the ranking and the ref lists untouched.
			if (!gameState || gameState.ranking == null || gameState.playerProfileDB == null)
			{
				return;
			}
			// Without an NPC configuration, non-retiring NPCs still age, but their potential rank
			// is not regenerated.
			RankingPotentialsNPCObject rankingPotentialsNPCObject = null;
			if (GameConfiguration.npcConfiguration != null)
			{
				rankingPotentialsNPCObject = GameConfiguration.npcConfiguration.rankingPotentialsNPCObject;
			}

			InitRankingConfigurationValues();

			RankingModel ranking = gameState.ranking;
			int maxRank = ranking.GetMaxRank();

			RankingEntry currentRankEntry = null;
			PlayerProfile currentPlayerProfile = null;

			List<string> playersToRetire = new List<string>();
			List<string> newNPCIds = new List<string>();

			List<PotentialRankForProfile> potentialRanksOldToNew = new List<PotentialRankForProfile>();

			Queue<int> retirementScoresWaterfall = new Queue<int>();

			// The protected band grows by one for each playable entry at or above it, so it counts
			// NPCs only. A threshold of 5 with the player at rank 3 gives 6.
			int firstUpdatablePlayerRank = m_MinRankToGiveUpScore;

			// Save players retiring and population potentials dictionary
			for (int rank = 1; rank <= maxRank; ++rank)
			{
				currentRankEntry = ranking.GetRank(rank);
				if (!currentRankEntry)
					continue;
				// Playable entries never enter the working lists; the managed player is appended
				// separately after the rebuild.
				if (currentRankEntry.profileId.type == ProfileType.PLAYABLE)
				{
					if (rank <= firstUpdatablePlayerRank)
					{
						firstUpdatablePlayerRank++;
					}
					continue;
				}

				currentPlayerProfile = gameState.playerProfileDB.GetPlayerProfile(currentRankEntry.profileId);
				if (!currentPlayerProfile)
					continue;

				PotentialRankForProfile currentRankForProfile = new PotentialRankForProfile()
				{
					potentialRank = currentPlayerProfile.potentialRank,
					profileId = currentPlayerProfile.id,
					score = currentPlayerProfile.gameplay.score,
					age = currentPlayerProfile.personal.age,
					currentRank = currentPlayerProfile.gameplay.rank
				};
				// Scores go into the queue in rank order, retirees included; later ranks take
				// their new scores from it in turn.
				retirementScoresWaterfall.Enqueue(currentPlayerProfile.gameplay.score);

				// NPCs who have reached their retirement age leave and do not age. All others gain
				// a year, and their potential rank is regenerated from their template, where a
				// result of 0 or below keeps the old value.
				bool retiring = currentPlayerProfile.personal.age >= currentPlayerProfile.retirementAge;
				if (retiring)
				{
					playersToRetire.Add(currentPlayerProfile.id.id);
					potentialRanksOldToNew.Add(currentRankForProfile);
				}
				else
				{
					currentPlayerProfile.personal.age++;

					// Update Potential Rank based on new age
					if (rankingPotentialsNPCObject != null)
					{
						int newPotentialRank = rankingPotentialsNPCObject.GeneratePotentialRank(currentPlayerProfile.potentialRankTemplate, currentPlayerProfile.personal.age);
						if (newPotentialRank > 0)
						{
							currentPlayerProfile.potentialRank = newPotentialRank;
						}
					}

					// Update currentRankForProfile accordingly
					currentRankForProfile.potentialRank = currentPlayerProfile.potentialRank;
					potentialRanksOldToNew.Add(currentRankForProfile);
				}
			}
			// The table is needed below to give newcomers and lower ranks their theoretical
			// scores.
			if (GameConfiguration.rankingPointsConfiguration != null)
			{
				if (m_PotentialPerRank == null || m_PotentialPerRank.Length == 0)
				{
					InitPotentialPerRank();
				}
			}

			// Create new players config
			for (int i = playersToRetire.Count, n = 0; n < i; ++n)
			{
				// create genarator NPC
				string id = gameState.playerProfileDB.GenerateNewNPCId();
				// One new NPC is generated for each retiree, so the number of NPCs stays the same.
				PlayerProfile currentPlayerProfiles = NPCGenerator.GenerateNewPlayer(id);

				// The profile DB view is reset before the new profile is added, so the view does
				// not keep showing old data.
				if (Game.gameState != null && Game.gameState.players != null)
					Game.gameState.players.ResetPlayerProfileDBView();

				gameState.playerProfileDB.AddOrUpdateProfile(currentPlayerProfiles);

				RankingEntry rankingEntryTemp = new RankingEntry();

				// Rank 0 marks a newcomer; the scoring loop below always rescores entries with
				// currentRank 0.
				rankingEntryTemp.rank = 0;
				// Fix score according to potential rank
				if (currentPlayerProfiles.potentialRank < m_PotentialPerRank.Count())
				{
					// A newcomer starts with the theoretical score of its potential rank, or 0
					// when that rank is beyond the table.
					rankingEntryTemp.score = m_PotentialPerRank[currentPlayerProfiles.potentialRank - 1];
				}
				else
				{
					rankingEntryTemp.score = 0;
				}
				rankingEntryTemp.profileId = currentPlayerProfiles.id;

				PotentialRankForProfile rankingForProfileTemp = new PotentialRankForProfile()
				{
					potentialRank = currentPlayerProfiles.potentialRank,
					profileId = currentPlayerProfiles.id,
					score = rankingEntryTemp.score,
					age = currentPlayerProfiles.personal.age,
					currentRank = 0
				};

				potentialRanksOldToNew.Add(rankingForProfileTemp);
				newNPCIds.Add(rankingForProfileTemp.profileId.id);
				// newNPCsPotentials is appended to, not replaced, so the caller must pass a
				// non-null list.
				newNPCsPotentials.Add(currentPlayerProfiles.potentialRankTemplate);
			}

			// Set scores according to
			int retirementRankScore = 0;

			foreach (PotentialRankForProfile current in potentialRanksOldToNew)
			{
				// Newcomers and NPCs ranked below the band are rescored from theory at their
				// potential rank, but never inside the band: with a band of 5, potential 3 reads
				// slot 6-1.
				if (current.currentRank == 0 || current.currentRank > firstUpdatablePlayerRank)
				{
					int potentialRank = (current.potentialRank > firstUpdatablePlayerRank) ? current.potentialRank : firstUpdatablePlayerRank + 1;
					int potentialScore = m_PotentialPerRank[potentialRank - 1];
					// Scales the theoretical score by the last band score against the top score:
					// 800 with 900 over 1000 gives 720.
					if (retirementRankScore > 0 && m_PotentialPerRank[0] > 0)
					{
						potentialScore = (int)Math.Round(potentialScore * (retirementRankScore / (float)m_PotentialPerRank[0]));
					}
					current.score = potentialScore;
				}
				// Save new score of managed player and best npc score
				if (current.currentRank <= firstUpdatablePlayerRank)
				{
					// Each entry with currentRank at or below the band, newcomers included, resets
					// the scaling score to its own score, capped at the top theoretical value.
					retirementRankScore = current.score;
					if (retirementRankScore > m_PotentialPerRank[0])
					{
						retirementRankScore = m_PotentialPerRank[0];
					}
				}
			}

			//Sort
			RankingModel newRanking = new RankingModel();
			int previousRank = 0;
			int retirementScore = 0;
			int npcCount = 0;

			System.Random getrandom = new System.Random();
			// Sort by potential rank, order determines order of retirement in case of retirement; equal scores take a
			// random order drawn once per profile, as a sort needs a comparison that gives the same answer each time.
			potentialRanksOldToNew = potentialRanksOldToNew.OrderByDescending(profile => profile.score).ThenBy(profile => getrandom.Next()).ToList();

			// The first queued score is the starting point for the averaging below.
			if (retirementScoresWaterfall.Count > 0)
			{
				retirementScore = retirementScoresWaterfall.Peek(); // first available score for the first valid NPC
			}

			// Builds the new ranking in sorted order, skipping retirees. Kept NPCs either keep a
			// score, average the neighbouring queue scores, or take the next queued score.
			foreach (PotentialRankForProfile current in potentialRanksOldToNew)
			{
				bool isNPC = false;
				if (current.profileId.type != ProfileType.PLAYABLE)
				{
					isNPC = true;
				}

				// npcCount counts every profile handled, retirees included, while previousRank
				// counts only the positions actually given out.
				npcCount++;

				//if it's hot retiring and not a player just add the data
				if (!playersToRetire.Contains(current.profileId.id))
				{
					previousRank++;
					int newScore = 0;

					// If Don't give up my score, just pass through
					if (!m_GiveUpScoreOnRetirement || previousRank <= m_MinRankToGiveUpScore || current.profileId.type == ProfileType.PLAYABLE)
					{
						// Past the band, a kept score is replaced by the rounded mean of the last
						// given score and the next queued one: 830 and 790 give round(81) * 10 =
						// 810.
						if (npcCount > m_MinRankToGiveUpScore)
						{
							// Compute new score by lerping between the score of the previous retired player and its
							// future score (which is the score of the next retiring player)
							// The result needs to be rounded by groups of tens

							int nextValue = retirementScore;
							if (retirementScoresWaterfall.Count > 0)
							{
								nextValue = retirementScoresWaterfall.Peek();
							}
							newScore = (int)Math.Round((retirementScore + nextValue) / 10.0f / 2) * 10;
							isNPC = false;
						}
						else
						{
							newScore = current.score;
						}
					}
					else // otherwise get the next score in the queue
					{
						// An NPC below the band gives up its score and takes the next queued
						// score, so scores move down the order; an empty queue gives 0.
						if (retirementScoresWaterfall.Count > 0)
						{
							newScore = retirementScoresWaterfall.Dequeue();
						}
						else
						{
							newScore = 0;
						}
						isNPC = false;
						current.score = newScore;
					}

					// The next NPC's average starts from the score just given out.
					retirementScore = newScore;
					newRanking.entries.Add(new RankingEntry()
					{
						rank = previousRank,
						profileId = current.profileId,
						score = newScore
					});
				}
				else if (previousRank == m_MinRankToGiveUpScore)// else if it's not the last rank
				{
					// A retiree met right at the band edge does not trigger the extra dequeue
					// below.
					isNPC = false;
				}

				// Each NPC inside the band keeps its own score but still uses up one queued score,
				// so NPCs below it draw scores from further down the queue.
				if (m_GiveUpScoreOnRetirement && previousRank <= m_MinRankToGiveUpScore && isNPC)
				{
					// remove one more value from the dictionary
					if (retirementScoresWaterfall.Count > 0)
					{
						retirementScoresWaterfall.Dequeue();
					}
					isNPC = false;
				}
			}

			// Add the player

			newRanking.entries.Add(new RankingEntry()
			{
				rank = Game.currentGameState.playerProfileDB.player.gameplay.rank,
				profileId = Game.currentGameState.playerProfileDB.player.id,
				score = Game.currentGameState.playerProfileDB.player.gameplay.score
			});

			// Change the ranking by the updated list
			gameState.ranking.entries.Clear();
			// The rebuilt list replaces the entries in place, with the managed player appended
			// using its stored rank and score, and UpdateRanking then recomputes from it.
			gameState.ranking.entries.AddRange(newRanking.entries);
			gameState.ranking.UpdateRanking(gameState.playerProfileDB);

			// Last season's final-week logs are rewritten with the new ranks and scores, so that
			// week matches the rebuilt ranking. Season 0 or a week of 0 skips this step.
			int seasonForReference = (gameState.currentSeason - 1);
			int weekForReference = Tournaments.GetSeasonMaxWeek(seasonForReference);
			if (seasonForReference != 0 && weekForReference != 0)
			{
				// Need to update week rankings from main column list because it's not the same that is used to update the ranking
				foreach (RankingEntry retirementEntries in gameState.ranking.entries)
				{
					RankingWeekLog weekLog = gameState.ranking.GetRankingWeekLogFor(retirementEntries.profileId, seasonForReference, weekForReference);

					if (weekLog != null)
					{
						weekLog.rank = retirementEntries.rank;
						weekLog.score = retirementEntries.score;
					}
				}
			}

			// Recomputes currentPotentialRank for every NPC from the new ranking; the method does
			// not read the list passed in.
			AllocateCurrentPotentialRanks(new List<PotentialRankForProfile>()	);

			// The retired and new id lists replace the caller's lists, unlike the potentials list,
			// which was appended to.
			retiredNPCs = playersToRetire;
			newNPCs = newNPCIds;
		}

		/// <summary>
		/// Gives each NPC a currentPotentialRank. Inside the top band this is a greedy placement by
		/// potential; below it, it is the NPC's position among NPCs.
		/// </summary>
		public void AllocateCurrentPotentialRanks(List<PotentialRankForProfile> potentialRanksOLD)
		{
			if (Game.currentGameState == null || Game.currentGameState.ranking == null)
				return;

			InitRankingConfigurationValues();

			GameState gameState = Game.currentGameState;

			List<PotentialRankForProfile> potentialRanks = new List<PotentialRankForProfile>();

			// The band grows by one for each playable entry inside it, as in
			// CalculateNPCRetirements, so it holds the same number of NPCs.
			int firstUpdatablePlayerRank = m_MinRankToGiveUpScore;
			foreach (RankingEntry rankingEntry in gameState.ranking.entries)
			{
				// Filter out uninteresting players
				if (rankingEntry.rank <= 0 || rankingEntry.rank > firstUpdatablePlayerRank)
				{
					// Entries with no rank or below the band are not placed by potential.
					continue;
				}
				PlayerProfile currentPlayerProfile = gameState.playerProfileDB.GetPlayerProfile(rankingEntry.profileId);
				// lower ranked players have been replaced by player - dont update this unexistent player
				if (currentPlayerProfile != null && currentPlayerProfile.id.type == ProfileType.PLAYABLE)
				{
					// A playable entry widens the band and is not placed itself.
					firstUpdatablePlayerRank++;
					continue;
				}
				if (!currentPlayerProfile) // when skip update ranking
				{
					continue;
				}
				// Candidates carry their current score, which decides which rank slot they can
				// fill.
				potentialRanks.Add(new PotentialRankForProfile()
				{
					profileId = rankingEntry.profileId,
					score = rankingEntry.score,
					currentRank = rankingEntry.rank,
					age = currentPlayerProfile.personal.age,
					potentialRank = currentPlayerProfile.potentialRank
				});
			}

			// Best potential first; equal potentials put the younger NPC first.
			potentialRanks.Sort((l, r) => (l.potentialRank == r.potentialRank ? (l.age - r.age) : (l.potentialRank - r.potentialRank)));

			RankingSimulationConfiguration.Step[] rankingSimulationConfiguration = GameConfiguration.rankingSimulationConfiguration;

			if (m_PotentialPerRank == null || m_PotentialPerRank.Length == 0)
			{
				InitPotentialPerRank();
			}

			// Sort ranks by score and index by ranks, we assume that they are in ascending order to make the insertion in the last loop
			List<PotentialRankForProfile> reversePotentialRanks = new List<PotentialRankForProfile>();

			// Calculation starting from the best rank to the worst according to the potential of all the npcs
			int calculLoopCount = 0;
			int calculMaxLoopCount = 0;
			int rank = 1;

			List<PotentialRankForProfile> remaningPotentialRanks = new List<PotentialRankForProfile>(); // add this to make the code more succuint

			// Each pass fills at most one rank slot. The loop ends once every candidate is placed,
			// or after 10000 rejected candidates in total.
			while (potentialRanks.Count() > 0 && calculLoopCount < 10000)
			{
				// copy all the remaning one to the remaining one
				remaningPotentialRanks.Clear();
				// Passes iterate over a copy, because the chosen candidate is removed from
				// potentialRanks mid-loop.
				foreach (PotentialRankForProfile profile in potentialRanks)
				{
					remaningPotentialRanks.Add(profile);
				}

				int pointsForRank = 0;

				//this is the other condition for success if there a potential for that rank position calculate the difference of the set with that in mind
				if (rank < m_PotentialPerRank.Count())
				{
					// Reads slot rank, which is the theoretical score of the next rank down; ranks
					// past the table use 0.
					pointsForRank = m_PotentialPerRank[rank];
				}

				// Assumes a non-empty step configuration; a -1 step would make the index below
				// throw.
				int step = CalculateStepIndex(rankingSimulationConfiguration, pointsForRank);

				int indx = 0;
				foreach (PotentialRankForProfile currentPRFP in remaningPotentialRanks)
				{
					int scoreStep = CalculateStepIndex(rankingSimulationConfiguration, currentPRFP.score);

					// The target step's maxStepDeltaForReplacement sets how many steps below the
					// target a candidate may be. With a target step of 4 and a limit of 1, step 3
					// fits, step 2 does not, and a higher step always fits.
					int theType = rankingSimulationConfiguration[step].maxStepDeltaForReplacement;

					if (theType >= (step - scoreStep))// no detla inxex for this one
					{
						// The list order is the placement order, and a candidate's 1-based
						// position in it becomes its currentPotentialRank.
						reversePotentialRanks.Add(currentPRFP);

						// Removing the candidate and leaving the pass at once keeps indx pointing
						// at a valid item.
						potentialRanks.RemoveAt(indx);

						indx--;
						break;
					}  else
					{
						indx++;
						calculLoopCount++;
					}
				}
				rank++;
				calculMaxLoopCount++;
			}

			// Allocation by potential rank

			int realRank = gameState.ranking.GetMaxRank();
			// Walks the live ranking in rank order and gives each NPC a currentPotentialRank.
			RankingEntry realRankingEntry = new RankingEntry();
			PlayerProfile realPlayerProfile = new PlayerProfile();
			int npcCount = 0;

			for (int playerRank = 1; playerRank <= realRank; ++playerRank)
			{
				// npcCount counts NPC entries only. Playable or missing entries are taken back
				// off, but an NPC without a profile still counts.
				npcCount++;
				realRankingEntry = gameState.ranking.GetRank(playerRank);
				if (!realRankingEntry || realRankingEntry.profileId.type == ProfileType.PLAYABLE)
				{
					npcCount--;
					continue;
				}

				realPlayerProfile = gameState.playerProfileDB.GetPlayerProfile(realRankingEntry.profileId);
				if (!realPlayerProfile)
					continue;

				// Ranks over or lower than minRankToGiveUpScore are not assigned currentPotentialRanks
				if (npcCount <= m_MinRankToGiveUpScore)
				{
					// Positions are 1-based; a band NPC that was never placed keeps its previous
					// currentPotentialRank.
					int indexFor = 1;
					// Loop on sorted potentialRanks to find a match with id
					foreach (PotentialRankForProfile currentRankForProfile in reversePotentialRanks)
					{
						if (currentRankForProfile.profileId.id == realPlayerProfile.id.id)
						{
							realPlayerProfile.currentPotentialRank = indexFor;
							break;
						}
						indexFor++;
					}
				}
				else
				{
					// Below the band, the potential rank is simply the NPC's position among NPCs.
					realPlayerProfile.currentPotentialRank = npcCount;
				}
			}
		}

		/// <summary>
		/// Working record for the retirement and allocation passes; currentRank 0 marks an NPC
		/// generated during this retirement.
		/// </summary>
		public class PotentialRankForProfile
		{
			public PlayerProfileId profileId;
			public int potentialRank;
			public int score;
			public int age;
			public int currentRank;
		}
	}
}
