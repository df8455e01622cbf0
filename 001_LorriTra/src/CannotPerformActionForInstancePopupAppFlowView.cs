/*
 * Abstract popup view for an action that could not be done on an instance. SetData pushes the
 * player profile, the instance and the result into three groups of value views; subclasses supply
 * the instance and result groups.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.UI;

namespace LorriTra
{
	public abstract class CannotPerformActionForInstancePopupAppFlowView<TResult, TInstance> : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		abstract protected Transform[]	currentInstanceViews {
			get;
		}
		
		abstract protected Transform[]	currentResultViews {
			get;
		}
		
		[Header("GUI")]
		[SerializeField][RestrictWithComponent(typeof(IValueView<LorriTra.DataModel.PlayerProfile>))]
		private	Transform[] 							m_CurrentPlayerProfileViews = new Transform[0];
		
		internal virtual void SetData(TResult result, TInstance instance, PlayerProfile playerProfile) {
			UIHelpers.SetViewValue(m_CurrentPlayerProfileViews, playerProfile);
			UIHelpers.SetViewValue(currentInstanceViews, instance);
			UIHelpers.SetViewValue(currentResultViews, result);
		}
	}
}
