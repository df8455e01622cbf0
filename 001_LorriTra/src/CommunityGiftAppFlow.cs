/*
 * Routes a matching request to the community gift view, then links that view back to this flow and
 * initializes it.
 */
using UnityEngine;
using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;


namespace LorriTra
{
    public class CommunityGiftAppFlow : SimplePrefabAppFlow<bool, CommunityGiftAppFlowView>
    {
        internal override void Dispatch(LorriTra._Router.Request request)
        {
            if ( Match( request))
            {
                base.Dispatch(request);
                // The owner is set before Initialize runs, so the view already has its flow during
                // setup.
                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }
    }
}
