/*
 * Fills a match-over screen once the tournament match assigned to it has a winner. Assigning
 * tournamentMatch only stores the match and queues this view with Scheduler. PerformUpdate then
 * reads the match log, the current game state's profile database and the active tournament,
 * gathers every value into locals, and writes them to whichever serialized widgets are assigned.
 * Unassigned widgets are skipped, and a sprite or material that cannot be resolved is written as
 * null, which clears what was shown before.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.UI;
using System;
using UnityEngine.EventSystems;
using LorriTra;

namespace LorriTra.Tennis
{
	public class MatchGameOverView : UIBehaviour, _Scheduler.IUpdatable
	{
		/// <summary>
		/// Bool parameter set on each player's name animator; it is true only on the side whose
		/// team index won.
		/// </summary>
		[SerializeField] string					 m_WinnerNameAnimatorProperty = "IsWinner";
		/// <summary>
		/// Bool parameter on m_WinnerAnimator, set true only when team 0 won.
		/// </summary>
		[SerializeField] string					 m_WinnerAnimatorProperty     = "WinnerIndex";
		[SerializeField] Text					 m_WinnerFullNameText;
		[SerializeField] PlayerLineView			 m_Player1LineView;
		[SerializeField] PlayerLineView			 m_Player2LineView;
		[SerializeField] Animator				 m_Player1NameAnimator;
		[SerializeField] Animator				 m_Player2NameAnimator;
		[SerializeField] Image					 m_Player1Image;
		[SerializeField] Image					 m_Player2Image;
		[SerializeField] Image					 m_TournamentSurfaceBackground;
		[SerializeField] Image					 m_TournamentDefinitionIconImage;
		[SerializeField] Text					 m_TimeText;
		[SerializeField] Animator				 m_WinnerAnimator;
		/// <summary>
		/// The player images swap these two sprites: team 0 winning gives player 1 m_WinnerSprite
		/// and player 2 m_LoserSprite, and team 1 winning reverses them.
		/// </summary>
		[SerializeField] Sprite					 m_LoserSprite;
		[SerializeField] Sprite					 m_WinnerSprite;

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
				
				// The refresh is deferred: the scheduler calls PerformUpdate later, and it redraws
				// from whatever match is set by then.
				Scheduler.Schedule(this);
			}
		}
		
		public override bool IsActive()
		{
			// Does not call base.IsActive, so an update runs whenever a match with a log and a
			// decided winner is set; a missing match or log makes it false.
			return m_TournamentMatch && m_TournamentMatch.matchLog && m_TournamentMatch.matchLog.hasAWinner;
		}
		
		public void PerformUpdate()
		{
			if (!IsActive())
			{
				return;
			}

			Sprite 	               winner1stPlayerImage             = m_WinnerSprite;
			Sprite                 winner2ndPlayerImage             = m_LoserSprite;
			string                 winningPlayerFullName            = string.Empty;
			DataModel.PlayerProfile player1Profile                  = null;
			DataModel.PlayerProfile player2Profile                  = null;
			Sprite                 tournamentSurfaceBackgroundImage = null;
			Sprite                 tournamentDefinitionIconImage    = null;
			Material               surfaceMaterial					= null;
			string                 duration                         = string.Empty;

			DataModel.GameState                   gameState          = Game.currentGameState;
			DataModel.Tournament                  tournament         = Tournaments.GetActiveTournament(null);

			int                     winningTeamIndex = m_TournamentMatch.matchLog.winningTeamIndex;

			// Any winningTeamIndex other than 1 keeps the default pairing, so player 1 gets the
			// winner sprite.
			if (winningTeamIndex == 1)
			{
				winner1stPlayerImage = m_LoserSprite;
				winner2ndPlayerImage = m_WinnerSprite;
			}

			// The text for m_WinnerFullNameText comes from the participant slot given by
			// matchLog.winningPlayerIndex, not from winningTeamIndex.
			DataModel.TournamentMatch.Participant losingTeamParticipant = m_TournamentMatch.participants[m_TournamentMatch.matchLog.winningPlayerIndex];
			DataModel.PlayerProfile losingTeamPlayerProfile             = gameState.playerProfileDB.GetPlayerProfile(losingTeamParticipant.profileId);
			// Whether the profile is NONPLAYABLE is passed to GetFullName along with the personal
			// data.
			winningPlayerFullName = PlayerHelpers.GetFullName(losingTeamPlayerProfile.personal, losingTeamPlayerProfile.id.type == ProfileType.NONPLAYABLE);

            if (gameState && gameState.playerProfileDB)
            {
                // Only the first two participants are shown; a missing slot leaves that line view
                // set to null.
                if (m_TournamentMatch.participants.Count > 0)
                {
				    player1Profile = gameState.playerProfileDB.GetPlayerProfile(m_TournamentMatch.participants[0].profileId);
                }
                if (m_TournamentMatch.participants.Count > 1)
                {
                    player2Profile = gameState.playerProfileDB.GetPlayerProfile(m_TournamentMatch.participants[1].profileId);
                }
            }

			if (tournament && !string.IsNullOrEmpty(tournament.definition.iconId))
			{
				tournamentDefinitionIconImage     = Sprites.GetSprite(tournament.definition.iconId);		
			}

			// A surface id without a configured skin leaves both the background sprite and the bar
			// material null.
			if (tournament && !string.IsNullOrEmpty(tournament.definition.surfaceId))
			{
				TournamentSurfaceSkin surfaceSkin = GameConfiguration.GetSurfaceSkin(tournament.definition.surfaceId);
				if (surfaceSkin != null)
				{
					tournamentSurfaceBackgroundImage = surfaceSkin.surfaceBackgroundSprite;		
					surfaceMaterial                  = surfaceSkin.surfaceSkinnedBarMaterial;
				}
			}

			// matchTotalDuration is in seconds and is shown as hours followed by zero-padded
			// minutes, so seconds are dropped: 4500 s gives 1h15 and 3900 s gives 1h05.
			var lSpanTime = System.TimeSpan.FromSeconds(m_TournamentMatch.matchLog.matchTotalDuration);
			String lTempoStringMinutes = lSpanTime.Minutes >= 10 ? lSpanTime.Minutes.ToString() : "0" + lSpanTime.Minutes.ToString();
			duration = String.Format("{0}h{1}", lSpanTime.Hours, lTempoStringMinutes);

			if (m_Player1LineView)
			{
				m_Player1LineView.value = player1Profile;
			}

			if (m_Player1NameAnimator)
			{
				m_Player1NameAnimator.SetBool(m_WinnerNameAnimatorProperty, winningTeamIndex == 0);
			}

			if (m_Player2LineView)
			{
				m_Player2LineView.value = player2Profile;
			}

			if (m_Player2NameAnimator)
			{
				m_Player2NameAnimator.SetBool(m_WinnerNameAnimatorProperty, winningTeamIndex == 1);
			}

			if (m_TournamentDefinitionIconImage)
			{
				m_TournamentDefinitionIconImage.sprite = tournamentDefinitionIconImage;
			}

			if (m_TimeText)
			{
				m_TimeText.text = duration;
			}

			if (m_WinnerAnimator)
			{
				m_WinnerAnimator.SetBool(m_WinnerAnimatorProperty, winningTeamIndex == 0);
			}

			if (m_TournamentSurfaceBackground)
			{
				m_TournamentSurfaceBackground.sprite = tournamentSurfaceBackgroundImage;
				m_TournamentSurfaceBackground.material = surfaceMaterial;
			}

			if (m_WinnerFullNameText)
			{
				m_WinnerFullNameText.text = winningPlayerFullName;			
			}

			if (m_Player1Image)
			{
				m_Player1Image.sprite = winner1stPlayerImage;			
			}

			if (m_Player2Image)
			{
				m_Player2Image.sprite = winner2ndPlayerImage;			
			}
		}

	}
}
