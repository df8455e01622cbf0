/*
 * Abstract popup view for confirming an instance. SetData pushes the player profile into the
 * player profile views and the instance into the views the subclass supplies through
 * instanceViews.
 */
using UnityEngine;
using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra
{
	public abstract class InstanceConfirmPopupAppFlowBaseView<TInstance> : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		abstract protected Transform[]	instanceViews {
			get;
		}
		
		[Header("GUI")]
		[SerializeField][RestrictWithComponent(typeof(IValueView<LorriTra.DataModel.PlayerProfile>))]
		private	Transform[] 							m_CurrentPlayerProfileViews = new Transform[0];
		

		internal void SetData(PlayerProfile playerProfile, TInstance trainingInstance) {
			UIHelpers.SetViewValue(m_CurrentPlayerProfileViews, playerProfile);
			UIHelpers.SetViewValue(instanceViews, trainingInstance);
		}
	}
}
