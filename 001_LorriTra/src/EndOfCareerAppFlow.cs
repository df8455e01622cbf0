/*
 * Routes a matching request to the end-of-career view, links that view back to this flow, and then
 * initializes it.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.UI;

namespace LorriTra
{
    public class EndOfCareerAppFlow : SimplePrefabAppFlow<bool, EndOfCareerAppFlowView>
    {
        internal override void Dispatch(LorriTra._Router.Request request)
        {
            if ( Match( request))
            {
                base.Dispatch(request);
                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }
    }
}
