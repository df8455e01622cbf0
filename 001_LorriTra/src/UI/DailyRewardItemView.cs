
/*
 * Shows one daily-reward day, where the int value is the zero-based day index. DoPerformUpdate
 * builds localized keys from the one-based day number, takes the soft- and hard-currency amounts
 * for that day and the player's rank from GameConfiguration.dailyRewardsObject, and picks the
 * sound ids used by the Play methods. It also sets the animator trigger by comparing the day with
 * the consecutive-day count. The Play methods only replay ids stored by the last DoPerformUpdate.
 * OnRewardCollected fires the check trigger.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    /// <summary>
    /// View item for a daily-reward item.
    /// </summary>
    public class DailyRewardItemView : ValueViewBase<int>
    {
        #region Editor-properties
        [SerializeField]
        private Text m_TitleText;

		[SerializeField]
		private Text m_DescriptionText;

        [SerializeField]
        private Image m_RewardImage;

		[SerializeField]
		private Image m_RewardImageIcon;

		[SerializeField]
        private Text m_RewardScText;

        [SerializeField]
        private Text m_RewardHcText;

        [SerializeField]
        private UILimitedListNoData m_TacticList;

        [SerializeField]
        private Animator m_ItemAnimator;

        /// <summary>
        /// Trigger names, editable in the inspector; the first three are cleared and one is chosen
        /// in DoPerformUpdate, while the check trigger is only set by OnRewardCollected.
        /// </summary>
        [SerializeField]
        private string m_NormalDayTrigger = "NormalDay";

        [SerializeField]
        private string m_NormalDayDoneTrigger = "NormalDayDone";

        [SerializeField]
        private string m_CurrentDayTrigger = "CurrentDay";

        [SerializeField]
        private string m_CheckCurrentDayTrigger = "CheckCurrentDay";
        #endregion

        //Sound when the next item appears after the current item, only last item sound when this one is clicked
        private string m_SoundWhenAppears = "DEFAULTSOUNDBUG";
        //Sound when the next item arrives in its position, only last item sound when this one is clicked
        private string m_SoundWhenInPosition = "DEFAULTSOUNDBUG";
        //Sound when the next item appears after the current item, only last item sound when the current one is clicked
        private string m_SoundWhenNextAppears = "DEFAULTSOUNDBUG";
        //Sound when the next item arrives in its position, only last item sound when the current one is clicked
        private string m_SoundWhenNextInPosition = "DEFAULTSOUNDBUG";

        #region Public Methods
        /// <summary>
        /// Updates the view.
        /// </summary>

        public override void DoPerformUpdate()
        {
            // Without a game state nothing is written, so every widget keeps its previous content.
            if (Game.currentGameState == null)
            {
                // Cannot update when I have not an active state.
                return;
            }

            var dailyRewardsInfo = Game.currentGameState.dailyRewardsInfo;

            // The key suffix is the one-based day. Example: value 2 gives "3", so the keys become
            // ID_DAILY_REWARDS_TITLE_3, ID_DAILY_REWARDS_3 and ID_DAILY_REWARDS_ICON_3.
            string rewardIcon = ((value) + 1).ToString();

            string rewardTitle = I18N.Format("ID_DAILY_REWARDS_DAY_TITLE", value + 1);
            string rewardDescription = I18N.GetFormat("ID_DAILY_REWARDS_TITLE_" + rewardIcon);

            Sprite rewardSprite = Sprites.GetSprite("ID_DAILY_REWARDS_" + rewardIcon);
			Sprite rewardSpriteIcon = Sprites.GetSprite("ID_DAILY_REWARDS_ICON_" + rewardIcon);

            string rewardScText = string.Empty;
            string rewardHcText = string.Empty;

            var rewardSc = 0f;
            var rewardHc = 0f;

			var playerprofile = PlayerHelpers.GetManagedPlayerProfile();

			// Without reward info or a managed profile, both amounts stay 0, so both currency rows
			// are hidden below.
			if ((dailyRewardsInfo != null) && (playerprofile != null))
            {
                rewardSc = GameConfiguration.dailyRewardsObject.GetDailyRewardSc(value, playerprofile.gameplay.rank);
                rewardHc = GameConfiguration.dailyRewardsObject.GetDailyRewardHc(value, playerprofile.gameplay.rank);

                DataModel.DailyRewards currentDailyReward = GameConfiguration.dailyRewardsObject.GetDailyReward(value, playerprofile.gameplay.rank);

                // Get the correct sounds if there is a daily reward
                if (value >= 0 && value < currentDailyReward.audioIDAppears.Count)
                {
                    // The sound lists are indexed by day, and the range check covers only
                    // audioIDAppears. The "next" ids come from index value - 1; example: day 3
                    // reads its own sounds at index 3 and the next sounds at index 2. Out of
                    // range, the fields keep their earlier values.
                    m_SoundWhenAppears = currentDailyReward.audioIDAppears[value];
                    m_SoundWhenInPosition = currentDailyReward.audioIDInPosition[value];

                    if (value > 0)
                    {
                        // For the previous item
                        m_SoundWhenNextAppears = currentDailyReward.audioIDNextAppears[value - 1];
                        m_SoundWhenNextInPosition = currentDailyReward.audioIDNextInPosition[value - 1];
                    }
                }

                rewardScText = rewardSc.ToString();
                rewardHcText = rewardHc.ToString();
            }

            if (m_TitleText)
            {
                m_TitleText.text = rewardTitle;
            }

            if (m_DescriptionText)
            {
                m_DescriptionText.text = rewardDescription;
            }

            if (m_RewardImage)
            {
                m_RewardImage.sprite = rewardSprite;
            }

			if (m_RewardImageIcon)
			{
				m_RewardImageIcon.sprite = rewardSpriteIcon;
			}

			// A currency row is shown or hidden through the text's parent object. Example: an SC
			// amount of 0 hides the row and leaves its text unchanged. With no parent, nothing is
			// touched.
			if (m_RewardScText && (m_RewardScText.transform.parent != null))
            {
                if (rewardSc > 0f)
                {
                    m_RewardScText.transform.parent.gameObject.SetActive(true);
                    m_RewardScText.text = rewardScText;
                }
                else
                {
                    m_RewardScText.transform.parent.gameObject.SetActive(false);
                }
            }

            if (m_RewardHcText && (m_RewardHcText.transform.parent != null))
            {
                if (rewardHc > 0f)
                {
                    m_RewardHcText.transform.parent.gameObject.SetActive(true);
                    m_RewardHcText.text = rewardHcText;
                }
                else
                {
                    m_RewardHcText.transform.parent.gameObject.SetActive(false);
                }
            }

            // The three day triggers are cleared before one is set, so only the new state is
            // pending. When reward info is null, none is set.
            if (m_ItemAnimator)
            {
                m_ItemAnimator.ResetTrigger(m_NormalDayDoneTrigger);
                m_ItemAnimator.ResetTrigger(m_CurrentDayTrigger);
                m_ItemAnimator.ResetTrigger(m_NormalDayTrigger);

                if (dailyRewardsInfo != null)
                {
                    // Example with consecutiveDayCount 2: days 0 and 1 play the done state, day 2
                    // is the current day and days 3 and later are normal.
                    if (value < dailyRewardsInfo.consecutiveDayCount)
                    {
                        m_ItemAnimator.SetTrigger(m_NormalDayDoneTrigger);
                    }
                    else if (value == dailyRewardsInfo.consecutiveDayCount)
                    {
                        m_ItemAnimator.SetTrigger(m_CurrentDayTrigger);
                    }
                    else
                    {
                        m_ItemAnimator.SetTrigger(m_NormalDayTrigger);
                    }
                }
            }

            // The tactic list is hidden on every update.
            if (m_TacticList != null)
            {
                m_TacticList.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Called when an element is collected
        /// </summary>
        public void OnRewardCollected()
        {
            // Only sets the check trigger; the day triggers are left as DoPerformUpdate set them.
            m_ItemAnimator.SetTrigger(m_CheckCurrentDayTrigger);
        }

        /// <summary>
        /// Each Play method uses the id stored by the last DoPerformUpdate, or the field's initial
        /// value if none was assigned.
        /// </summary>
        public void PlaySoundRewardAppears()
        {
            Audio.Play(m_SoundWhenAppears);
        }

        public void PlaySoundRewardNextAppears()
        {
            Audio.Play(m_SoundWhenNextAppears);
        }

        public void PlaySoundRewardInPosition()
        {
            Audio.Play(m_SoundWhenInPosition);
        }

        public void PlaySoundRewardNextInPosition()
        {
            Audio.Play(m_SoundWhenNextInPosition);
        }
        #endregion
    }
}
