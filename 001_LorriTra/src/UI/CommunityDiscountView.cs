/*
 * Shows a community discount: an optional icon, the previous price, a localized reduction line and
 * an Idle or Hidden animator state. Each widget is written only when it is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{

	/// <summary>
	/// Displays a community discount.
	/// </summary>
	public class CommunityDiscountView : MonoBehaviour 
	{
		#region Editor Properties
		[SerializeField]
		private Image m_CommunityIcon;

		[SerializeField]
		private Text m_PriceReductionDesc;

		[SerializeField]
		private Text m_PreviousPrice;

		[SerializeField]
		private Animator m_DiscountAnimator;
		#endregion

		#region Public Methods
		/// <summary>
		/// Updates the view of the community discount.
		/// </summary>
		/// <param name="communityIcon">CommunityIcon (null, if not to be updated).</param>
		/// <param name="initialPrice">Initial price</param>
		/// <param name="priceReduction">Price reduction</param>
		public void UpdateView(Sprite communityIcon, string initialPrice, string priceReduction, bool active)
		{
			// A null icon argument keeps the sprite already shown.
			if((m_CommunityIcon != null) && (communityIcon != null))
			{
				m_CommunityIcon.sprite = communityIcon;
			}

			if (m_PreviousPrice != null)
			{
				m_PreviousPrice.text = initialPrice;
			}

			if (m_PriceReductionDesc != null)
			{
				m_PriceReductionDesc.text = I18N.Format("ID_COMMUNITY_GIFT_STAFF_SC_PRICE_REDUCTION_DESC", priceReduction);
			}

			// An inactive or disabled animator is left untouched, so its state is not changed on
			// that call.
			if ((m_DiscountAnimator != null) && m_DiscountAnimator.isActiveAndEnabled)
			{
                // Both triggers are cleared first, so a trigger left pending by an earlier call
                // cannot fire alongside the new one.
                m_DiscountAnimator.ResetTrigger("Idle");
                m_DiscountAnimator.ResetTrigger("Hidden");

                if (active)
                {
					m_DiscountAnimator.SetTrigger("Idle");
                }
                else
                {
					m_DiscountAnimator.SetTrigger("Hidden");
                }
			}
		}
		#endregion
    }
}
