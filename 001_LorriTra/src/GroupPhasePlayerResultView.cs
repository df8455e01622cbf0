/*
 * Fills one player row of a group-phase result table from a GroupPlayerResult: the player's
 * profile is looked up by id, then the flag, the short name and three won-lost scores are written
 * into the bound UI fields.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.DataModel;

namespace LorriTra
{
    public class GroupPhasePlayerResultView : MonoBehaviour
    {
        [SerializeField]
        Image m_Flag;

        [SerializeField]
        Text m_PlayerName;

        [SerializeField]
        Text m_MatchesScore;

        [SerializeField]
        Text m_SetsScore;

        [SerializeField]
        Text m_GamesScore;

        public void DisplayPlayerResult(LorriTra.DataModel.GroupPlayerResult result)
        {
            // Bad input logs an error and returns before any field is written, so the row keeps
            // whatever it showed before; the same holds below when no profile matches the id.
            if (result == null || result.playerId == null)
            {
                Debug.LogError("GroupPhasePlayerResultView> Bad parameters ");
                return;
            }
            PlayerProfile playerProfile = Game.currentGameState.playerProfileDB.GetPlayerProfile(result.playerId.id);
            if (playerProfile == null)
            {
                Debug.LogError("GroupPhasePlayerResultView> Unable to find player profile " + result.playerId.id);
                return;
            }

            m_Flag.sprite = Sprites.GetSprite(playerProfile.personal.countryCode);
            m_PlayerName.text = PlayerHelpers.GetFullShortName(playerProfile.personal , playerProfile.id.type == ProfileType.NONPLAYABLE);
            // Each score is shown as won-lost, e.g. matchesWon 2 and matchesLost 1 give "2-1".
            m_MatchesScore.text = string.Format("{0}-{1}", result.matchesWon, result.matchesLost);
            m_SetsScore.text = string.Format("{0}-{1}", result.setsWon, result.setsLost);
            m_GamesScore.text = string.Format("{0}-{1}", result.gamesWon, result.gamesLost);
        }
    }

}
