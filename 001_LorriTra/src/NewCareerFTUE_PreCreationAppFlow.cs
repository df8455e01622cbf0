/*
 * After the base dispatch, sets the owner of the pre-creation new-career view and calls its
 * Initialize; Dismiss only defers to the base implementation.
 */
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    public class NewCareerFTUE_PreCreationAppFlow : SimplePrefabAppFlow<bool, NewCareerFTUE_PreCreationAppFlowView>
    {
        internal override void Dispatch(_Router.Request request)
        {
            base.Dispatch(request);

            m_Instance.owner = this;
            m_Instance.Initialize();
        }
        internal override void Dismiss()
        {
            base.Dismiss();
        }
    }
}
