/*
 * On each view update, marks the staff class on the pager's current page as seen for the managed
 * profile, then refreshes the new-staff badges in the item list. The update stops quietly when the
 * pager, its data or the matching view-model staff class is missing.
 */
using UnityEngine;

using LorriTra.DataModelView;
using LorriTra.UI;
using LorriTra._Router;

namespace LorriTra
{
	///////////////////////////////////////////////////////////
	public class TriggerOnVisibleObject : ValueViewBase<global::LorriTra.DataModelView.StaffClass>
	{
		[SerializeField]
		Pager m_Pager;

		[SerializeField]
		UILimitedListNoData m_ItemList;

		///////////////////////////////////////////////////////////
		public override void DoPerformUpdate()
		{
			if (m_Pager == null)
			{
				return;
			}

			PerformAction();
		}

		void PerformAction()
		{
			var data = this.m_Pager.currentData;

			if (data == null)
			{
				return;
			}

			// The direct cast expects the current page's data to be a data-model StaffClass.
			var sz = (global::LorriTra.DataModel.StaffClass)data;

			if (sz == null)
			{
				return;
			}

			var sitem = global::LorriTra.DataModelView.StaffClass.GetById(sz.staffClassId);
			if (sitem == null)
			{
				return;
			}

			SetStaffClassSeen(sitem);
		}

		void SetStaffClassSeen(StaffClass mStaffClass)
		{
			var profile = PlayerHelpers.GetManagedPlayerProfile();

			if (profile == null)
			{
				return;
			}

			var hire = profile.inventory.CanHireStaffClass(mStaffClass, false, false);

			// Marking is skipped unless the hire check's experienceLevel is at most the
			// inventory's and its rank is not below the player's rank. For example, a hire level
			// of 5 against an inventory level of 3 returns here and the class stays unseen.
			if (hire.experienceLevel > profile.inventory.experienceLevel)
			{
				return;
			}

			if (hire.rank < profile.gameplay.rank)
			{
				return;
			}

			profile.inventory.SetSeenStaff(StaffClass.Seen.Seen, mStaffClass.staffClassId);

			// Each NotificationNewStaffNew under the item list is updated so its badge reflects
			// the new seen state.
			var pastilles = this.m_ItemList.GetComponentsInChildren<NotificationNewStaffNew>();
			if (pastilles == null)
			{
				return;
			}

			for (int i = 0; i < pastilles.Length; i++)
			{
				pastilles[i].DoPerformUpdate();
			}
		}
	}
}
