/*
 * Shows the like-success popup with the player's Facebook name and the first-like reward, and
 * routes away when its button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class FacebookLikeSuccessPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		[SerializeField]
		private Text m_nameField;

		[SerializeField] 
		private Text m_currencyReward;

		public void Initialize()
		{
			if (FacebookManager.Instance != null)
				m_nameField.text = string.Format (I18N.GetFormat("ID_FACEBOOK_LIKE_SUCCESS_NAME_FIELD"), FacebookManager.Instance.FacebookName);
			else
				m_nameField.text = string.Format (I18N.GetFormat ("ID_FACEBOOK_LIKE_SUCCESS_NAME_FIELD"));

			m_currencyReward.text = string.Format (I18N.GetFormat ("ID_FACEBOOK_LIKE_SUCCESS_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLikeReward ().ToString());
		}

		public void OnClickButton()
		{
			Audio.Play ("ID_FACEBOOK_LIKE_POPUP_BUTTONS");

			// Reads the entry before the current one in the router history. Coming from settings
			// returns there; anything else goes home.
			if (Router.instance.history [Router.instance.history.Count - 2].baseURL == "/home/settings") {
				Router.DispatchTo (new _Router.Request ("/home/settings"), true);
			} 
			else {
				Router.DispatchTo (new _Router.Request ("/home"), true);
				// Calls the base dismissal directly, so this class's closing sound does not play
				// on this path.
				base.DismissView();
			}
		}

		public override void DismissView()
		{
			Audio.Play ("ID_AUDIO_WELCOME_COMMUNITY_POPUP_CLOSES");
			base.DismissView ();
		}
	}
}
