/*
 * After the base dispatch, sets the owner of the post-creation new-career view and initializes it;
 * Dismiss only forwards to the base.
 */
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class NewCareerFTUE_PostCreationAppFlow : SimplePrefabAppFlow<bool, NewCareerFTUE_PostCreationAppFlowView>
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
