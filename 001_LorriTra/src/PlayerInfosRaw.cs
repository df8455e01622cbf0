/*
 * Fills the profile header texts from a PlayerProfile and a GameState. Name, age, level and rank
 * are written only when the profile and its personal, gameplay and currency parts are all present.
 * The career and season lines depend only on the game state.
 */
using UnityEngine;
using UnityEngine.UI;

using LorriTra;
using LorriTra.DataModel;

public class PlayerInfosRaw : MonoBehaviour
{
    #region Unity objects

    [SerializeField]
    private Text m_NamePlayer;

    [SerializeField]
    private Text m_Career;

    [SerializeField]
    private Text m_Season;

    [SerializeField]
    private Text m_Level;

    [SerializeField]
    private Text m_Age;

    [SerializeField]
    private Text m_Rank;

    #endregion



    public void SetPlayer(PlayerProfile player, GameState gamestate)
    {
        if (player != null && player.personal != null && player.gameplay != null && player.currency != null)
        {
            // The flag is true for NONPLAYABLE profiles, so GetFullName can format their name
            // differently.
            m_NamePlayer.text = PlayerHelpers.GetFullName(player.personal, player.id.type == ProfileType.NONPLAYABLE);
            m_Age.text = player.personal.age + " years old";
            m_Level.text = player.currency.experienceLevel.ToString();
            m_Rank.text = player.gameplay.rank.ToString();
        }
        // A career number shows only from the second career on: currentCareer 1 leaves the text
        // blank, and 2 gives "CAREER 2". A null game state also blanks it.
        if (gamestate != null && gamestate.currentCareer > 1)
        {
            m_Career.text = "CAREER " + gamestate.currentCareer;
        }
        else
        {
            m_Career.text = string.Empty;
        }
        // With a null game state the season text is left as it was, not cleared.
        if (gamestate != null)
        {
            m_Season.text = "SEASON " + gamestate.currentSeason + ", WEEK " + gamestate.currentWeek;
        }
    }
}
