/*
 * Runs the Facebook-like popup. Initialize prepares the saved status and may close the popup at
 * once, Update picks a login or like layout each frame, and the buttons start login, like or
 * opt-out. Closing through DismissView schedules the next showing from the later-choice table,
 * keyed by how many times the popup has shown, then routes home unless a GDPR login step has taken
 * over. When the app regains focus, that is handled as the end of a like.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class FacebookLikePopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		[Header("Currency reward")]
		[SerializeField] Text m_CurrencyRewardLogin; 
		[SerializeField] Text m_CurrencyRewardLike;

		private bool m_waitForFocusFirstLike;
		private bool m_waitForFocusNormalLike;

		private bool m_doNotDispatchToHome;
		
		public void Initialize()
		{
			if (FacebookManager.Instance != null) {
				FacebookManager.Instance.CheckSaveSocialInfo ();
				// Creates the saved status if it is absent, so DismissView and the never-again
				// button have something to write to.
				if (Game.currentGameState.socialInfo.facebookLikePopupStatus == null) {
					Game.currentGameState.socialInfo.facebookLikePopupStatus = new DataModel.GameState.FacebookLikePopupStatus ();
				}
				// Closes straight away when the page is already liked, or when like checking is
				// off and the first-like reward was already collected. The display analytics and
				// sound still run afterwards.
				if (FacebookManager.Instance.UserLikedPage || (!FacebookManager.Instance.CheckFacebookUserLike && Game.currentGameState.socialInfo.firstLikeHcRewardCollected)) {
					DismissView ();
				}
				AppAnalytics.fbLikePopupDisplayed (AppAnalytics.FacebookLikeSource.WorldMap.ToString ());
				Audio.Play ("ID_AUDIO_FACEBOOK_LIKE_POPUP_APPEARS");
			}
		}
		private void Update()
		{
			// Players logged in to Facebook see a like layout, and everyone else sees a login
			// layout. The first-time variants also show the reward amount.
			if(FacebookManager.Instance.IsFacebookReady())
			{
				if (Game.currentGameState.socialInfo.firstLikeHcRewardCollected) {
					animator.SetTrigger ("NormalLike");
				} else {
					animator.SetTrigger ("FirstLike");
					m_CurrencyRewardLike.text = string.Format(I18N.GetFormat("ID_FACEBOOK_FIRST_LOGIN_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLikeReward().ToString());
				}
			}
			else
			{
				if (Game.currentGameState.socialInfo.firstLoginHcRewardCollected) {
					animator.SetTrigger ("NormalLogin");
				} else {
					animator.SetTrigger ("FirstLogin");
					m_CurrencyRewardLogin.text = string.Format(I18N.GetFormat("ID_FACEBOOK_FIRST_LOGIN_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLoginReward().ToString());

				}
			}

		}
		public override void DismissView()
		{
			bool displayAllowed = false;
			DataModel.LaterChoiceFBLikeProbability[] definitions = GameConfiguration.facebookLikePopupObject.laterChoiceFBLikeProbabilitiesObject.definitions;
			foreach (DataModel.LaterChoiceFBLikeProbability laterChoiceProbability in definitions) {
				// Picks the row whose display count equals the number of times the popup has
				// shown. For example, a count of 2 matches a row of 2 with 3 weeks to wait, which
				// at 10 total weeks sets the next showing to week 13.
				if (laterChoiceProbability.numPopupDisplayed == Game.currentGameState.socialInfo.facebookLikePopupStatus.numberOfDisplayTimes) {
					Game.currentGameState.socialInfo.facebookLikePopupStatus.weekToWaitBeforeDisplay = PlayerHelpers.GetTotalNumberWeekPlayed() + laterChoiceProbability.weeksToWait;
					displayAllowed = true;
					break;
				}
			}

			// If user chose more times than there are choices, display authorized anyway, just take the last values into account
			if (!displayAllowed) {
				Game.currentGameState.socialInfo.facebookLikePopupStatus.weekToWaitBeforeDisplay = PlayerHelpers.GetTotalNumberWeekPlayed() + definitions [definitions.Length - 1].weeksToWait;
			}

			base.DismissView ();
			// This is set when the GDPR popup took over the login. It is cleared after use, so it
			// skips the home routing for one close only.
			if (!m_doNotDispatchToHome) {
				Router.DispatchTo (new _Router.Request ("/home"), true);
			}
			m_doNotDispatchToHome = false;
			Audio.Play ("ID_AUDIO_FACEBOOK_LIKE_POPUP_CLOSES");
		}

		public void OnNerverAgainRequest()
		{
			Game.currentGameState.socialInfo.facebookLikePopupStatus.neverAskAgain = true;
			Game.SaveGameState();
		}

		public void OnFacebookLoginRequest()
		{
			// The login call is passed along so it runs through the GDPR popup when needed. The
			// return value decides whether the next close skips routing home.
			m_doNotDispatchToHome = PlayerHelpers.GoToGDPRPopupIfNecessary(GDPRPopupsObject.ID_POPUP_FACEBOOK, true, AppAnalytics.ScreenName.FacebookLikePopup, FacebookManager.Instance.SendFacebookLogin);
		}

		public void OnFacebookFirstLikeRequest()
		{
			FacebookManager.Instance.SendFacebookLike ();
			m_waitForFocusFirstLike = true;
			m_waitForFocusNormalLike = false;
			AppAnalytics.fbLikeButtonClicked (AppAnalytics.FacebookLikeSource.WorldMap.ToString());
		}

		public void OnFacebookNormalLikeRequest()
		{
			FacebookManager.Instance.SendFacebookLike ();
			m_waitForFocusFirstLike = false;
			m_waitForFocusNormalLike = true;
			AppAnalytics.fbLikeButtonClicked (AppAnalytics.FacebookLikeSource.WorldMap.ToString());
		}

		void OnApplicationFocus(bool focus)
		{
			if (focus)
			{
				FacebookManager.Instance.RefreshUserInfos();

				m_waitForFocusNormalLike = false;
				// Any regain of focus closes the popup, marks the first-like reward as collected,
				// and saves.
				DismissView ();
				FacebookManager.Instance.CheckSaveSocialInfo ();
				Game.currentGameState.socialInfo.firstLikeHcRewardCollected = true;
				Game.SaveGameState ();
				m_waitForFocusFirstLike = false;
			}
		}

		public void OnButtonClickPlayAudio()
		{
			Audio.Play ("ID_FACEBOOK_LIKE_POPUP_BUTTONS");
		}
	}
}
