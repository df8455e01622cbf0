/*
 * Classifies a finished tournament match for the managed player, as a victory or defeat plus an
 * EASY, NORMAL or TIGHT grade. GetMatchStatus first picks the topic by comparing the match winner
 * with the managed profile. MatchAnalysisFromMatch then counts games won by the losing side (set
 * count, best set, total, deciding set, tie-break set numbers). MatchConfiguration tests that
 * analysis against each configured victory configuration. The first configuration that fits sets
 * the grade.
 */
using LorriTra.DataModel;
using LorriTra.DataModelView;
using System;
using System.Collections.Generic;
using UnityEngine;
namespace LorriTra {
	public static class MatchStatusHelpers {

		public static VictoryStatus GetVictoryStatus(Tournament tournament, TournamentMatch match) {
			return MatchStatusHelpers.GetMatchStatus(tournament, match).victoryStatus;
		}

		public enum VictoryStatus {
			NONE,
			EASY,
			NORMAL,
			TIGHT
		}

		public enum topic {
			NONE,
			VICTORY,
			DEFEAT,
			NEWRANK,
			STAFF
		}

		public class MatchStatus {
			public topic topic;
			public VictoryStatus victoryStatus = VictoryStatus.NORMAL;
			
		}

		/// <summary>
		/// A null match or missing configuration object gives a default status: topic NONE, grade
		/// NORMAL. Definitions are scanned in array order and their configuration ids in list
		/// order, so the earliest fitting configuration wins. With no fit, the grade stays NORMAL.
		/// </summary>
		public static MatchStatus GetMatchStatus(Tournament tournament, TournamentMatch match ) {
			topic topic = MatchStatusHelpers.topic.NONE;
			VictoryStatus victoryStatus = VictoryStatus.NORMAL;
			if (match == null || GameConfiguration.twisterObject==null) {
				return new MatchStatus();
			}
			DataModelView.PlayerProfile managedPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
			MatchStatus matchStatus = new MatchStatus();
			PlayerProfileId winner = match.GetWinner();
			// Any winner other than the managed profile, including no winner, counts as DEFEAT.
			if (winner == managedPlayerProfile.id) {
				topic = MatchStatusHelpers.topic.VICTORY;
			} else {
				topic = MatchStatusHelpers.topic.DEFEAT;
			}
			matchStatus.topic = topic;
			matchStatus.victoryStatus = victoryStatus;
			MatchAnalysis matchAnalysis = MatchAnalysisFromMatch(tournament, topic, match, tournament.definition.setsGagnants);
			VictoryDefinition[] definitions = GameConfiguration.twisterObject.victoryDefinitionsObject.definitions;
			VictoryConfigurationsObject victoryConfigurationsObject = GameConfiguration.twisterObject.victoryConfigurationsObject;
			bool configurationMatched = false;
			for (int i = 0; i < definitions.Length; i++) {
				VictoryDefinition victoryDefinition = definitions[i];
				List<string> idConfs = victoryDefinition.idConfs;
				for (int j = 0; j < idConfs.Count; j++) {
					VictoryConfiguration victoryConfigurationFromId = victoryConfigurationsObject.GetVictoryConfigurationFromId(idConfs[j]);
					configurationMatched = MatchStatusHelpers.MatchConfiguration(matchAnalysis, victoryConfigurationFromId);
					if(configurationMatched==true) {
						// The type string is matched exactly; any value other than "EASY" or
						// "TIGHT" gives NORMAL.
						switch (victoryDefinition.type) {
							case "EASY":
							victoryStatus = VictoryStatus.EASY;
							matchStatus.topic = topic;
							matchStatus.victoryStatus = victoryStatus;
							break;
							case "TIGHT":
							victoryStatus = VictoryStatus.TIGHT;
							matchStatus.topic = topic;
							matchStatus.victoryStatus = victoryStatus;
							break;
							default:
							victoryStatus = VictoryStatus.NORMAL;
							matchStatus.topic = topic;
							matchStatus.victoryStatus = victoryStatus;
							break;
						}
						// Leaves the inner loop; the configurationMatched check below leaves the outer loop.
						break;
					}
				}
				if(configurationMatched) {
					break;
				}
			}
			return matchStatus;
		}

		/// <summary>
		/// Each threshold that is zero or below turns its check off, so an all-zero configuration
		/// accepts every match. All game counts compared here are the loser's.
		/// </summary>
		private static bool MatchConfiguration(MatchAnalysis matchAnalysis, VictoryConfiguration victoryconfiguration ) {
			if( victoryconfiguration==null) {
				return false;
			}
			if (victoryconfiguration.numberSets > 0 && victoryconfiguration.numberSets != matchAnalysis.numberSets) {
				return false;
			}
			
			// Rejects when the loser's best single set exceeds the cap; for example, a cap of 2
			// fails a loser who took 3 games in one set.
			if (victoryconfiguration.loserMaxGamesPerSets>0 && victoryconfiguration.loserMaxGamesPerSets < matchAnalysis.maxGamesPerSet) {
				return false;
			}
			
			if (victoryconfiguration.loserMaxGamesInAll > 0 && victoryconfiguration.loserMaxGamesInAll < matchAnalysis.GamesInAll) {
				return false;
			}
			
			if (victoryconfiguration.loserMinGamesInAll > 0 && victoryconfiguration.loserMinGamesInAll > matchAnalysis.GamesInAll) {
				return false;
			}
			
			// finalSet 2 requires at least loserMinGamesFinalSet loser games in the deciding set.
			// finalSet 1 requires none, which also holds when that set was never played.
			if (victoryconfiguration.finalSet == 2 && victoryconfiguration.loserMinGamesFinalSet > matchAnalysis.gamesFinalSet) {
				return false;
			}
			if (victoryconfiguration.finalSet == 1 && matchAnalysis.gamesFinalSet != 0) {
				return false;
			}
			// tieBreakAtNthSet is a 1-based set number, matching the entries added by
			// getTieBreakSets.
			if (victoryconfiguration.tieBreakAtNthSet > 0 && !matchAnalysis.tieBreakSets.Contains(victoryconfiguration.tieBreakAtNthSet)) {
				return false;
			}
			return true;
		}




		public struct MatchAnalysis {
			public int numberSets;
			public int maxGamesPerSet;
			public int GamesInAll;
			public int gamesFinalSet;
			public List<int> tieBreakSets;
		}

		/// <summary>
		/// Any exception is logged and the analysis is returned with only the fields filled before
		/// the failure; the rest keep their default values.
		/// </summary>
		private static MatchAnalysis MatchAnalysisFromMatch(Tournament tournament,topic topic, TournamentMatch match,int winningSets) {
			MatchAnalysis matchAnalysis = new MatchAnalysis();
			try {
				DataModelView.PlayerProfile managedPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
				DataModel.PlayerProfile lastOpponentProfile = PlayerHelpers.GetLastOpponentProfile(tournament);
				// The loser's profile is chosen from the topic so every game count below describes
				// the losing side.
				DataModel.PlayerProfile forperdant = null;
				DataModel.PlayerProfile forgaignant = null;
				switch (topic) {
					case MatchStatusHelpers.topic.DEFEAT:
					forgaignant = lastOpponentProfile;
					forperdant = managedPlayerProfile._source;
					break;
					case MatchStatusHelpers.topic.VICTORY:
					forgaignant = managedPlayerProfile._source;
					forperdant = lastOpponentProfile;
					break;
					default:
					break;
				}
				matchAnalysis.numberSets = match.matchLog.setLogs.Count;
				MaxGamesPerSetAndGamesInAllAndGamesFinalSet maxGamesPerSetAndGamesInAll = MatchStatusHelpers.GetMaxGamesPerSetAndGamesInAll(forperdant, match, winningSets);
				matchAnalysis.maxGamesPerSet = maxGamesPerSetAndGamesInAll.maxGamesPerSet;
				matchAnalysis.GamesInAll = maxGamesPerSetAndGamesInAll.gamesInAll;
				matchAnalysis.gamesFinalSet = maxGamesPerSetAndGamesInAll.gamesFinalSet;
				matchAnalysis.tieBreakSets = getTieBreakSets(match);
				return matchAnalysis;
			} catch (Exception exception) {
				Debug.LogError("MatchAnalysisFromMatch> Exception : " + exception.ToString());
				return matchAnalysis;
			}
		}

		/// <summary>
		/// Returns the first participant slot holding the id, or -1 when the id is absent.
		/// </summary>
		public static int GetPlayerIndex( PlayerProfileId profileId, TournamentMatch match) {
			for (int i = 0; i < match.participants.Count; i++) {
				if (match.participants[i].profileId == profileId) {
					return i;
				}
			}
			return -1;
		}

		
		public static int GetPlayerIndex(DataModel.PlayerProfile profile, TournamentMatch match) {
			for (int i = 0; i < match.participants.Count; i++) {
				if (match.participants[i].profileId == profile.id) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Adds one 1-based set number per tie-break game, so a set is listed once for each
		/// tie-break game it holds.
		/// </summary>
		private static List<int> getTieBreakSets( TournamentMatch match) {
			List<int> list = new List<int>();
			for (int setIndex = 0; setIndex < match.matchLog.setLogs.Count; setIndex++) {
				SetLog setLog = match.matchLog.setLogs[setIndex];
				for (int gameIndex = 0; gameIndex < setLog.gameLogs.Count; gameIndex++) {
					GameLog gameLog = setLog.gameLogs[gameIndex];
					if (gameLog.gameType == GameLog.GameType.TieBreak) {
						list.Add(setIndex + 1);//c'est le setIndex +1 qui donne le tieBreak
					}
				}
			}
			return list;
		}

		public struct MaxGamesPerSetAndGamesInAllAndGamesFinalSet {
			public int gamesFinalSet;
			public int gamesInAll;
			public int maxGamesPerSet;
		}

		/// <summary>
		/// Counts games whose winningPlayerIndex equals the profile's participant slot. The
		/// deciding set number is (winningSets - 1) * 2 + 1; best of three (winningSets 2) gives
		/// set 3. Example with loser games 3, 6 and 5 over three sets: max 6, total 14, final set
		/// 5.
		/// </summary>
		private static MaxGamesPerSetAndGamesInAllAndGamesFinalSet GetMaxGamesPerSetAndGamesInAll(DataModel.PlayerProfile profile, TournamentMatch match, int winningSets ) {
			MaxGamesPerSetAndGamesInAllAndGamesFinalSet maxGamesPerSetAndGamesInAllAndGamesFinalSet = new MaxGamesPerSetAndGamesInAllAndGamesFinalSet();
			int maxGamesPerSet = 0;
			int gamesInAll = 0;
			int gamesFinalSet = 0;
			int playerIndex = GetPlayerIndex(profile, match);
			for (int i = 0; i < match.matchLog.setLogs.Count; i++) {
				SetLog setLog = match.matchLog.setLogs[i];
				int gamesInSet = 0;
				for (int j = 0; j < setLog.gameLogs.Count; j++) {
					GameLog gameLog = setLog.gameLogs[j];
					if (gameLog.winningPlayerIndex == playerIndex) {
						gamesInSet++;
						gamesInAll++;
						if (((winningSets - 1) * 2 + 1) == i + 1) {
							gamesFinalSet++;
						}
					}
				}
				if (gamesInSet >= maxGamesPerSet) {
					maxGamesPerSet = gamesInSet;
				}
			}
			maxGamesPerSetAndGamesInAllAndGamesFinalSet.maxGamesPerSet = maxGamesPerSet;
			maxGamesPerSetAndGamesInAllAndGamesFinalSet.gamesInAll = gamesInAll;
			maxGamesPerSetAndGamesInAllAndGamesFinalSet.gamesFinalSet = gamesFinalSet;
			return maxGamesPerSetAndGamesInAllAndGamesFinalSet;
		}
	}
}
