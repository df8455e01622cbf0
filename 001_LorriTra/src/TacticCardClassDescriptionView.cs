/*
 * Shows a tactic card class as a header text and an icon sprite when the view updates with a
 * non-null value. A null card id gives the header "No Name". A null icon id, or a null result from
 * Sprites.GetSprite, gives a new empty Sprite. Either way, a card with missing data still replaces
 * what was shown before.
 */
using UnityEngine;
using UnityEngine.UI;

using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;

namespace LorriTra
{
    /////////////////////////////////////////////////
    public class TacticCardClassDescriptionView : ValueViewBase<MatchTacticCardClass>
    {
        [SerializeField]
        private Text m_HeaderText;
        [SerializeField]
        private Image m_IconTacticCard;

        //////////////////////////////////////
        public override void DoPerformUpdate()
        {
            // A null value leaves the header and icon as they were last set.
            if (base.value != null)
            {
                SetTacticCardClassDescription(base.value);
            }
        }

        ////////////////////////////////////////////////////
        private void SetTacticCardClassDescription(MatchTacticCardClass value)
        {
            m_HeaderText.text = GenerateHeaderText(value);
            m_IconTacticCard.sprite = GenerateIconImage(value);
        }

        /////////////////////////////////////////////
        string GenerateHeaderText(MatchTacticCardClass value)
        {
            if (value.matchTacticCardId == null)
            {
                return "No Name";
            }
            return value.matchTacticCardId;
        }

        /////////////////////////////////////////////
        Sprite GenerateIconImage(MatchTacticCardClass value)
        {
            if (value.iconId == null)
            {
                return new Sprite();
            }
            Sprite s = Sprites.GetSprite(value.iconId);
            if (s == null)
            {
                return new Sprite();
            }
            return s;
        }                
    }
}
