/*
 * Turns GameObjects on and off from a staff status, enabling each case whose status mask shares a
 * bit with the status and disabling the rest.
 */
using System;
using UnityEngine;
using LorriTra.UI;

namespace LorriTra._Staff
{
	public class SwitchStaffInstanceStatusView : ValueViewBase<DataModel.StaffInstance.Status>
	{
		//------------------------------------------------------------------------------
		[SerializeField] private _Case[] m_Cases = new _Case[0];
		//------------------------------------------------------------------------------
		[Serializable]
		private struct _Case
		{
			/// <summary>
			/// MaskEnum lets one case cover several statuses.
			/// </summary>
			[SerializeField]
			[MaskEnum]
			private DataModel.StaffInstance.Status m_Status;
			[SerializeField]
			private GameObject m_GameObject;
		
			internal bool IsEqual(DataModel.StaffInstance.Status value)
			{
				// Any shared bit counts as a match: a case masked Hired plus OffDuty is active for
				// Hired. A status with value zero matches no case.
				return (m_Status & value) != 0;
			}
 
			internal void Activate(bool isActive)
			{
				if (m_GameObject)
				{
					m_GameObject.SetActive(isActive);
				}
			}
		}
		//------------------------------------------------------------------------------
		public override void DoPerformUpdate()
		{
			for (int i = 0; i < m_Cases.Length; ++i)
			{
				// Every case is set on each update, and overlapping masks can leave several
				// objects active at once.
				m_Cases[i].Activate(m_Cases[i].IsEqual(value));
			}
		}
		//------------------------------------------------------------------------------
	}
}
