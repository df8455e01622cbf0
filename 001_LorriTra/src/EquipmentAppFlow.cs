/*
 * Runs the generic prefab flow for the equipment screen, then sends an equipment show-screen
 * analytics event.
 */
using LorriTra.DataModel;
using LorriTra.Tennis;
using LorriTra.UI;

using UnityEngine;
using UnityEngine.UI;


namespace LorriTra
{
	public class EquipmentAppFlow : SimplePrefabAppFlow<bool, EquipmentAppFlowView>
	{
		internal override void				Dispatch(_Router.Request request)
		{
			base.Dispatch(request);

			AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.Equipment);
		}
	}
}
