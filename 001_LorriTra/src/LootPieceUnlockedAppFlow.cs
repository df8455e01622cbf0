/*
 * Handles only requests it matches: it sends the loot-piece-unlocked screen event first, then base
 * dispatch creates the view, which is linked to this flow and initialized.
 */
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The AppFlow description
    /// </summary>
    public class LootPieceUnlockedAppFlow : SimplePrefabAppFlow<bool, LootPieceUnlockedAppFlowView>
    {
        //*\\ '''Public Methods''' //*\\
        internal override void Dispatch(_Router.Request request)
        {
            if (Match(request))
            {
                AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.LootPieceUnlocked);
                
                base.Dispatch(request);
                
                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }
    }
}
