/*
 * Opens the tactics crafting screen. After the base dispatch, the instance gets this flow as owner
 * before Initialize runs, so the owner is already set during initialization.
 */
using LorriTra.UI;
using LorriTra.DataModelView;

namespace LorriTra
{
	//////////////////////////////////////////////////////////////////
	public class TacticsCraftingAppFlow : SimplePrefabAppFlow<System.Boolean, global::LorriTra.TacticsCraftingAppFlowView>
	{
        //////////////////////////////////////
        internal override void Dispatch(_Router.Request request)
        {
            base.Dispatch(request);

            m_Instance.owner = this;

			m_Instance.Initialize();
        }
    }
}
