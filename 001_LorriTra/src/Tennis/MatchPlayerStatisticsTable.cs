/*
 * Builds a table of per-player statistics for a finished match log. Setting matchLog refreshes it
 * at once: the list is cleared, then CalculateMatchFacts works out the opponent, the surface and a
 * tournament counter. Those come either from the active tournament's last match or from the
 * current grinding opponent. It then asks MatchFactsHelpers for the figures and appends one row
 * per statistic. Any exception on that path is logged and answered with N/A rows that carry the
 * same labels.
 */
using System;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using LorriTra;

namespace LorriTra.Tennis
{
	public class MatchPlayerStatisticsTable : UIBehaviour
	{
		[SerializeField] UIListBase         m_List;
		
		MatchLog 			                m_MatchLog;
	    /// <summary>
	    /// Created on first use and reused by later refreshes of this component.
	    /// </summary>
	    private MatchFactsHelpers matchFactsHelpers;

	    public MatchLog matchLog
		{
			get
			{
				return m_MatchLog;
			}
			set
			{
				m_MatchLog = value;

				// The refresh happens synchronously inside the setter rather than through the
				// scheduler.
				Refresh();
			}
		}

		public override bool IsActive()
		{
			return base.IsActive() && m_List;
		}
		
		private void Refresh()
		{			
			if (!IsActive())
			{
				return;
			}
			
			// Clearing comes before the null check, so setting a null log leaves the table empty.
			m_List.Clear();

			if (!matchLog)
			{
				return;
			}

            CalculateMatchFacts();
		}

        private void CalculateMatchFacts()
        {
            try
            {
                var lastMatch = PlayerHelpers.GetLastMatch(Tournaments.GetActiveTournament(null));

                PlayerProfileId player1Id = Game.currentGameState.playerProfileDB.player.id;
                PlayerProfileId player2Id;
                string surfaceId = string.Empty;
                int lTournamentAlreadyPlayed = 0;
                int player1Index = 0;
                int player2Index = 1;

                // The tournament branch runs only when a last match exists and no grinding match
                // has started. Otherwise the opponent and surface come from the current grinding
                // opponent, and the player indices stay 0 and 1.
                if (lastMatch != null && !PersistentData.Instance.GrindingMatchStarted)
                {
                    // The opponent is whichever of the first two participants is not the player:
                    // participants[0], or participants[1] when slot 0 is the player.
                    player2Id = lastMatch.participants[0].profileId;
                    if (player2Id == player1Id)
                    {
                        player2Id = lastMatch.participants[1].profileId;
                    }

                    surfaceId = Tournaments.GetActiveTournament(null).definition.surfaceId;

                    var lTurns = Tournaments.GetActiveTournament(null).turns;
                    // lTournamentAlreadyPlayed counts turns, not matches, because the break stops
                    // at the player's first decided match in a turn. With decided matches in turns
                    // 0 and 1 and an undecided one in turn 2, the count is 2.
                    for (int i = 0; i < lTurns.Count; i++)
                    {
                        var lMatches = lTurns[i].matches;
                        foreach (TournamentMatch match in lMatches)
                        {
                            if (match.IsParticipant(Game.currentGameState.playerProfileDB.player.id) && match.matchLog != null &&
                                match.matchLog.hasAWinner)
                            {
                                lTournamentAlreadyPlayed++;
                                break;
                            }
                        }
                    }

                    player1Index = MatchStatusHelpers.GetPlayerIndex(player1Id, lastMatch);
                    player2Index = MatchStatusHelpers.GetPlayerIndex(player2Id, lastMatch);
                }
                else
                {
                    player2Id = PersistentData.Instance.GetCurrentGrindingOpponent().OpponentProfile.id;
                    surfaceId = PersistentData.Instance.GetCurrentGrindingOpponent().TrainingSurfaceId;
                }

                var lprofile = Game.currentGameState.playerProfileDB.GetPlayerProfile(player2Id);
                // The opponent's skills are derived from its gameplay rank and its special-NPC
                // flag, not read from the match log.
                var lSkills = GameConfiguration.skillInterpolation.CreateSkillFor(lprofile.gameplay.rank, true, false, lprofile.isASpecialNPC);
                string playingStyle = Game.currentGameState.playerProfileDB.GetPlayerProfile(player2Id).playStyle;


                if (matchFactsHelpers == null)
                {
                    matchFactsHelpers = new MatchFactsHelpers();
                }

                var matchFacts = matchFactsHelpers.CreateMatchFacts(surfaceId, matchLog, lSkills, 
                                                                    playingStyle, 
                                                                    Game.currentGameState.currentWeek,
                                                                    Game.currentGameState.currentSeason,
                                                                    lTournamentAlreadyPlayed, 
                                                                    PersistentData.Instance.GrindingMatchStarted,
                                                                    player1Index,
                                                                    player2Index);

                // Rows are built as player value, then opponent value. When the player is not at
                // index 0 of the last match, InsertLine swaps the columns so the first column
                // shows the opponent's value.
                bool reverse = player1Index != 0;

                // Only aces use the integer overload, which also computes the bar percent; every
                // other row passes 0 as its percent.
                InsertLine(matchFacts.acesPlayer, matchFacts.acesOpponent, I18N.GetFormat("ID_GAMEOVER_STATISTICS_ACE"), reverse);
                InsertLine(matchFacts.doubleFaultsPlayer.ToString(), matchFacts.doubleFaultsOpponent.ToString(), 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_DOUBLEFAULT"), reverse);
                // Percentages show one decimal, using the current culture's separator: 62.5
                // becomes 62.5 %.
                InsertLine(matchFacts.firstServePercentPlayer.ToString("0.0") + " %", matchFacts.firstServePercentOpponent.ToString("0.0") + " %", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_FIRSTSERVE"), reverse);
                InsertLine(matchFacts.firstServePointsWonPlayer.ToString("0.0") + " %", matchFacts.firstServePointsWonOpponent.ToString("0.0") + " %", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_FIRSTSERVEWON"), reverse);
                InsertLine(matchFacts.secondServePointsWonPlayer.ToString("0.0") + " %", matchFacts.secondServePointsWonOpponent.ToString("0.0") + " %", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_SECONDSERVEWON"), reverse);
				InsertLine(matchFacts.winnersPlayer.ToString(), matchFacts.winnersOpponent.ToString(), 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_WINNERPOINT"), reverse);
				InsertLine(matchFacts.unforcedErrorsPlayer.ToString(), matchFacts.unforcedErrorsOpponent.ToString(), 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_UNFORCEDERROR"), reverse);
				// Break points show as won / total, for example 3 / 7.
				InsertLine(matchFacts.breakPointsBallsWonPlayer.ToString() + " / " + matchFacts.breakPointsBallsTotalPlayer.ToString(), matchFacts.breakPointsBallsWonOpponent.ToString() + " / " + matchFacts.breakPointsBallsTotalOpponent.ToString(), 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_BREAKPOINTWON"), reverse);
                // Speeds go through the user-language conversion, and the label is formatted with
                // the matching speed unit.
                InsertLine(PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchFacts.fastestServePlayer).ToString(), PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchFacts.fastestServeOpponent).ToString(), 0, I18N.Format("ID_GAMEOVER_STATISTICS_FASTEST_SERVE", PlayerHelpers.GetMeasurementOfSpeed()), reverse);
				InsertLine(PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchFacts.averageFirstServePlayer).ToString(), PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchFacts.averageFirstServeOpponent).ToString(), 0, I18N.Format("ID_GAMEOVER_STATISTICS_AVERAGE_FIRST_SERVE", PlayerHelpers.GetMeasurementOfSpeed()), reverse);
				InsertLine(PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchFacts.averageSecondServePlayer).ToString(), PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchFacts.averageSecondServeOpponent).ToString(), 0, I18N.Format("ID_GAMEOVER_STATISTICS_AVERAGE_SECOND_SERVE", PlayerHelpers.GetMeasurementOfSpeed()), reverse);
			}
			catch (Exception lException)
			{
                Debug.LogError(lException.StackTrace + " - [ " + lException.Message + " ]");
                DisplayNAValue();
			}
        }

        /// <summary>
        /// Emits the same eleven labels in the same order as the success path, each with N/A in
        /// both columns, no swap and a percent of 0.
        /// </summary>
        private void DisplayNAValue()
        {
            InsertLine("N/A", "N/A", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_ACE"), false);
            InsertLine("N/A", "N/A", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_DOUBLEFAULT"), false);
            InsertLine("N/A", "N/A", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_FIRSTSERVE"), false);
            InsertLine("N/A", "N/A", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_FIRSTSERVEWON"), false);
            InsertLine("N/A", "N/A", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_SECONDSERVEWON"), false);
			InsertLine("N/A", "N/A", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_WINNERPOINT"), false);
			InsertLine("N/A", "N/A", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_UNFORCEDERROR"), false);
            InsertLine("N/A", "N/A", 0, I18N.GetFormat("ID_GAMEOVER_STATISTICS_BREAKPOINTWON"), false);
			InsertLine("N/A", "N/A", 0, I18N.Format("ID_GAMEOVER_STATISTICS_FASTEST_SERVE", PlayerHelpers.GetMeasurementOfSpeed()), false);			
			InsertLine("N/A", "N/A", 0, I18N.Format("ID_GAMEOVER_STATISTICS_AVERAGE_FIRST_SERVE", PlayerHelpers.GetMeasurementOfSpeed()), false);
			InsertLine("N/A", "N/A", 0, I18N.Format("ID_GAMEOVER_STATISTICS_AVERAGE_SECOND_SERVE", PlayerHelpers.GetMeasurementOfSpeed()), false);
        }

		private void InsertLine(int _1stValue, int _2ndValue, string _label, bool inverse = false)
		{
			// percent is the first argument's share of the total, computed before any swap: 6 and
			// 2 give 0.75. When both values are zero it falls back to 0.5.
			float lTotal = _1stValue + _2ndValue;

            _LineData lLineData = new _LineData
            {
                label = _label,
				_1stPlayerValue = inverse == false ? _1stValue.ToString() : _2ndValue.ToString(),
				_2ndPlayerValue = inverse == false ? _2ndValue.ToString() : _1stValue.ToString(),
				percent = lTotal > 0 ? _1stValue / lTotal : 0.5f,
                player1Won = matchLog.winningTeamIndex == 0
            };

			// Inserting at dataCount appends, so rows keep their call order.
			m_List.TryInsertAt(m_List.dataCount, lLineData);
		}

        private void InsertLine(string _1stValue, string _2ndValue, float percent, string _label, bool inverse = false)
        {
            _LineData lLineData = new _LineData
            {
                label = _label,
                _1stPlayerValue = inverse == false ? _1stValue.ToString() : _2ndValue.ToString(),
                _2ndPlayerValue = inverse == false ? _2ndValue.ToString() : _1stValue.ToString(),
                percent = percent,
                player1Won = matchLog.winningTeamIndex == 0
            };

            m_List.TryInsertAt(m_List.dataCount, lLineData);
        }

        /// <summary>
        /// Row payload handed to the list: the label, the two column strings, the bar fraction and
        /// whether team 0 won.
        /// </summary>
        struct _LineData
        {
            public string label;
            public string _1stPlayerValue;
            public string _2ndPlayerValue;
            public float percent;
            public bool player1Won;
        }

        [Serializable]
        struct _LineDefinition
        {
            internal enum DisplayType
            {
                StatisticValue = 0,
                StatisticOverStatisticValues = 1,
                StatisticOverStatisticPercent = 2
            }

            [SerializeField] internal string titleId;
            [SerializeField] internal PlayerStatistic.StatisticType _1stStatistic;
            [SerializeField] internal DisplayType displayType;
            [SerializeField] internal PlayerStatistic.StatisticType _2ndStatistic;
        }
	}
}
