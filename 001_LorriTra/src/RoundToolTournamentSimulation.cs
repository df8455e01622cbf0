using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// Dev view of one round of the tournament simulation tool: the players who ended their
	/// tournament at this round, most frequent first, with their tennis level and how often.
	/// </summary>
	public class RoundToolTournamentSimulation : MonoBehaviour
	{
		[SerializeField]
		private Text m_TitleText = null;
		[SerializeField]
		private Text m_PlayersText = null;

		/// <summary>
		/// An empty title names the round from its number: the last round is the winners.
		/// </summary>
		public void SetValues(RoundDataTournamentSimulator round, int maxRounds, string title)
		{
			if (m_TitleText != null)
			{
				if (!string.IsNullOrEmpty(title))
				{
					m_TitleText.text = title;
				}
				else
				{
					m_TitleText.text = round.numberRound >= maxRounds ? "WINNERS" : "ROUND " + (round.numberRound + 1);
				}
			}

			if (m_PlayersText != null)
			{
				StringBuilder players = new StringBuilder();
				foreach (KeyValuePair<string, SavedInfosOpponent> entry in round.thisRoundPlayerEndedNumberTime.OrderByDescending(pair => pair.Value.numberTime))
				{
					SavedInfosOpponent infos = entry.Value;
					string name = infos.player != null ? PlayerHelpers.GetFullName(infos.player.personal, true) : entry.Key;
					players.AppendLine(string.Format("{0} x{1} (TL {2:F2})", name, infos.numberTime, infos.tennisLevel));
				}
				m_PlayersText.text = players.ToString();
			}
		}
	}
}
