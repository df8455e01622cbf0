using System.Collections.Generic;
using LorriTra.DataModel;
using System.Linq;
using LorriTra.Internal;

namespace LorriTra.Tennis
{
	/// <summary>
	/// Static set rules: tags set points, adds game wins to the set score, settles set winners and
	/// raises side-change events.
	/// </summary>
	public static class SetRulesSimulator
	{
		/// <summary>
		/// Tells if a team can win the set with only one point.
		/// The rule is that following the current score of the team, can he win the set with only one point.
		/// The function assume that the game is just underway for a set or that currently at deuce
		/// </summary>
		public static bool IsSetPointFor(MatchSimulator.State state, TennisRules rules, int teamIndex)
		{
			// A set point needs a game point plus either one game short of gameWinLimit, or at
			// least minGameToWin - 1 games with a lead of at least minGameDeltaToWin - 1.
			return GameRulesSimulator.IsGamePointFor(state, rules, teamIndex) &&
				(
				state.teamSetScores[teamIndex] == rules.set.gameWinLimit - 1 ||
				(state.teamSetScores[teamIndex] >= rules.set.minGameToWin - 1 &&
				 state.teamSetScores[teamIndex] >= state.teamSetScores[(teamIndex + 1) % 2] + rules.set.minGameDeltaToWin - 1)
				);
		}

		/// Applies rules that may modify match scores if eligible
		/// \remark Some rules may override the natural going of the simulations, such has forcing a set to win while it shouldn't, hence some artificial events may be introduced in <see cref="outEventLogs"/>
		public static void ApplySetRules(ref MatchSimulator.State state, TennisRules rules, GameLog lastGameLog, ref SetLog lastSetLog, List<EventLog> eventLogs, List<EventLog> outEventLogs, EventSimulator eventSimulator, 
		                                 float cachedTennisLevelGameSimulatedPlayer0 = -1f, float cachedTennisLevelGameSimulatedPlayer1 = -1f, 
		                                 NPCWinTag tag0 = NPCWinTag.NoNPCWinTag, NPCWinTag tag1 = NPCWinTag.NoNPCWinTag)
		{
			if(!lastSetLog)
			{
				lastSetLog = new SetLog();
			}

			PointLog lastPointLog = null;
			// The first entry that holds a point log is used, so eventLogs is expected to list the
			// most recent point first.
			for (int i = 0; i < eventLogs.Count; ++i)
			{
				if (eventLogs[i].pointLog)
				{
					lastPointLog = eventLogs[i].pointLog;
					break;
				}
			}

			// == Append set point tag ==
			if (lastPointLog && IsSetPoint(state, lastPointLog, rules))
			{
				lastPointLog.pointType |= PointLog.PointType.SetPoint;

				// -- Append double or triple setpoint tag
				int gameDeltaScore = UnityEngine.Mathf.Abs(lastGameLog.teamGameScores[0] - lastGameLog.teamGameScores[1]);
				if (gameDeltaScore >= 2)
					lastPointLog.pointType |= PointLog.PointType.DoubleSetPoint;
				if (gameDeltaScore >= 3)
					lastPointLog.pointType |= PointLog.PointType.TripleSetPoint;
			}

			// === Update set scores ===
			//Store current state of current game.
			state.teamSetScores.CopyTo(lastSetLog.teamSetScores);

			//Add game log for next event
			if (lastSetLog.gameLogs.Count == 0 || lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1] != lastGameLog)
			{
				lastSetLog.gameLogs.Add(lastGameLog);
			}

			if (lastGameLog.hasAWinner)
			{
				state.teamSetScores[lastGameLog.winningTeamIndex]++;

				state.teamSetScores.CopyTo(lastSetLog.teamSetScores);

				int winningTeamId = lastGameLog.winningTeamIndex;
				int winningPlayerId = lastGameLog.winningPlayerIndex;

				int chosenWinnerTeamId = winningTeamId;

				// Player 0's force tag is checked first; player 1's is used only when player 0's
				// does not apply.
				if (tag0 == NPCWinTag.StraightsetWin_Against_Weaker && cachedTennisLevelGameSimulatedPlayer0 > cachedTennisLevelGameSimulatedPlayer1)
				{
					chosenWinnerTeamId = 0;
				}
				else if (tag1 == NPCWinTag.StraightsetWin_Against_Weaker && cachedTennisLevelGameSimulatedPlayer1 > cachedTennisLevelGameSimulatedPlayer0)
				{
					chosenWinnerTeamId = 1;
				}

				// If winning team but not setwinning, swap
				if(chosenWinnerTeamId != winningTeamId && HasTeamWonSet(state, rules, winningTeamId))
				{
					int intermediate = state.teamSetScores[winningTeamId];
					state.teamSetScores[winningTeamId] = state.teamSetScores[chosenWinnerTeamId];
					state.teamSetScores[chosenWinnerTeamId] = intermediate;
					state.teamSetScores.CopyTo(lastSetLog.teamSetScores);

					// Update also display score at that time
					if(lastSetLog.gameLogs.Count > 0 && lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1].gameType == GameLog.GameType.Normal)
					{
						int intermediateGameScore = lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1].teamGameScores[winningTeamId];
						lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1].teamGameScores[winningTeamId] = lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1].teamGameScores[chosenWinnerTeamId];
						lastSetLog.gameLogs[lastSetLog.gameLogs.Count - 1].teamGameScores[chosenWinnerTeamId] = intermediateGameScore;
					}

					winningTeamId = chosenWinnerTeamId;
					// The team index also serves as the player index, which holds only when each
					// team has one player.
					winningPlayerId = chosenWinnerTeamId;
				}

				if (HasTeamWonSet(state, rules, winningTeamId))
				{
					lastSetLog.winningTeamIndex = winningTeamId;
					lastSetLog.winningPlayerIndex = winningPlayerId;
					// Set scores are cleared once the set is won, so the side-change check below
					// sees an empty score.
					state.teamSetScores.Clear();
				}

				if (IsChangeSide(state) && !HasTeamWonSet(state, rules, winningTeamId))
				{
					EventLog changeSideEvent = eventSimulator.CreateChangeSideEvent();
					outEventLogs.Add(changeSideEvent);
				}
			}
		}

		private static bool IsChangeSide(MatchSimulator.State state)
		{
			// Sides change after every odd total of games, e.g. at 1, 3 and 5.
			int setCount = state.teamSetScores.scores.Sum();
			return setCount % 2 == 1;
		}

		private static bool IsSetPoint(MatchSimulator.State state, PointLog lastPointLog, TennisRules rules)
		{
			int receiverTeamIndex = state.playerTeams[state.receiverIndex];
			int serverTeamIndex = state.playerTeams[state.serverIndex];
			return IsSetPointFor(state, rules, serverTeamIndex) || IsSetPointFor(state, rules, receiverTeamIndex);
		}

		private static bool HasTeamWonSet(MatchSimulator.State state, TennisRules rule, int teamIndex)
		{
			// It is the last set when each team has won one set fewer than minSetToWin, e.g. 2
			// sets played when 2 are needed to win.
			bool lastSet = state.teamMatchScores[0] + state.teamMatchScores[1] == rule.match.minSetToWin * 2 - 2;
			// Reaching gameWinLimit wins outright, except in a last set without a tie break, which
			// then also needs the lead rule below.
			if (state.teamSetScores[teamIndex] >= rule.set.gameWinLimit)
			{
				// Win reached without condition or win but it is not the last set or the last set is allowed to have a tie break
				if (!lastSet || state.tieBreakEnabledLastSet)
				{
					return true;
				}
				// Otherwise it is the last set and the tie break is not enabled, the win cannot be reached without another condition
			}

			// If the score aren't enough to win, not much else to check
			if (state.teamSetScores[teamIndex] < rule.set.minGameToWin)
			{
				return false;
			}

			// Win with 2 points of delta min, if it isn't the case, there is no winner
			foreach (int otherTeamIndex in state.teamSetScores.teams)
			{
				if (otherTeamIndex == teamIndex)
				{
					continue;
				}

				if (state.teamSetScores[teamIndex] < state.teamSetScores[otherTeamIndex] + rule.set.minGameDeltaToWin)
				{
					return false;
				}
			}

			return true;
		}
	}
}
