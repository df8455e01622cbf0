/*
 * After the base dispatch, links the retirement view instance to this flow and runs its Initialize
 * to fill the screen.
 */
using LorriTra;
using LorriTra.UI;

using UnityEngine;
using UnityEngine.UI;

using LorriTra.DataModel;

namespace LorriTra
{
	public class NPCRetirementAppFlow : SimplePrefabAppFlow<bool, NPCRetirementAppFlowView>
	{
		internal override void Dispatch(_Router.Request request)
		{
			base.Dispatch(request);

            m_Instance.owner = this;
			m_Instance.Initialize();
		}
	}
}
