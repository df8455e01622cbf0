/*
 * Shows one friend's entry in the tennis club social list. DoPerformUpdate fills the labels from
 * the bound FriendInfoBase value and drives the Animator with triggers for the friend's current
 * club action (Collect, Encourage or LeaveMessage), its cooldown, Facebook info and tier. The
 * collect handler credits a hard or soft currency reward, records the action, notifies the server
 * and saves. The encourage and leave-message handlers send a Facebook app request, and
 * AppRequestCallback uses m_LastActionAppRequestDone to pick the matching confirm method. The
 * m_CollectDone flag links UpdateRewardInfos and OnCollectPressed, so a reward is credited at most
 * once per finished cooldown.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Facebook.Unity;
using LorriTra.DataModel;

namespace LorriTra.UI
{
	/// <summary>
	/// Every handler reads the bound FriendInfoBase through value, so a value must be set before
	/// the buttons or callbacks run; only DoPerformUpdate checks it for null.
	/// </summary>
	public class TennisClubGameDataPlayerView : ValueViewBase<FriendInfoBase>
	{
        [SerializeField] Text m_DisplayName;
        /// <summary>
        /// Gets TennisLevel through string.Format. For example, "Level {0}" with a level of 3 gives
        /// "Level 3".
        /// </summary>
        [SerializeField] string m_TennisLevelFormat = "{0}";
        [SerializeField] Text m_TennisLevelText;
        [SerializeField] Text m_XpLevel;
        [SerializeField] Text m_XpLevelTooLow;
        [SerializeField] Text m_FriendName;
        [SerializeField] Text m_FriendFacebookName;
        [SerializeField] Image m_FriendFacebookPicture;
        [SerializeField] TimeLimitProgressBar m_GetRevenueCooldownProgressBar;
        [SerializeField] TimeLimitProgressBar m_LeaveMessageCooldownProgressBar;
        [SerializeField] TimeLimitProgressBar m_EncourageCooldownProgressBar;
        [SerializeField] Text m_ScRewardValue;
        [SerializeField] Text m_HcRewardValue;
        [SerializeField] Animator m_TennisClubFriendAnimator;
        /// <summary>
        /// These trigger names must match the parameters of m_TennisClubFriendAnimator.
        /// UpdateRewardInfos resets all of the state triggers before it sets the ones for the
        /// current action, so no trigger left from an earlier update can fire.
        /// </summary>
        [SerializeField] string m_CanGetRevenueTrigger = "CanGetRevenue";
        [SerializeField] string m_CanLeaveMessageTrigger = "CanLeaveMessage";
        [SerializeField] string m_CanEncourageTrigger = "CanEncourage";
        [SerializeField] string m_CooldownGetRevenueTrigger = "CooldownGetRevenue";
        [SerializeField] string m_CooldownEncourageTrigger = "CooldownEncourage";
        [SerializeField] string m_CooldownLeaveMessageTrigger = "CooldownLeaveMessage";
        [SerializeField] string m_WaitingDataTrigger = "WaitingData";

        /// <summary>
        /// UpdateFacebookInfos resets these three and then sets exactly one of them, based on
        /// whether a Facebook name and picture were found.
        /// </summary>
        [SerializeField] string m_FacebookInfoShownTrigger = "FacebookInfoShown";
        [SerializeField] string m_FacebookInfoHiddenTrigger = "FacebookInfoHidden";
        [SerializeField] string m_FacebookInfoOnlyNameTrigger = "FacebookInfoOnlyName";

        /// <summary>
        /// Encourage is paired with LevelTooLow, while Collect and LeaveMessage are paired with
        /// LevelOk.
        /// </summary>
        [SerializeField] string m_LevelTooLowTrigger = "LevelTooLow";
        [SerializeField] string m_LevelOkTrigger = "LevelOk";
        [SerializeField] string m_RevenueSCTypeTrigger = "RevenueSCType";
        [SerializeField] string m_RevenueHCTypeTrigger = "RevenueHCType";
        /// <summary>
        /// One of CreditHc or CreditSc is set when a reward is credited. ResetPosition is set when
        /// a new reward becomes available.
        /// </summary>
        [SerializeField] string m_CreditHcTrigger = "CreditHc";
        [SerializeField] string m_CreditScTrigger = "CreditSc";
        [SerializeField] string m_CreditScHcResetPositionTrigger = "CreditScHcResetPosition";

        [Header("Audio")]
        bool m_CollectDone = true;
        [SerializeField] string m_AudioSocialClickCollect = "ID_AUDIO_SOCIAL_CLICK_COLLECT";
        [SerializeField] string m_AudioSocialClickRemind = "ID_AUDIO_SOCIAL_CLICK_REMIND";
        [SerializeField] string m_AudioSocialClickEncourage = "ID_AUDIO_SOCIAL_CLICK_ENCOURAGE";

        [Header("Tier Object")]
        [SerializeField] Animator m_TierObject;
        [SerializeField] Text m_TierTextTitle;
        [SerializeField] Text m_TierTextDescription;
        [SerializeField] Image m_TierBackground;

        /// <summary>
        /// Holds the action of the most recent app request, so AppRequestCallback knows which
        /// confirm method to run. Only the latest press is kept.
        /// </summary>
        PersistentData.TennisClubAction m_LastActionAppRequestDone;

        /// <summary>
        /// The WaitingData trigger is set here and not in WaitData, so a wait asked for while the
        /// object was disabled still shows once it is enabled. The flag stays set until
        /// DoPerformUpdate clears it.
        /// </summary>
        protected override void OnEnable()
        {
            if(m_TennisClubFriendAnimator != null && m_WaitDataRequested)
            {
                m_TennisClubFriendAnimator.SetTrigger(m_WaitingDataTrigger);
            }
        }

        bool m_WaitDataRequested = false;
        /// <summary>
        /// Only records the request. OnEnable plays the trigger, and the next DoPerformUpdate
        /// clears it.
        /// </summary>
        public void WaitData()
        {
            m_WaitDataRequested = true;
        }

		/// <summary>
		/// Fills the labels first. It then updates the reward and Facebook animator states, and
		/// last the tier panel. A null value leaves the view as it was.
		/// </summary>
		public override void DoPerformUpdate()
		{
			if(value == null)
				return;
           
           
            // Log.
            LogManager.DebugLog("TennisClubGameDataPlayerView> Updating " + value.FacebookId + " - " + value.Name, "Facebook", true);

            // Data has arrived, so the pending wait is dropped. The per-friend persistent entry is
            // created before UpdateRewardInfos looks up TennisClubGiftType by FacebookId.
            m_WaitDataRequested = false;

            // Make sure we got at least one entry in the persistent DB
            PersistentData.Instance.CreateTennisClubFriendDataStructureIfNecessary(value.FacebookId);

            // Get the tennis level (words)
            string name = string.Empty;
            string tennisLevel = string.Empty;
            string xpLevel = string.Empty;

            name = value.Name;
            // With the default "{0}" format, the label shows only the level.
            tennisLevel = string.Format(m_TennisLevelFormat, value.TennisLevel);
            xpLevel = value.XpLevel.ToString();

            if(m_DisplayName)
                m_DisplayName.text = name;
            if (m_TennisLevelText != null)
                m_TennisLevelText.text = tennisLevel;
            if (m_XpLevel != null)
                m_XpLevel.text = xpLevel;

            // The XP value is written to both labels, so each shows it whichever level trigger is
            // active.
            if (m_XpLevelTooLow != null)
                m_XpLevelTooLow.text = xpLevel;

            // Uses the name from the Facebook friends list only when that list holds this id.
            // Otherwise the label keeps whatever text it already had.
            if(value != null && m_FriendName && FacebookManager.Instance.AllFacebookFriendsNames != null &&
               FacebookManager.Instance.AllFacebookFriendsNames.ContainsKey(value.FacebookId))
                m_FriendName.text = FacebookManager.Instance.AllFacebookFriendsNames[value.FacebookId];

            // Both updates only set animator triggers, so they are skipped together when there is
            // no animator.
            if (m_TennisClubFriendAnimator != null)
            {
                UpdateRewardInfos();
                UpdateFacebookInfos();
            }

            // Update tier progression.
            if(m_TierObject != null)
            {
                // The panel is hidden first and is shown again only when tier data exists and the
                // action is not Encourage. Hidden is reset before Show so that a pending Hidden
                // trigger cannot override it.
                m_TierObject.SetTrigger("Hidden");
               
                if(GameConfiguration.socialFriendsLimitationObject != null)
                {
                    // TierIndex selects the row in the limitation table. A null result means the
                    // friend has no tier, and the panel stays hidden.
                    SocialFriendsLimitation tierData = GameConfiguration.socialFriendsLimitationObject.GetFriendsLimitationPerIndex(value.TierIndex);

                    // Make sure the current friend correspond to a tier and the current action is not an encouragement.
                    if(tierData != null && value.ClubAction != PersistentData.TennisClubAction.Encourage)
                    {
                        // Title
                        if(m_TierTextTitle != null)
                        {
                            m_TierTextTitle.text = I18N.GetFormat(tierData.socialTierTitleLocalizationId); 
                        }

                        // Description
                        if(m_TierTextDescription != null)
                        {
                            // Turns the fraction into a whole percent and never lets it fall below
                            // 0. For example, 0.25 becomes 25 and -0.1 becomes 0.
                            int percentReward = Mathf.Max(Util.Round(tierData.percentReward * 100.0f), 0);
                            m_TierTextDescription.text = I18N.Format(tierData.socialRewardDescriptionLocalizationId, percentReward);
                        }

                        // Background
                        if(m_TierBackground != null)
                        {
                            Sprite tierSpriteBackground = Sprites.GetSprite(tierData.socialRewardBackgroundSpriteId);
                            // If the sprite id is not found, the previous background is kept.
                            if(tierSpriteBackground != null)
                            {
                                m_TierBackground.sprite = tierSpriteBackground;
                            }
                        }

                        // Tier animation.
                        m_TierObject.ResetTrigger("Hidden");
                        m_TierObject.SetTrigger("Show");
                    }
                }
            }
		}

        /// <summary>
        /// Clears every state trigger and then sets one level trigger and one "can" or "cooldown"
        /// trigger for the current ClubAction. Any other action value leaves the state triggers
        /// cleared. IsTennisClubActionCooldownCompleted fills timeLeft by ref, and that value goes
        /// to the progress bar when the cooldown is still running.
        /// </summary>
        void UpdateRewardInfos()
        {
            //Reset Triggers
            m_TennisClubFriendAnimator.ResetTrigger(m_CanGetRevenueTrigger);
            m_TennisClubFriendAnimator.ResetTrigger(m_CanEncourageTrigger);
            m_TennisClubFriendAnimator.ResetTrigger(m_CanLeaveMessageTrigger);
            m_TennisClubFriendAnimator.ResetTrigger(m_CooldownGetRevenueTrigger);
            m_TennisClubFriendAnimator.ResetTrigger(m_CooldownEncourageTrigger);
            m_TennisClubFriendAnimator.ResetTrigger(m_CooldownLeaveMessageTrigger);
            m_TennisClubFriendAnimator.ResetTrigger(m_WaitingDataTrigger);
            m_TennisClubFriendAnimator.ResetTrigger(m_LevelTooLowTrigger);
            m_TennisClubFriendAnimator.ResetTrigger(m_LevelOkTrigger);

            TimeLimit timeLeft = new TimeLimit();
            
            // Check cooldown (and detailed action type)
            // Action type cooldonw = ReceiveRevenue
            if (value.ClubAction == PersistentData.TennisClubAction.Collect)
            {
                // Collect is the only branch that works out the reward amount, so the label shows
                // the amount before it is claimed.
                m_TennisClubFriendAnimator.SetTrigger(m_LevelOkTrigger);

                if (PersistentData.Instance.IsTennisClubActionCooldownCompleted(value.FacebookId, value.ClubAction, ref timeLeft))
                {
                    // show reward available
                    m_TennisClubFriendAnimator.SetTrigger(m_CanGetRevenueTrigger);
                    // Moves the credit graphics back to their start and allows OnCollectPressed to
                    // credit. The two revenue-type triggers are reset so that only the one set
                    // below fires.
                    m_TennisClubFriendAnimator.SetTrigger(m_CreditScHcResetPositionTrigger);
                    m_CollectDone = false;
                    m_TennisClubFriendAnimator.ResetTrigger(m_RevenueHCTypeTrigger);
                    m_TennisClubFriendAnimator.ResetTrigger(m_RevenueSCTypeTrigger);

                    // Stays 1 when no limitation table exists or the table has no entry for
                    // this tier index.
                    float tierPercent = 1.0f;
                    if(GameConfiguration.socialFriendsLimitationObject != null)
                    {
                        SocialFriendsLimitation tierData = GameConfiguration.socialFriendsLimitationObject.GetFriendsLimitationPerIndex(value.TierIndex);
                        if(tierData != null)
                            tierPercent = tierData.percentReward;
                    }

                    // Stays 1 when there is no profile or inventory. Otherwise it takes the
                    // inventory's tennis club bonus.
                    float bonusPercent = 1.0f;
                    var profile = PlayerHelpers.GetManagedPlayerProfile();
                    if(profile != null && profile.inventory != null)
                    {
                        bonusPercent = profile.inventory.GetNonConsumableTennisClubBonus();
                    }

                    // A gift type of 0 means a hard currency (HC) reward, and any other value
                    // means soft currency (SC). The amount comes from the player's rank, the
                    // friend's rank, the tier percent and the bonus, the same inputs
                    // OnCollectPressed uses. The label therefore matches what will be credited, as
                    // long as none of these inputs change first.
                    if (PersistentData.Instance.TennisClubGiftType[value.FacebookId] == 0)
                    {
                        m_TennisClubFriendAnimator.SetTrigger(m_RevenueHCTypeTrigger);
                        int amount = GameConfiguration.socialRewardsObject.GetSocialRewardHc(PlayerHelpers.GetManagedPlayerProfile().gameplay.rank, value.Rank, tierPercent, bonusPercent);
                        if (m_HcRewardValue != null)
                        {
                            m_HcRewardValue.text = amount.ToString();
                        }
                    }
                    else
                    {
                        m_TennisClubFriendAnimator.SetTrigger(m_RevenueSCTypeTrigger);
                        int amount = GameConfiguration.socialRewardsObject.GetSocialRewardSc(PlayerHelpers.GetManagedPlayerProfile().gameplay.rank, value.Rank, tierPercent, bonusPercent);
                        if (m_ScRewardValue != null)
                        {
                            m_ScRewardValue.text = amount.ToString();
                        }
                    }

                }
                else
                {
                    if (m_GetRevenueCooldownProgressBar != null)
                    {
                        // The bar gets the remaining cooldown, and the cooldown trigger replaces
                        // the collect button.
                        m_GetRevenueCooldownProgressBar.value = timeLeft;
                    }

                    m_TennisClubFriendAnimator.SetTrigger(m_CooldownGetRevenueTrigger);
                }
            }
            // Action type cooldonw = Announce
            else if (value.ClubAction == PersistentData.TennisClubAction.Encourage)
            {
                m_TennisClubFriendAnimator.SetTrigger(m_LevelTooLowTrigger);

                // Encourage gives no reward, so only its availability or cooldown is shown.
                if (PersistentData.Instance.IsTennisClubActionCooldownCompleted(value.FacebookId, value.ClubAction, ref timeLeft))
                {
                    // show reward available
                    m_TennisClubFriendAnimator.SetTrigger(m_CanEncourageTrigger);
                }
                else
                {
                    if (m_EncourageCooldownProgressBar != null)
                    {
                        m_EncourageCooldownProgressBar.value = timeLeft;
                    }

                    m_TennisClubFriendAnimator.SetTrigger(m_CooldownEncourageTrigger);
                }
            }
            // Action type cooldonw = Remind
            else if (value.ClubAction == PersistentData.TennisClubAction.LeaveMessage)
            {
                m_TennisClubFriendAnimator.SetTrigger(m_LevelOkTrigger);

                // Like Encourage, LeaveMessage only shows whether it is available or still cooling
                // down.
                if (PersistentData.Instance.IsTennisClubActionCooldownCompleted(value.FacebookId, value.ClubAction, ref timeLeft))
                {
                    // show reward available
                    m_TennisClubFriendAnimator.SetTrigger(m_CanLeaveMessageTrigger);
                }
                else
                {
                    if (m_LeaveMessageCooldownProgressBar != null)
                    {
                        m_LeaveMessageCooldownProgressBar.value = timeLeft;
                    }

                    m_TennisClubFriendAnimator.SetTrigger(m_CooldownLeaveMessageTrigger);
                }
            }
        }

        /// <summary>
        /// A name and a picture give Shown, and a name alone gives OnlyName. A picture without a
        /// name, or neither, gives Hidden, even though a found picture is still assigned to the
        /// image.
        /// </summary>
        void UpdateFacebookInfos()
        {
            bool facebookNameFound = false;
            bool facebookPictureFound = false;

            if(m_FriendFacebookName != null && FacebookManager.Instance.AllFacebookFriendsNames.ContainsKey(value.FacebookId))
            {
                m_FriendFacebookName.text = FacebookManager.Instance.AllFacebookFriendsNames[value.FacebookId];
                facebookNameFound = true;
            }

            if(m_FriendFacebookPicture != null && FacebookManager.Instance.AllFacebookFriendsPictures.ContainsKey(value.FacebookId))
            {
                m_FriendFacebookPicture.sprite = FacebookManager.Instance.AllFacebookFriendsPictures[value.FacebookId];
                facebookPictureFound = true;
            }

            // All three are reset first, so only the trigger chosen below is pending.
            m_TennisClubFriendAnimator.ResetTrigger(m_FacebookInfoShownTrigger);
            m_TennisClubFriendAnimator.ResetTrigger(m_FacebookInfoOnlyNameTrigger);
            m_TennisClubFriendAnimator.ResetTrigger(m_FacebookInfoHiddenTrigger);

            if(facebookNameFound && facebookPictureFound)
            {
                m_TennisClubFriendAnimator.SetTrigger(m_FacebookInfoShownTrigger);
            }
            else if(facebookNameFound && !facebookPictureFound)
            {
                m_TennisClubFriendAnimator.SetTrigger(m_FacebookInfoOnlyNameTrigger);
            }
            else
            {
                m_TennisClubFriendAnimator.SetTrigger(m_FacebookInfoHiddenTrigger);
            }
        }

        /// <summary>
        /// Records both the Collect and LeaveMessage actions, so both cooldowns restart. It then
        /// credits the reward, plays the credit trigger, draws a new gift type for the next
        /// collect, stores the gift index, notifies the server, logs analytics, refreshes the
        /// achievement and saves. The sound plays on every press, even when m_CollectDone blocks
        /// the credit.
        /// </summary>
        public void OnCollectPressed()
        {
            if(!m_CollectDone)
            {
                // Get Revenue
                TimeLimit cooldownLeft = PersistentData.Instance.TennisClubActionDone(value.FacebookId, PersistentData.TennisClubAction.Collect);

                // Leave message
                PersistentData.Instance.TennisClubActionDone(value.FacebookId, PersistentData.TennisClubAction.LeaveMessage);

                // Store for later
                if (m_GetRevenueCooldownProgressBar != null)
                {
                    // cooldownLeft is the Collect cooldown returned by TennisClubActionDone. It is
                    // shown at once, while the animator plays the credit.
                    m_GetRevenueCooldownProgressBar.value = cooldownLeft;
                }

                // The currency that is not credited stays 0, so the analytics call gets one real
                // amount and one 0.
                int hcAmount = 0;
                int scAmount = 0;

                // Animator store all the potentional amount that we might gain, so just typed in the amount before putting the trigger
                // and it will do everything else.
                m_TennisClubFriendAnimator.ResetTrigger(m_CreditHcTrigger);
                // Both credit triggers are reset before only one is set, so an earlier credit
                // cannot replay.
                m_TennisClubFriendAnimator.ResetTrigger(m_CreditScTrigger);

                // Uses the same tier and bonus rules as UpdateRewardInfos, so the credited amount
                // matches the amount shown before.
                float tierPercent = 1.0f;
                if(GameConfiguration.socialFriendsLimitationObject != null)
                {
                    SocialFriendsLimitation tierData = GameConfiguration.socialFriendsLimitationObject.GetFriendsLimitationPerIndex(value.TierIndex);
                    if(tierData != null)
                        tierPercent = tierData.percentReward;
                }

                float bonusPercent = 1.0f;
                var profile = PlayerHelpers.GetManagedPlayerProfile();
                if(profile != null && profile.inventory != null)
                {
                    bonusPercent = profile.inventory.GetNonConsumableTennisClubBonus();
                }

                // Credit rewards
                if (PersistentData.Instance.TennisClubGiftType[value.FacebookId] == 0)
                {
                    hcAmount = GameConfiguration.socialRewardsObject.GetSocialRewardHc(PlayerHelpers.GetManagedPlayerProfile().gameplay.rank, value.Rank, tierPercent, bonusPercent);

                    PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(hcAmount);

                    m_TennisClubFriendAnimator.SetTrigger(m_CreditHcTrigger);
                }
                else
                {
                    scAmount = GameConfiguration.socialRewardsObject.GetSocialRewardSc(PlayerHelpers.GetManagedPlayerProfile().gameplay.rank, value.Rank, tierPercent, bonusPercent);

                    PlayerHelpers.GetManagedPlayerProfile().inventory.CreditSC(scAmount);

                    m_TennisClubFriendAnimator.SetTrigger(m_CreditScTrigger);
                }

                // Gift reward type for next time
                PersistentData.Instance.TennisClubGiftType[value.FacebookId] = PersistentData.Instance.RandomGetRewardType();
                
                // The new gift type is drawn only after crediting, so the next UpdateRewardInfos
                // shows the type for the next collect.
                PersistentData.Instance.CreateTennisClubFriendDataStructureIfNecessary(value.FacebookId);

                // Stores the friend's current GiftIndex after this collect.
                PersistentData.Instance.TennisClubGiftIndexes[value.FacebookId] = value.GiftIndex;

                DorrobexServerManager.Instance.SendIncrementGift(value.FacebookId);

                // Blocks a second credit until UpdateRewardInfos finds the Collect cooldown
                // finished again.
                m_CollectDone = true;
                
                Game.currentGameState.socialInfo.nbCollectLifeTime++;
                // "??" is passed to the country lookup when the server holds no additional info
                // for this friend.
                string countryIsoCode = "??";
                if(DorrobexServerManager.Instance.FriendsInfosAdditional.ContainsKey(value.FacebookId))
                {
                    countryIsoCode = DorrobexServerManager.Instance.FriendsInfosAdditional[value.FacebookId].personal.countryCode;
                }

                string countryName = PlayerHelpers.GetCountryNameLocalized(countryIsoCode);
                // The count is read before it is incremented, so analytics gets the number of
                // earlier collects from this friend.
                int nbCollected = PersistentData.Instance.GetNbCollectedThisFriend(value.FacebookId);
                PersistentData.Instance.IncrementNbCollectedThisFriend(value.FacebookId);

                AppAnalytics.TennisClubFriendCollected(value.FacebookId, value.Rank, value.TennisLevel, countryName, Game.currentGameState.socialInfo.nbCollectLifeTime, nbCollected, "Tennis Club", scAmount, hcAmount);

                // Check achievement friend collected
                AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.GetMoneyFromNumberOfTimeDifferentFriends, new List<string>{value.FacebookId});

                // Save space
                PersistentData.Instance.SaveTennisClubData();
            }

            Audio.Play(m_AudioSocialClickCollect);
        }

        /// <summary>
        /// Only the pending action is stored and the request is sent. The cooldown, counters and
        /// save happen in EncourageRequestConfirmed, and only when the request succeeds.
        /// </summary>
        public void OnEncouragePressed()
        {
            m_LastActionAppRequestDone = PersistentData.TennisClubAction.Encourage;
            FacebookManager.Instance.SendAppRequest(value.FacebookId,
                I18N.GetFormat("ID_FACEBOOK_APPREQUEST_ENCOURAGE_TITLE"),
                I18N.GetFormat("ID_FACEBOOK_APPREQUEST_ENCOURAGE_TEXT"),
                AppRequestCallback);

            Audio.Play(m_AudioSocialClickEncourage);
        }

        public void EncourageRequestConfirmed()
        {
            // TennisClubActionDone starts the Encourage cooldown. The next call then fills
            // timeLeft again by ref, and its bool result is not used.
            TimeLimit timeLeft = PersistentData.Instance.TennisClubActionDone(value.FacebookId, PersistentData.TennisClubAction.Encourage);

            PersistentData.Instance.IsTennisClubActionCooldownCompleted(value.FacebookId, PersistentData.TennisClubAction.Encourage, ref timeLeft);

            if (m_EncourageCooldownProgressBar != null)
            {
                m_EncourageCooldownProgressBar.value = timeLeft;
            }
            // The server is notified and the cooldown trigger is set right after the bar is
            // filled, the same way as for leave message.
            DorrobexServerManager.Instance.SendIncrementGift(value.FacebookId);

            m_TennisClubFriendAnimator.SetTrigger(m_CooldownEncourageTrigger);

            Game.currentGameState.socialInfo.nbEncouragedLifeTime++;
            string countryIsoCode = "??";
            if(DorrobexServerManager.Instance.FriendsInfosAdditional.ContainsKey(value.FacebookId))
            {
                countryIsoCode = DorrobexServerManager.Instance.FriendsInfosAdditional[value.FacebookId].personal.countryCode;
            }
            string countryName = PlayerHelpers.GetCountryNameLocalized(countryIsoCode);
            // Read before incrementing, so analytics gets the number of earlier encouragements.
            int nbEncouraged = PersistentData.Instance.GetNbEncouragedThisFriend(value.FacebookId);
            PersistentData.Instance.IncrementNbEncouragedThisFriend(value.FacebookId);

            AppAnalytics.TennisClubFriendEncouraged(value.FacebookId, value.Rank, value.TennisLevel, countryName, value.XpLevel, Game.currentGameState.socialInfo.nbEncouragedLifeTime, nbEncouraged);

            // Save space
            PersistentData.Instance.SaveTennisClubData();
        }

        /// <summary>
        /// Works the same way as OnEncouragePressed. The cooldown and counters wait for
        /// LeaveMessageConfirmed.
        /// </summary>
        public void OnLeaveMessagePressed()
        {
            m_LastActionAppRequestDone = PersistentData.TennisClubAction.LeaveMessage;
            FacebookManager.Instance.SendAppRequest(value.FacebookId,
                I18N.GetFormat("ID_FACEBOOK_APPREQUEST_LEAVE_MESSAGE_TITLE"),
                I18N.GetFormat("ID_FACEBOOK_APPREQUEST_LEAVE_MESSAGE_TEXT"),
                AppRequestCallback);

            Audio.Play(m_AudioSocialClickRemind);
        }

        public void LeaveMessageConfirmed()
        {
            // The remaining time comes straight from TennisClubActionDone, with no second cooldown
            // query.
            TimeLimit timeLeft = PersistentData.Instance.TennisClubActionDone(value.FacebookId, PersistentData.TennisClubAction.LeaveMessage);

            if (m_LeaveMessageCooldownProgressBar != null)
            {
                m_LeaveMessageCooldownProgressBar.value = timeLeft;
            }
            DorrobexServerManager.Instance.SendIncrementGift(value.FacebookId);

            m_TennisClubFriendAnimator.SetTrigger(m_CooldownLeaveMessageTrigger);

            Game.currentGameState.socialInfo.nbRemindLifeTime++;
            string countryIsoCode = "??";
            if(DorrobexServerManager.Instance.FriendsInfosAdditional.ContainsKey(value.FacebookId))
            {
                countryIsoCode = DorrobexServerManager.Instance.FriendsInfosAdditional[value.FacebookId].personal.countryCode;
            }
            string countryName = PlayerHelpers.GetCountryNameLocalized(countryIsoCode);
            // Read before incrementing, so analytics gets the number of earlier reminders.
            int nbReminded = PersistentData.Instance.GetNbRemindedThisFriend(value.FacebookId);
            PersistentData.Instance.IncrementNbRemindedThisFriend(value.FacebookId);
            AppAnalytics.TennisClubFriendReminded(value.FacebookId, value.Rank, value.TennisLevel, countryName, Game.currentGameState.socialInfo.nbRemindLifeTime, nbReminded);

            // Save space
            PersistentData.Instance.SaveTennisClubData();
        }

        /// <summary>
        /// After the credit animation, moves the entry to the Collect cooldown state.
        /// OnCollectPressed does not set this trigger itself.
        /// </summary>
        public void OnCreditAnimationEnded()
        {
            m_TennisClubFriendAnimator.SetTrigger(m_CooldownGetRevenueTrigger);
        }

        /// <summary>
        /// Friend tiers are tagged again before the views are updated, so a changed TierIndex is in
        /// place. The base info is then set on this transform, followed by the additional info.
        /// </summary>
        void OnNewFriendInfoReceived()
        {
            // Update with new servers infos

            // We got friends infos changed, so we need to update the facebook managers friends tiers accordingly
            FacebookManager.Instance.TagFacebookFriendTiers();

            // Set the Facebook info back to the view
            UIHelpers.SetViewValue(gameObject.transform, DorrobexServerManager.Instance.FriendsInfosBase[value.FacebookId]);
            UIHelpers.SetViewValue(gameObject.transform, DorrobexServerManager.Instance.FriendsInfosAdditional[value.FacebookId]);
        }

        public void OnProgressBarCompleted()
        {
            // Asks the server for this friend's data again when a cooldown bar finishes.
            // OnNewFriendInfoReceived applies the result.
            DorrobexServerManager.Instance.SendUpdateFriendData(value.FacebookId, OnNewFriendInfoReceived);
        }
        
        /// <summary>
        /// Only a successful result confirms the action, based on the last action pressed. On
        /// failure, no cooldown starts, no counter moves and nothing is saved.
        /// </summary>
        private void AppRequestCallback(IResult result)
        {
            bool success = FacebookManager.Instance.GetCallbackResult(result, "AppRequestCallback");
            if(success)
            {
                if (m_LastActionAppRequestDone == PersistentData.TennisClubAction.Encourage)
                {
                    EncourageRequestConfirmed();
                }
                else if (m_LastActionAppRequestDone == PersistentData.TennisClubAction.LeaveMessage)
                {
                    LeaveMessageConfirmed();
                }
            }
        }
	}
}
