/*
 * Shows the winner's full name together with the round the match belongs to, plus the active
 * tournament's icon. Setting tournamentMatch or enabling the component queues it with Scheduler,
 * and PerformUpdate recomputes both widgets. When the winner or the tournament cannot be resolved,
 * it writes an empty text and a null sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine.EventSystems;
using LorriTra;

namespace LorriTra.Tennis
{
	public class MatchOutcomeView : UIBehaviour, _Scheduler.IUpdatable
	{
		[SerializeField] string m_WinnerFullNameAndRoundFormat	= "{0} - {1}";
		[SerializeField] Text   m_WinnerFullNameAndRoundText;
		[SerializeField] Image  m_TournamentDefinitionIconImage;

		DataModel.TournamentMatch m_TournamentMatch;
		
		public DataModel.TournamentMatch tournamentMatch
		{
			get
			{
				return m_TournamentMatch;
			}
			set
			{
				m_TournamentMatch = value;
				Scheduler.Schedule(this);
			}
		}
		protected override void OnEnable()
		{
			base.OnEnable();
			Scheduler.Schedule(this);
		}

		public override bool IsActive()
		{
			// Requires the name text widget, the match and its match log before any update runs.
			return base.IsActive() && 
				   m_WinnerFullNameAndRoundText && 
				   m_TournamentMatch && 
				   m_TournamentMatch.matchLog;
		}
		
		public void PerformUpdate()
		{
			if (!IsActive() || !Game.currentGameState)
			{
				return;
			}

			string   fullName 	             	= string.Empty;
			Sprite	 winnerTournamentIconImage	= null;
			string   participantFullNameAndRound = string.Empty;

			// winningPlayerIndex must be a valid participant slot; otherwise both widgets are
			// cleared.
			if (Game.currentGameState && tournamentMatch &&
				tournamentMatch.participants.Count > tournamentMatch.matchLog.winningPlayerIndex &&
				tournamentMatch.matchLog.winningPlayerIndex >= 0)
			{
				DataModel.TournamentMatch.Participant lParticipant = m_TournamentMatch.participants[tournamentMatch.matchLog.winningPlayerIndex];
				DataModel.PlayerProfile lProfile                   = Game.currentGameState.playerProfileDB.GetPlayerProfile(lParticipant.profileId);
				if (lProfile)
				{
					fullName = PlayerHelpers.GetFullName(lProfile.personal, lProfile.id.type == ProfileType.NONPLAYABLE);
				}

				DataModel.Tournament lTournament = Tournaments.GetActiveTournament(null);
				if (lTournament)
				{
					if (!string.IsNullOrEmpty(lTournament.definition.iconId))
					{
						winnerTournamentIconImage = Sprites.GetSprite(lTournament.definition.iconId);		
					}

					int index = 0;
					bool found = false;

					// index counts the turns visited, including the one holding the match, so it
					// is the 1-based round. A match in turns[1] stops the loop after index reaches
					// 2, which gives ROUND 2 WINNER. If no turn holds the match, index ends at
					// turns.Count.
					for (int i = 0; i < lTournament.turns.Count && !found;  i++)
					{
						for (int k = 0; k < lTournament.turns [i].matches.Count && !found; k++)
						{
							if (lTournament.turns [i].matches [k] == m_TournamentMatch)
							{
								found = true;
							}
						}

						index += 1;
					}

					string round = string.Format ("ROUND {0} WINNER", index);
					participantFullNameAndRound = string.Format(m_WinnerFullNameAndRoundFormat, fullName, round);
				}
			}

			m_TournamentDefinitionIconImage.sprite = winnerTournamentIconImage;
			m_WinnerFullNameAndRoundText.text = participantFullNameAndRound;
		}

	}
}
