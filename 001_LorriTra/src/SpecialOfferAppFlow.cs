/*
 * Router flow for the special offer popup; after the base dispatch it links the view back to this
 * flow and initializes it.
 */
using UnityEngine;

using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra
{
	public class SpecialOfferAppFlow : SimplePrefabAppFlow<bool, SpecialOfferAppFlowView>
	{
		public SpecialOfferAppFlow()
		{
			
		}

		/// <summary>
		/// Non-matching requests are ignored; m_Instance is used only after base.Dispatch has run
		/// for a matching request.
		/// </summary>
		internal override void Dispatch(_Router.Request request)
		{
			if (Match(request))
			{
				base.Dispatch(request);

				m_Instance.owner = this;
				m_Instance.Initialize();
			}
		}
	}
}
