/*
 * Fills one tournament calendar row with an opponent's name, flag, portrait, round label and
 * score, and colours the score and the row background. Each public entry point looks up the
 * opponent in the current game state's profile database and passes the profile to SetNPCDetails,
 * which sets the fields both paths share plus an alternating background. One entry point reads a
 * saved finished match, the other a match of the running tournament. In the running-tournament
 * path an unplayed match then overwrites the background with the active colour, so SetNPCDetails
 * must run before that step.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class CalendarTemplateMatchResult : MonoBehaviour
    {
		[Header ("GameObject Template")]
		[SerializeField] private Image m_BackgroundTemplate = null;
        [SerializeField] private GameObject m_ContentPlayerPortrait = null;
        [SerializeField] private Text m_RoundPosition = null;
        [SerializeField] private Image m_FlagPlayer = null;
		[SerializeField] private Text m_PlayerNameAndRank = null;
		[SerializeField] private Text m_MatchPoints = null;
		/// <summary>
		/// Composite format string given two arguments: the winner's score for a set, then the
		/// loser's.
		/// </summary>
		[SerializeField] private string m_FormatMatchPoints = string.Empty;
	
		[Header ("Loc ID")]
		[SerializeField] private string m_RoundNameLocalizationID = string.Empty;
		[SerializeField] private string m_NextMatchLocalizationID = string.Empty;

	    [Header("Colors")]
		[SerializeField] private Color m_ColorFontNextMatch = Color.grey;
		[SerializeField] private Color m_ColorMatchWon = Color.green;
		[SerializeField] private Color m_ColorMatchLost = Color.red;
		[SerializeField] private Color m_PrimaryColorBackground = Color.grey;
		[SerializeField] private Color m_SecondColorBackground = Color.white;
		[SerializeField] private Color m_ActiveColorBackground = Color.yellow;
		

		/// <summary>
		/// Builds one text entry per set from parallel score lists, winner's score first, separated
		/// by spaces.
		/// </summary>
		public void SetTemplateMatchResult(DataModel.TournamentDefinition tournamentDefinition, DataModel.TournamentMatchCalendarSave matchResult, int matchPosition, int totalRound)
        {         
			var npcProfileId = matchResult.npc;
            var npcData= Game.currentGameState.playerProfileDB.GetPlayerProfile(npcProfileId);

            var npcScore = matchResult.npcScore;
            var playerScore = matchResult.playerScore;

            SetNPCDetails(npcData, tournamentDefinition, matchPosition, totalRound);

            string playerScoreFormat = string.Empty;

            // Stops at the shorter of the two lists, so extra entries in the longer list are
            // ignored.
            for (int i = 0; i < npcScore.Count && i < playerScore.Count; i++)
            {
                // Sets in which either side reaches the tie-break limit add no text.
                if (playerScore[i] >= UserData.TieBreakScoreLimit || npcScore[i] >= UserData.TieBreakScoreLimit)
                {
                    continue;
                }

                // The space depends on the index, not on earlier output, so a skipped first set
                // leaves a leading space.
                if (i > 0)
                {
                    playerScoreFormat += " ";
                }

                // Example with format "{0}-{1}": a win 6-3 gives "6-3", and a loss with player 3
                // and opponent 6 also gives "6-3".
                if (matchResult.playerWon)
                {
                    playerScoreFormat += string.Format(m_FormatMatchPoints, playerScore[i], npcScore[i]);
                }
                else
                {
                    playerScoreFormat += string.Format(m_FormatMatchPoints, npcScore[i], playerScore[i]);
                }
            }

            m_MatchPoints.text = playerScoreFormat;

            if (matchResult.playerWon)
            {
                m_MatchPoints.color = m_ColorMatchWon;
            }
            else
            {
                m_MatchPoints.color = m_ColorMatchLost;
				}
			}

	
		/// <summary>
		/// The opponent is whichever of the first two participants is not the local player, so the
		/// match needs at least two participants.
		/// </summary>
		public void SetTemplateMatchResultCurrentTournament (DataModel.TournamentDefinition tournamentDefinition, DataModel.TournamentMatch match, int matchPosition, int totalRound)
		{
			DataModel.PlayerProfileId npcId = null;

			if (match.participants[0].profileId == Game.currentGameState.playerProfileDB.player.id) {
				npcId = match.participants [1].profileId;
			} else {
				npcId = match.participants [0].profileId;
			}

			var npcData = Game.currentGameState.playerProfileDB.GetPlayerProfile (npcId);
			SetNPCDetails (npcData, tournamentDefinition, matchPosition, totalRound);

			// A non-null match log is taken as a played match and is shown in the win colour
			// whatever the result.
			if(match.matchLog != null)
			{
				m_MatchPoints.color = m_ColorMatchWon;
				m_MatchPoints.text = PlayerHelpers.GetMatchScore(match);
			}
			else
			{
				m_MatchPoints.text = I18N.GetFormat(m_NextMatchLocalizationID, false);
				m_MatchPoints.color = m_ColorFontNextMatch;
				// Overwrites the alternating colour just set by SetNPCDetails.
				m_BackgroundTemplate.color = m_ActiveColorBackground;
			}
		}

        private void SetNPCDetails(DataModel.PlayerProfile npcData, DataModel.TournamentDefinition tournamentDefinition, int matchPosition, int totalRound)
        {
            m_PlayerNameAndRank.text = npcData.personal.firstName + " " + npcData.personal.lastName;
            m_FlagPlayer.sprite = Sprites.GetSprite(npcData.personal.countryCode);

            // Stays 0 without groups, so the round label then shows totalRound unchanged.
            int matchRound = 0;
            if(tournamentDefinition.groupCount > 0)
            {
                // Integer division; for example 16 group participants in 4 groups gives 4 - 1 = 3,
                // so a totalRound of 7 is shown as 4.
                matchRound = tournamentDefinition.totalGroupParticipants / tournamentDefinition.groupCount - 1;
            }
            m_RoundPosition.text = I18N.GetFormat(string.Format(m_RoundNameLocalizationID, (totalRound - matchRound), matchPosition), false);

            PortraitCreation portraitCreation = m_ContentPlayerPortrait.GetComponentInChildren<PortraitCreation>();
            // A portrait is optional; without one the row keeps its current image.
            if (portraitCreation != null)
            {
                portraitCreation.SetNewSpritesNPC(npcData.id.id);
            }
            // Even sibling index gets the primary colour and odd gets the second, giving striped
            // rows.
            if (transform.GetSiblingIndex() % 2 == 0)
            {
                m_BackgroundTemplate.color = m_PrimaryColorBackground;
            }
            else
            {
                m_BackgroundTemplate.color = m_SecondColorBackground;
            }
        }
    }
}
