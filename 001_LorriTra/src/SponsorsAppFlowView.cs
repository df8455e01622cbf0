/*
 * Daily rewards screen. SponsorsAppFlow prepares the day's reward and then calls Initialize, which
 * fills the day strip, the current and next day slots and the sponsorship bonus, and resets both
 * animators. Each OnNextState call advances a three-step state machine: InitialState credits the
 * pending reward and plays the credit animation, RewardAnimation shows the next-day preview or the
 * completed series, and PreviewState saves to the cloud and routes to /home. Crediting depends on
 * the mustDisplay flag that StartNewDay sets, so each reward it prepares is credited once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.UI;

namespace LorriTra
{
	public class SponsorsAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		#region Editor Fields

		/// <summary>
		/// Holds one instance per day of the series, indexed from 0.
		/// </summary>
		[SerializeField]
		private UILimitedListNoData m_DayContainer;

		[SerializeField]
		private Animator m_Animator;

		[SerializeField]
		private Transform m_CurrentDayReward;

		[SerializeField]
		private Transform m_NextDayReward;

		[SerializeField]
		private Animator m_RewardAnimator;

		[SerializeField]
		private Transform m_DailyRewardTweetView;

		/// <summary>
		/// Trigger names for m_Animator; they must match the parameter names in its animator
		/// controller.
		/// </summary>
		[SerializeField]
		private String m_InitialStateTrigger = "InitialState";

		[SerializeField]
		private String m_NextDayPreviewTrigger = "NextDayPreview";

		[SerializeField]
		private String m_CompleteAllTrigger = "CompleteAll";

		/// <summary>
		/// Trigger names for m_RewardAnimator.
		/// </summary>
		[SerializeField]
		private String m_RewardIdleTrigger = "Idle";

		[SerializeField]
		private String m_RewardCreditTrigger = "Credit";

		/// <summary>
		/// Sponsorship bonus widgets; each is optional, and a null check skips its part.
		/// </summary>
		[SerializeField]
		private GameObject m_SponsorshipBonusContainer = null;

		[SerializeField]
		private Text m_SponsorshipBonusText = null;

		[SerializeField]
		private Image m_SponsorshipBonusImage = null;

		#endregion

		#region Enums

		/// <summary>
		/// Steps of OnNextState, in the order they are passed through.
		/// </summary>
		public enum SponsorsState
		{
			InitialState,
			RewardAnimation,
			PreviewState
		};

		#endregion

		#region Data

		private SponsorsState m_SponsorsState;

		#endregion

		#region Public Members

		public SponsorsAppFlowView()
		{
		}

		/// <summary>
		/// Reads dailyRewardsInfo without a null check, so it relies on SponsorsAppFlow having
		/// created it first.
		/// </summary>
		public void Initialize()
		{
			if (m_DayContainer!=null)
			{
				// All instances are hidden first; then only indexes below DailyRewardsMaxDay are
				// shown, each given its 0-based day index.
				m_DayContainer.DeactivateAllInstances();

				// Display every item
				for (int i=0; i<DorrobexConstants.DailyRewardsMaxDay; i++)
				{
					Transform transform = m_DayContainer.GetInstanceAtDataIndex(i);
					
					if(transform!=null)
					{
						transform.gameObject.SetActive(true);
						UIHelpers.SetViewValue<int>(transform, i);
					}
				}
			}

			// Display current and next item
			DataModel.GameState.DailyRewardsInfo dailyRewards = Game.currentGameState.dailyRewardsInfo;
			if (m_CurrentDayReward != null)
			{
				UIHelpers.SetViewValue<int>(m_CurrentDayReward, dailyRewards.consecutiveDayCount);
			}
			if (m_NextDayReward != null)
			{
				// The next day slot is not updated past the last day: with a 5-day series and a
				// count of 4, 4 + 1 is not below 5, so the slot gets no value.
				if ( dailyRewards.consecutiveDayCount + 1 < DorrobexConstants.DailyRewardsMaxDay )
				{
					UIHelpers.SetViewValue<int>(m_NextDayReward, dailyRewards.consecutiveDayCount + 1); 
				}
			}

			// Reset animation
			if (m_Animator != null)
			{
				// Clears triggers left from a previous showing before entering the initial state,
				// so a stale preview or completion trigger can't fire.
				m_Animator.ResetTrigger (m_NextDayPreviewTrigger);
				m_Animator.ResetTrigger (m_CompleteAllTrigger);
				m_Animator.SetTrigger (m_InitialStateTrigger);
			}

			if (m_RewardAnimator != null)
			{
				m_RewardAnimator.ResetTrigger (m_RewardIdleTrigger);
				m_RewardAnimator.ResetTrigger (m_RewardCreditTrigger);
			}

			if (m_DailyRewardTweetView != null)
			{
				UIHelpers.SetViewValue<Int32>(m_DailyRewardTweetView, 0);
			}

			// Restarts the step sequence on every Initialize.
			m_SponsorsState = SponsorsState.InitialState;

			// The day is reported 1-based, hence the + 1.
			AppAnalytics.DailyRewardsScreenDisplayed("World Map (auto)", dailyRewards.consecutiveDayCount + 1, dailyRewards.ScDailyRewardValue, dailyRewards.HcDailyRewardValue);


			DataModelView.PlayerProfile _playerProfileView = PlayerHelpers.GetManagedPlayerProfile();
			if (m_SponsorshipBonusContainer != null)
				m_SponsorshipBonusContainer.SetActive(false);
			if (_playerProfileView != null)
			{
				float bonus = _playerProfileView.inventory.GetNonConsumableSponsorshipBonus();

				if (m_SponsorshipBonusContainer != null)
				{
					// The bonus is a multiplier; the widget shows only when it is above 1.
					m_SponsorshipBonusContainer.SetActive( bonus > 1 );
				}

				if (m_SponsorshipBonusText != null)
				{
					// Turns the multiplier into a percentage: a bonus of 1.25 gives (1.25 - 1) *
					// 100 = 25.
					int bonusValue = Util.Round((bonus-1)*100);
					m_SponsorshipBonusText.text = I18N.Format("ID_DAILY_REWARDS_SPECIAL_AGENT_VALUE", bonusValue.ToString());
				}

				if ( m_SponsorshipBonusImage != null)
				{
					var imageName = _playerProfileView.inventory.GetNonConsumableSponsorshipBonusImage();
					// The current sprite stays when the name is empty or no sprite is found.
					if ( !string.IsNullOrEmpty(imageName) )
					{
						Sprite sprite = Sprites.GetSprite(imageName);
						if ( sprite != null )
						{
							m_SponsorshipBonusImage.sprite = sprite;
						}
					}
				}
			}
		}

		/// <summary>
		/// Each call performs the current step and moves to the next; a call in PreviewState leaves
		/// the screen.
		/// </summary>
		public void OnNextState()
		{
			DataModel.GameState.DailyRewardsInfo dailyRewards = Game.currentGameState.dailyRewardsInfo;
			switch (m_SponsorsState)
			{
			case SponsorsState.InitialState:
				// The day's reward is credited once, on its collection.
				if (dailyRewards.mustDisplay)
				{
					DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
					player.inventory.CreditSC(dailyRewards.ScDailyRewardValue);
					player.inventory.CreditHC(dailyRewards.HcDailyRewardValue);
					dailyRewards.mustDisplay = false;
					// StartNewDay compares this timestamp with yesterday to continue or restart
					// the series; the game state is saved right after the credit.
					dailyRewards.lastDayTicks = DateTime.Now.Ticks;
					Game.SaveGameState();
					// Sent only when a reward was actually credited.
					AppAnalytics.DailyRewardsCollected("World Map (auto)", dailyRewards.consecutiveDayCount + 1, dailyRewards.ScDailyRewardValue, dailyRewards.HcDailyRewardValue);
				}
				// next day item
				if (m_RewardAnimator != null)
				{
					// The credit animation plays even when nothing was credited on this call.
					m_RewardAnimator.ResetTrigger (m_RewardIdleTrigger);
					m_RewardAnimator.SetTrigger (m_RewardCreditTrigger);
				}

				if (m_DayContainer!=null)
				{
					for (int i=0; i<DorrobexConstants.DailyRewardsMaxDay; i++)
					{
						Transform tr = m_DayContainer.GetInstanceAtDataIndex(i);

						if (tr!=null)
						{
							// start animation
							LorriTra.UI.DailyRewardItemView dailyRewardItemView = tr.GetComponent<LorriTra.UI.DailyRewardItemView>();

							if (dailyRewardItemView!=null)
							{
								// Every day item is told that the reward was collected.
								dailyRewardItemView.OnRewardCollected();
							}
						}
					}
				}

				m_SponsorsState = SponsorsState.RewardAnimation;
				break;
			
			case SponsorsState.RewardAnimation:
				// preview of item
				if (m_Animator != null)
				{
					m_Animator.ResetTrigger (m_InitialStateTrigger);
					m_Animator.ResetTrigger (m_NextDayPreviewTrigger);
					m_Animator.ResetTrigger (m_CompleteAllTrigger);

					// On the last day of the series (count equal to DailyRewardsMaxDay - 1) the
					// completion animation plays instead of a preview; StartNewDay's modulo then
					// wraps the count back to 0.
					if (dailyRewards.consecutiveDayCount == DorrobexConstants.DailyRewardsMaxDay - 1)
					{
						m_Animator.SetTrigger (m_CompleteAllTrigger);
					}
					else
					{
						m_Animator.SetTrigger (m_NextDayPreviewTrigger);

					}
				}

				m_SponsorsState = SponsorsState.PreviewState;
                    break;
			
			case SponsorsState.PreviewState:
				// exit / go back to other screen 
				FacebookCloudManager.Instance.TryAutoSaveToCloud();
				
				// Only this exit path requests a cloud save; the default branch leaves without
				// one.
				DismissView();
				Router.DispatchTo(new _Router.Request("/home"), true);
                break;

			// Reached only if m_SponsorsState holds a value outside the enum.
			default:
				DismissView();
				Router.DispatchTo(new _Router.Request("/home"), true);
				break;
			}
		}

		/// <summary>
		/// Forwards to the DailyRewardItemView on the current day slot; the next-day variants use
		/// m_NextDayReward instead.
		/// </summary>
		public void PlaySoundRewardAppears()
		{
			m_CurrentDayReward.GetComponent<LorriTra.UI.DailyRewardItemView>().PlaySoundRewardAppears();
		}

		public void PlaySoundRewardNextAppears()
		{
			m_NextDayReward.GetComponent<LorriTra.UI.DailyRewardItemView>().PlaySoundRewardNextAppears();
		}

		public void PlaySoundRewardInPosition()
		{
			m_CurrentDayReward.GetComponent<LorriTra.UI.DailyRewardItemView>().PlaySoundRewardInPosition();
		}

		public void PlaySoundRewardNextInPosition()
		{
			m_NextDayReward.GetComponent<LorriTra.UI.DailyRewardItemView>().PlaySoundRewardNextInPosition();
		}

		/// <summary>
		/// The remaining sound hooks each play one fixed audio id.
		/// </summary>
		public void PlaySoundSponsorTwisterAppears()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_SPONSOR_TWISTER_APPEARS");
		}

		public void PlaySoundComeTomorrowAppears()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_COME_TOMORROW_APPEARS");
		}

		public void PlaySoundCloseAppears()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_CLOSE_APPEARS");
		}

		public void PlaySoundFiveDaysAppears()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_FIVE_DAYS_APPEARS");
		}

		public void PlaySoundAppears()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_APPEARS");
		}

		public void PlaySoundDisappears()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_DISAPPEARS");
		}

		public void PlaySoundBlockAppears()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_BLOCK_APPEARS");
		}

		public void PlaySoundBlockMoves()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_BLOCK_MOVES");
		}

		public void PlaySoundBlockPositionned()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_BLOCK_POSITIONNED");
		}
		#endregion
	}
}
