/*
 * Fills a magazine-style front cover. It sets the given title, subtitle and quote texts, one
 * random magazine news item per news slot, the current player's saved portrait, an outfit sprite
 * chosen by skin color, and the player's full name. InitFrontCover is the entry point and calls
 * InitPlayerInformation last, which reads the player from the current game state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra
{
    public class InterviewFrontCoverLayout : MonoBehaviour
    {
        //*\\ '''Variables definition''' //*\\
            [System.Serializable]
            private class OutfitFrontCoverLayout
            {
                /// <summary>
                /// Pairs a skin color with the outfit sprite used for it on the cover.
                /// </summary>
                public ColorPortrait m_Color;
                public Sprite m_OutfitSprite;
            }

            [System.Serializable]
            private class NewsText
            {
                /// <summary>
                /// Title and content texts of one news slot.
                /// </summary>
                public Text m_NewsTitle;
                public Text m_NewsContent;
            }

            //*\\ -- serialized -- //*\\
                [SerializeField]
                private Text m_CoverMagazineTitleTop = null;

                [SerializeField]
                private Text m_CoverMagazineTitleBottom = null;

                [SerializeField]
                private Text m_CoverMagazineSubtitle = null;

                [SerializeField]
                private Text m_PlayerName = null;

                [SerializeField]
                private Text m_PlayerSentenceFrontCover = null;

                [SerializeField]
                private NewsText[] m_CoverMagazineNew;
            
                [SerializeField]
                private GameObject m_PortraitContener = null;

                [SerializeField]
                private Image m_OutfitFrontCover = null;
                [SerializeField]
                private OutfitFrontCoverLayout[] m_AllOutfits = null;

        
        private void InitOutfit(List<string> bodyPartsIds)
        {

            // Without the image or the outfit table, the outfit is left as it is.
            if (m_OutfitFrontCover == null || m_AllOutfits == null)
                return;

            ColorPortrait portraitColor = PlayerHelpers.GetSkinColorOfPlayer(bodyPartsIds);

            // The first entry whose color equals the player's skin color wins; with no match, the
            // sprite stays unchanged.
            for (int i = 0; i < m_AllOutfits.Length; i++)
            {
                if (m_AllOutfits[i].m_Color == portraitColor)
                {
                    m_OutfitFrontCover.sprite = m_AllOutfits[i].m_OutfitSprite;
                    return;
                }
            }

        }

        private void InitPlayerInformation()
        {
            PlayerProfile currentPlayer = Game.currentGameState.playerProfileDB.player;
            PortraitCreation portrait = m_PortraitContener.GetComponentInChildren<PortraitCreation>();
            portrait.LoadSavedSprites(currentPlayer.personal.bodyPartsIds, false, false);

            InitOutfit(currentPlayer.personal.bodyPartsIds);

            // The second argument is true only for a NONPLAYABLE profile type.
            m_PlayerName.text = PlayerHelpers.GetFullName(currentPlayer.personal, currentPlayer.id.type == ProfileType.NONPLAYABLE);
        }

        public void InitFrontCover(string titleTop, string titleBottom, string subtitle,string playerQuote)
        {
            m_CoverMagazineTitleTop.text = titleTop;
            m_CoverMagazineTitleBottom.text = titleBottom;
            m_CoverMagazineSubtitle.text = subtitle;
            m_PlayerSentenceFrontCover.text = playerQuote;

            // Asks for one news item per slot and indexes the result by slot, so the list must
            // hold at least m_CoverMagazineNew.Length entries.
            List<MagazineNews> magazineNews = GameConfiguration.shareImageObject.GetListOfRandomMagazineNews(m_CoverMagazineNew.Length);

            for (int i = 0; i < m_CoverMagazineNew.Length; i++)
            {
                // News titles and contents are localization keys resolved through I18N.
                m_CoverMagazineNew[i].m_NewsTitle.text = I18N.GetFormat(magazineNews[i].newsTitle);
                m_CoverMagazineNew[i].m_NewsContent.text = I18N.GetFormat(magazineNews[i].newsContent);
            }

            InitPlayerInformation();
        }       
    }
}
