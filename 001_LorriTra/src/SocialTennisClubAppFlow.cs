/*
 * Dispatches every request to the social tennis club view without a match check, then links the
 * view to this flow and initializes it.
 */
using LorriTra;
using LorriTra._Router;
using UnityEngine;
using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    public class SocialTennisClubAppFlow : SimplePrefabAppFlow<bool, SocialTennisClubAppFlowView>
    {
        internal override void Dispatch(Request request)
        {
            base.Dispatch(request);

            m_Instance.owner = this;
            m_Instance.Initialize();
        }
    }
}
