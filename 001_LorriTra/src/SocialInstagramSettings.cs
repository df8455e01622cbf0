namespace LorriTra
{
	using LorriTra._Router;
	using static LorriTra.DataModel.GameState;
	using LorriTra.UI;
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Social instagram settings.
	/// </summary>
	public class SocialInstagramSettings : ValueViewBase<bool>
	{
		/// <summary>
		/// The instagram settings animator.
		/// </summary>
		[HeaderAttribute("Animator")]
		[SerializeField]
		private Animator m_InstagramSettingsAnimator;
		/// <summary>
		/// Top Seed IG Account Image
		/// </summary>
		[HeaderAttribute("Top Seed IG Account")]
		[SerializeField]
		private Image m_TSAccountImage;
		/// <summary>
		/// Currency Reward Amount
		/// </summary>
		[HeaderAttribute("Currency")]
		[SerializeField]
		private Text m_CurrencyReward;

		/// <summary>
		/// Start this instance.
		/// </summary>
		protected override void Start()
		{
			// The base Start runs first; after it, socialInfo and its instagramPopupStatus exist
			// whenever a game state is loaded, so later reads need no null checks.
			base.Start();
			if (Game.isAvailable)
			{
				if (Game.currentGameState != null)
				{
					if (Game.currentGameState.socialInfo == null)
					{
						Game.currentGameState.socialInfo = new SocialInfo();
					}
					if (Game.currentGameState.socialInfo.instagramPopupStatus == null)
					{
						Game.currentGameState.socialInfo.instagramPopupStatus = new InstagramPopupStatus();
					}
				}
			}
		}
		/// <summary>
		/// Raises the enable event.
		/// </summary>
		protected override void OnEnable()
		{
			base.OnEnable();
			// Every read below uses definitions[0], so an empty definitions array is treated the
			// same as a missing layout object.
			if (GameConfiguration.fuoiLayoutObject == null||GameConfiguration.fuoiLayoutObject.definitions.Length==0)
			{
				Debug.LogError("fuoiLayoutObject has not been instantiated");
				return;
			}
			if (m_TSAccountImage != null)
			{
				m_TSAccountImage.sprite = Sprites.GetSprite(GameConfiguration.fuoiLayoutObject.definitions[0].instagramTSAccountImagePath);
			}
			if (Game.isAvailable)
			{
				if (Game.currentGameState != null && Game.currentGameState.socialInfo != null && Game.currentGameState.socialInfo.instagramPopupStatus != null)
				{
					// The reward amount and the reward animation appear only until the account is
					// marked as followed.
					if (!Game.currentGameState.socialInfo.instagramPopupStatus.instagramFollowed)
					{
						// The localized format receives the first-follow reward amount as its
						// argument, already converted to a string.
						m_CurrencyReward.text = string.Format(I18N.GetFormat("ID_INSTAGRAM_SETTING_FIRST_FOLLOW_BUTTON"), GameConfiguration.fuoiLayoutObject.GetFirstFollowHCAmount().ToString());
						m_InstagramSettingsAnimator.SetTrigger("InstagramDisplayReward");
					}
				}
			}
		}

		/// <summary>
		/// Opens the instagram account or the follow popup when the follow button is pressed.
		/// </summary>
		public void OnInstagramFollowButtonPressed()
		{
			// The account opens directly only when the layout config exists and does not ask for
			// the popup; if the config is missing, the popup route is used instead.
			if (GameConfiguration.fuoiLayoutObject != null && GameConfiguration.fuoiLayoutObject.definitions.Length!=0&&!GameConfiguration.fuoiLayoutObject.definitions[0].settingsDisplayThePopup)
			{
				FUOIPopupAppFlowView.OpenInstagram(GameConfiguration.fuoiLayoutObject.definitions[0].instagramAccountID);
			}
			else
			{
				Router.DispatchTo(new Request("/home/FUOIPopup"), true);
			}
		}
		
		/// <summary>
		/// Does the perform update.
		/// </summary>
		public override void DoPerformUpdate()
		{
		}
	}
}
