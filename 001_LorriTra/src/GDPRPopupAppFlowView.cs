/*
 * Shows a GDPR consent popup in a Facebook or Helpshift variant, chosen from
 * PersistentData.GDPRPopupState each time it is enabled. The variant sets the text keys, the
 * analytics callbacks and the agreement flag that login sets. The first-login reward state picks
 * which login button is live. That button stays disabled until the opt-in box is ticked. Login
 * records agreement and saves, and the save-end event then closes the popup and runs the pending
 * next action. When the popup is opened from the bank, the bank page is hidden and its back button
 * is disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Events;


namespace LorriTra
{
	public class GDPRPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		#region Public Serialized Variables

		[SerializeField]
		private Button m_loginButton;

		[SerializeField]
		private Button m_firstLoginButton;

		[SerializeField]
		private Animator m_animator;

		[SerializeField]
		private Toggle m_OptIn;

		[SerializeField]
		private Animator m_noConnectionPopupAnimator;

		[SerializeField]
		private Text m_titleText;

		[SerializeField]
		private Text m_subtitleText;

		[SerializeField]
		private Text m_textText;

		[SerializeField]
		private Text m_optinText;

		[SerializeField]
		private Text m_closeText;

		[SerializeField]
		private CanvasGroup m_CanvasGroup;

		#endregion

		#region Private Variables

		private CanvasGroup m_bankCanvasGroup;

		private BackButtonAndroidInvokeButton m_backButtonScriptFromBank;

		private Button m_currentLoginButton;

		/// <summary>
		/// Holds a popup id from GDPRPopupsObject; only the Facebook and Helpshift ids configure
		/// the popup.
		/// </summary>
		private int m_currentState;

		private const string m_animatorCheckMarkOnTrigger = "CheckMarkOn";

		private const string m_animatorCheckMarkOffTrigger = "CheckMarkOff";

		/// <summary>
		/// Points at one of the two text tables below; each table must hold all six keys that
		/// InitializeTexts reads.
		/// </summary>
		private Dictionary<string, string> m_currentTexts;
		private UnityAction<AppAnalytics.ScreenName> m_currentOptinAnalyticsAction;
		private UnityAction<AppAnalytics.ScreenName> m_currentPopupDisplayedAnalyticsAction;
		private UnityAction m_currentOnLoginAction;

		private Dictionary<string, string> m_TextsFacebookPopup =
			new Dictionary<string, string> {
			{"Title", "ID_GDPR_FACEBOOK_TITLE"},
			{"Subtitle", "ID_GDPR_FACEBOOK_SUBTITLE"},
			{"Text", "ID_GDPR_FACEBOOK_TEXT"},
			{"OptInText", "ID_GDPR_FACEBOOK_OPTIN_TEXT"},
			{"CloseButton", "ID_GDPR_FACEBOOK_CLOSE_BUTTON"},
			{"LoginButton", "ID_GDPR_FACEBOOK_LOGIN_BUTTON"}
		};

		private Dictionary<string, string> m_TextsHelpshiftPopup =
			new Dictionary<string, string> {
			{"Title", "ID_GDPR_HELPSHIFT_TITLE"},
			{"Subtitle", "ID_GDPR_HELPSHIFT_SUBTITLE"},
			{"Text", "ID_GDPR_HELPSHIFT_TEXT"},
			{"OptInText", "ID_GDPR_HELPSHIFT_OPTIN_TEXT"},
			{"CloseButton", "ID_GDPR_HELPSHIFT_CLOSE_BUTTON"},
			{"LoginButton", "ID_GDPR_HELPSHIFT_CUSTOMER_SUPPORT_BUTTON"}
		};

		#endregion

		#region Monobehavior Methods

		void OnEnable()
		{
			// Must run first, because it sets the text table and analytics callbacks used further
			// down. Any other state id leaves them as they were.
			InitializePopupState ();
			// Resets the no-connection popup to its hidden state at time zero, so it does not
			// carry over from a previous opening.
			m_noConnectionPopupAnimator.Play ("SimplePopUp@Hidden", -1, 0f);

			//Deactivate Bank stuffs if needed
			if( PersistentData.GDPRComeFromScreen == AppAnalytics.ScreenName.Bank )
			{
				// The bank page is made invisible and unclickable through its CanvasGroup, and its
				// back button script is turned off. OnDisable restores the group, and OnCloseClick
				// re-enables the button.
				GameObject bankPopup = BankManager.Instance.m_BankMainPageObject;
				if(bankPopup)
				{
					m_backButtonScriptFromBank = bankPopup.GetComponent<BackButtonAndroidInvokeButton>();
					if(m_backButtonScriptFromBank)
					{
						m_backButtonScriptFromBank.enabled = false;
					}

					m_bankCanvasGroup = bankPopup.GetComponent<CanvasGroup>();
					if(m_bankCanvasGroup)
					{
						m_bankCanvasGroup.alpha = 0f;
						m_bankCanvasGroup.interactable = false;
						m_bankCanvasGroup.blocksRaycasts = false;
					}
				}
			}
			else
			{
				m_backButtonScriptFromBank = null;
				m_bankCanvasGroup = null;
			}

			// Only the Facebook variant offers the first-login button, which is used while the
			// first-login reward is uncollected.
			if( Game.currentGameState != null && Game.currentGameState.socialInfo != null && m_currentState == GDPRPopupsObject.ID_POPUP_FACEBOOK )
			{
				if( Game.currentGameState.socialInfo.firstLoginHcRewardCollected )
				{
					m_animator.SetTrigger("NormalLogin");
					m_currentLoginButton = m_loginButton;
				}
				else
				{
					m_animator.SetTrigger("FirstLogin");
					m_currentLoginButton = m_firstLoginButton;
				}
			}
			else
			{
				m_animator.SetTrigger("NormalLogin");
				m_currentLoginButton = m_loginButton;
			}

			// Runs after the login button is chosen, because it labels that button's child text.
			InitializeTexts ();

			// Each opening starts unticked with login disabled; OnOptInValueChanged enables login
			// only while the box is ticked.
			m_OptIn.isOn = false;
			m_currentLoginButton.interactable = false;
			m_CanvasGroup.interactable = true;

			m_currentPopupDisplayedAnalyticsAction(PersistentData.GDPRComeFromScreen);
		}

		void OnDisable()
		{
			if( PersistentData.GDPRComeFromScreen == AppAnalytics.ScreenName.Bank )
			{
				if(m_bankCanvasGroup)
				{
					m_bankCanvasGroup.alpha = 1f;
					m_bankCanvasGroup.interactable = true;
					m_bankCanvasGroup.blocksRaycasts = true;
				}
			}
		}

		#endregion

		#region Public Methods

		public void OnOptInValueChanged(Toggle change)
		{
			Audio.Play ("ID_AUDIO_GDPR_CHECKMARK");
			m_currentLoginButton.interactable = change.isOn;
			if (change.isOn) {
				m_animator.SetTrigger (m_animatorCheckMarkOnTrigger);
				m_currentOptinAnalyticsAction(PersistentData.GDPRComeFromScreen);
			} else {
				m_animator.SetTrigger (m_animatorCheckMarkOffTrigger);
			}
		}

		public void OnCloseClick()
		{
			// Outside a flow the popup just dismisses. Inside one, it routes to the previous URL
			// in the history, or to /home when the history holds fewer than two entries.
			if (PersistentData.GDPRComeFromFlow == false) {
				DismissView ();
			} else {
				string backURL = "/home";

				if (Router.instance.history.Count >= 2) {
					List<_Router.Request> list = Router.instance.history;
					backURL = list [list.Count - 2].url;
				}

				_Router.Request gdprPopupRequest = new _Router.Request (backURL);
				Router.DispatchTo (gdprPopupRequest, true);
			}

			if( PersistentData.GDPRComeFromScreen == AppAnalytics.ScreenName.Bank )
			{
				if(m_backButtonScriptFromBank)
				{
					m_backButtonScriptFromBank.enabled = true;
				}
			}
		}

		public void OnLoginClick()
		{


			// Without a connection, only the no-connection popup is shown. Resetting the dismiss
			// trigger first stops a leftover one from hiding it again.
			if (!PersistentData.Instance.InternetAvailability) {
				m_noConnectionPopupAnimator.ResetTrigger (m_AnimatorTriggerProperty_Dismiss);
				m_noConnectionPopupAnimator.SetTrigger (m_AnimatorTriggerProperty_Show);
				return; // Do nothing: No Internet connexion message will pop up
			}

			m_CanvasGroup.interactable = false;
			// Subscribes before saving so the save-end event closes the popup. OnSaveEnding
			// removes the listener, so it reacts once per login.
			GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_SAVE_END, OnSaveEnding);
			m_currentOnLoginAction ();
			Game.SaveGameState();
		}

		public void OnSaveEnding(bool saved)
		{
			// Runs whether or not the save reported success.
			OnCloseClick();
			PersistentData.GDPRNextAction();
			GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_SAVE_END, OnSaveEnding);
		}

		public void OnNoConnectionPopupClick()
		{
			m_noConnectionPopupAnimator.ResetTrigger (m_AnimatorTriggerProperty_Show);
			m_noConnectionPopupAnimator.SetTrigger (m_AnimatorTriggerProperty_Dismiss);
			// Dismissing the no-connection message also closes the consent popup.
			OnCloseClick ();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The login actions only set the agreement flag; the save in OnLoginClick persists it.
		/// </summary>
		private void FacebookLoginAction()
		{
			if(Game.currentGameState != null && Game.currentGameState.socialInfo != null) {
				Game.currentGameState.socialInfo.gdprFacebookPopupAgreed = true;
			}
		}

		private void HelpshiftLoginAction()
		{
			if(Game.currentGameState != null && Game.currentGameState.socialInfo != null) {
				Game.currentGameState.socialInfo.gdprHelpshiftPopupAgreed = true;
			}
		}

		private void InitializeTexts()
		{
			m_titleText.text = I18N.GetFormat (m_currentTexts ["Title"]);
			m_subtitleText.text = I18N.GetFormat (m_currentTexts ["Subtitle"]);
			m_textText.text = I18N.GetFormat (m_currentTexts ["Text"]);
			m_optinText.text = I18N.GetFormat (m_currentTexts ["OptInText"]);
			m_closeText.text = I18N.GetFormat (m_currentTexts ["CloseButton"]);
			Text facebookLoginButtonText = m_currentLoginButton.GetComponentInChildren<Text> ();
			if (facebookLoginButtonText) {
				facebookLoginButtonText.text = I18N.GetFormat (m_currentTexts ["LoginButton"]);
			}
		}

		private void InitializePopupState()
		{
			m_currentState = PersistentData.GDPRPopupState;
			if (m_currentState == GDPRPopupsObject.ID_POPUP_FACEBOOK) {
				m_currentTexts = m_TextsFacebookPopup;
				m_currentOptinAnalyticsAction = AppAnalytics.fbGDPROptInChecked;
				m_currentPopupDisplayedAnalyticsAction = AppAnalytics.fbGDPRPopupDisplayed;
				m_currentOnLoginAction = FacebookLoginAction;
				m_animator.SetTrigger ("Facebook");
			} else if (m_currentState == GDPRPopupsObject.ID_POPUP_HELPSHIFT) {
				m_currentTexts = m_TextsHelpshiftPopup;
				m_currentOptinAnalyticsAction = AppAnalytics.helpshiftGDPROptInChecked;
				m_currentPopupDisplayedAnalyticsAction = AppAnalytics.helpshiftGDPRPopupDisplayed;
				m_currentOnLoginAction = HelpshiftLoginAction;
				m_animator.SetTrigger ("Helpshift");
			}
		}

		#endregion
	}
}
