/*
 * Shows one opponent's portrait, short name, rank, flag and a win/loss text supplied by the
 * caller, and calling SetOpponent again replaces the opponent shown.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
public class MostSeenOpponentView : MonoBehaviour
{
    [SerializeField]
    Text m_PlayerName = null;
    [SerializeField]
    Text m_WinLoss = null;
    [SerializeField]
    Text m_Rank = null;
    [SerializeField]
    Image m_Flag = null;
    [SerializeField]
    Transform m_PlayerPortraitParent = null;

    public void SetOpponent(PlayerProfile opponent, string textWinLoss)
    {
        // Requires a PortraitCreation among the children of m_PlayerPortraitParent.
        m_PlayerPortraitParent.GetComponentInChildren<PortraitCreation>().SetNewSpritesNPC(opponent.id.id);
        m_PlayerName.text = PlayerHelpers.GetFullShortName(opponent.personal, opponent.id.type == ProfileType.NONPLAYABLE);
        m_WinLoss.text = textWinLoss;
        m_Rank.text = opponent.gameplay.rank.ToString();
        m_Flag.sprite = Sprites.GetSprite(opponent.personal.countryCode);
    }
}
}
