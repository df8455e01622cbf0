using System.Text;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// Writes a match's set scores from the player's side, for example "6-4 3-6 7-5".
	/// </summary>
	public class MatchSetScoreView : MonoBehaviour, _Scheduler.IUpdatable
	{
		[SerializeField]
		private Text m_ScoreText = null;

		private int m_PlayerTeamIndex;
		/// <summary>
		/// By default team 0 is written first and team 1 second.
		/// </summary>
		private int m_OpponentTeamIndex = 1;
		private MatchLog m_MatchLog;

		public int playerTeamIndex
		{
			get { return m_PlayerTeamIndex; }
			// Setters only schedule a redraw. The text changes when PerformUpdate runs.
			set { m_PlayerTeamIndex = value; Scheduler.Schedule(this); }
		}

		public int opponentTeamIndex
		{
			get { return m_OpponentTeamIndex; }
			set { m_OpponentTeamIndex = value; Scheduler.Schedule(this); }
		}

		public MatchLog matchLog
		{
			get { return m_MatchLog; }
			set { m_MatchLog = value; Scheduler.Schedule(this); }
		}

		public void PerformUpdate()
		{
			if (m_ScoreText == null)
			{
				return;
			}

			StringBuilder score = new StringBuilder();
			if (m_MatchLog != null)
			{
				foreach (SetLog setLog in m_MatchLog.setLogs)
				{
					if (score.Length > 0)
					{
						score.Append(' ');
					}
					// Both indexes must be valid in every set's teamSetScores. A set won 6 to 4 by
					// the player writes "6-4" whichever index the player has.
					score.Append(setLog.teamSetScores[m_PlayerTeamIndex]).Append('-').Append(setLog.teamSetScores[m_OpponentTeamIndex]);
				}
			}
			m_ScoreText.text = score.ToString();
		}
	}
}
