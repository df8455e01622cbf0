/*
 * Fills the ended-contract alert's bound views with the player profile, the staff instance and
 * whether this is the last unseen ended contract.
 */
using UnityEngine;
using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.Internal;

namespace LorriTra
{
	public class StaffEndedContractAlertAppFlowView : BaseAnimatorAppFlowView
	{
		[Header("Bindings")]
		[SerializeField, RestrictWithComponent(typeof(IValueView<PlayerProfile>))]
		Transform[] m_CurrentPlayerProfileViews = new Transform[] {};

		[SerializeField, RestrictWithComponent(typeof(IValueView<StaffInstance>))]
		Transform[] m_CurrentStaffInstanceViews = new Transform[] {};

		[SerializeField, RestrictWithComponent(typeof(IValueView<bool>))]
		Transform[] m_IsLastBoolViews = new Transform[] {};

		/// <summary>
		/// isLast stays true without a profile or inventory. Otherwise it is true only when exactly
		/// one unseen ended contract remains, so 3 unseen gives false, and so does 0.
		/// </summary>
		internal void SetData(PlayerProfile playerProfile, StaffInstance staffInstance, int totalEnded)
		{
			bool isLast = true;
			if(playerProfile && playerProfile.inventory)
			{
				var list = ListPool<StaffInstance>.Get();
				playerProfile.inventory.GetUnseenEndedStaffContracts(list);
				isLast = list.Count == 1;
				ListPool<StaffInstance>.Release(list);
			}

			UIHelpers.SetViewValue(m_CurrentPlayerProfileViews, playerProfile);
			UIHelpers.SetViewValue(m_CurrentStaffInstanceViews, staffInstance);
			UIHelpers.SetViewValue(m_IsLastBoolViews, isLast);
		}
	}
}
