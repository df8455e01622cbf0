/*
 * On Start, fills the first-tournament tutorial panel using the first configured opponent. It
 * shows the opponent's profile in the player line view, formats the body text with the opponent's
 * short name, sets the title, and loads the portrait from the opponent's icon id.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{

    public class TennisPlayerView : MonoBehaviour
    {
        [SerializeField]
        Transform playerLineView;
        /// <summary>
        /// These localization keys are serialized, so the inspector may replace the default keys.
        /// </summary>
        [SerializeField]
        private string m_FTUEFormatTextContentID = "ID_FTUE_WM_FIRST_TOURNAMENT_SELECT_BODY";
        [SerializeField]
        private string m_FTUEFormatTextTitleID = "ID_FTUE_WM_FIRST_TOURNAMENT_SELECT_TITLE";
        [SerializeField]
        Text m_FTUEFormatText;
        [SerializeField]
        Text m_FTUETitleFormatText;
        [SerializeField]
        Image m_Portrait;


        void Start()
        {

            // Without a game state nothing is set, and the texts and portrait keep their authored
            // values.
            if (Game.gameState != null)
            {
                // Only the first entry of firstOpponent is used, and the portrait below reads the
                // same entry.
                string opponentID = GameConfiguration.firstOpponent[0].id;
                // The id is looked up among non-playable profiles, so the result is the configured
                // opponent rather than a playable profile.
                DataModelView.PlayerProfile oponnent = Game.gameState.players.GetById(opponentID, DataModel.ProfileType.NONPLAYABLE);
                UIHelpers.SetViewValue(playerLineView, oponnent._source);

                // The second argument is true here, since the profile was looked up as an
                // NONPLAYABLE.
                m_FTUEFormatText.text = I18N.Format(m_FTUEFormatTextContentID, PlayerHelpers.GetFullShortName(oponnent._source.personal, oponnent.id.type == DataModel.ProfileType.NONPLAYABLE));
                m_FTUETitleFormatText.text = I18N.Format(m_FTUEFormatTextTitleID);

                m_Portrait.sprite = Sprites.GetSprite(GameConfiguration.firstOpponent[0].iconId);
            }
        }
    }


}
