/*
 * Screen view for the tactics flow; it passes a player profile down to its child views.
 */
using UnityEngine;
using UnityEngine.UI;

using LorriTra.UI;

namespace LorriTra
{
	///////////////////////////////////////////////
	public class TacticsAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		/// <summary>
		/// Each entry must carry an IValueView of PlayerProfile. SetPlayerProfile hands the profile
		/// to this array through SetViewValue.
		/// </summary>
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<LorriTra.DataModelView.PlayerProfile>))]
		public Transform[] m_PlayerProfileViews = new Transform[0];


		///////////////////////////////////////////////////////
		internal TacticsAppFlow towner
		{
			get
			{
				// Null when the owner is not a TacticsAppFlow.
				return this.owner as TacticsAppFlow;
			}
		}

		///////////////////////////////////////////////////////
		internal void SetPlayerProfile(LorriTra.DataModelView.PlayerProfile mPlayerPRofile)
		{
			this.m_PlayerProfileViews.SetViewValue(mPlayerPRofile);
		}
	}
}
