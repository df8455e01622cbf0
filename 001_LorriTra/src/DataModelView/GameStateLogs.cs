/*
 * Presents a stored game-state log entry as one player's tournament ranking change in a given
 * season and week. Getters read the previous and next rank, the rank score and the tournament rank
 * score from the model. They return 0 when the log is invalid.
 */
namespace LorriTra.DataModelView
{
	public class GameStateLogs
	{
		#region ranks
		public class TournamentRankingDeltaLog : DataModelViewBase<TournamentRankingDeltaLog, LorriTra.DataModel.GameStateLogs.Log>
		{
			private PlayerProfile.Id m_PlayerId;
			/// <summary>
			/// A settable property held only on this view, not read from the log.
			/// </summary>
			public string tournamentCurrentTurn { get; set; }
			internal TournamentRankingDeltaLog(LorriTra.DataModel.GameStateLogs.Log source)
				: base(source)
			{
				if (IsValid())
				{
					// The player id is built once here; for an invalid log it keeps its default
					// value.
					m_PlayerId = new PlayerProfile.Id(m_Source.playerProfileId);
				}
			}

			public PlayerProfile.Id playerId
			{
				get { return m_PlayerId; }
			}

			public SeasonTime seasonTime
			{
				// Invalid logs map to SeasonTime.Origin.
				get { return IsValid() ? new SeasonTime(m_Source.seasonNumber, m_Source.weekNumber) : SeasonTime.Origin; }
			}
			public int season
			{
				get { return IsValid() ? m_Source.seasonNumber : 0; }
			}
			public int week
			{
				get { return IsValid() ? m_Source.weekNumber : 0; }
			}

			public int rankPreviousValue
			{
				get { return IsValid() ? m_Source.rankPreviousValue : 0; }
			}
			public int rankNextValue
			{
				get { return IsValid() ? m_Source.rankNextValue : 0; }
			}


			public int rankScorePreviousValue
			{
				get { return IsValid() ? m_Source.rankScorePreviousValue : 0; }
			}

			public int rankScoreNextValue
			{
				get { return IsValid() ? m_Source.rankScoreNextValue : 0; }
			}

			public int tournamentRankScorePreviousValue
			{
				get { return IsValid() ? m_Source.tournamentRankScorePreviousValue : 0; }
			}

			public int tournamentRankScoreNextValue
			{
				get { return IsValid() ? m_Source.tournamentRankScoreNextValue : 0; }
			}
		}

		#endregion
	}
}
