/*
 * Shows the community gift that the gift manager picks for display, and reports its remaining time
 * to analytics. When the user confirms, it marks the gift as used, saves the game and routes home.
 * Initialize records the displayed gift id, and OnEnjoyClicked relies on that id, so Initialize
 * must run first. An empty id means no gift is shown, and nothing is consumed later.
 */
using UnityEngine;
using System;
using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;

namespace LorriTra
{
    public class CommunityGiftAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        CommunityGiftView   m_CommunityGiftView;

        /// <summary>
        /// Shared between Initialize and OnEnjoyClicked, so the gift that gets consumed is the same
        /// one that was displayed.
        /// </summary>
        string              m_LastDisplayedCommunityGiftId;

        public void Initialize()
        {
            m_LastDisplayedCommunityGiftId = CommunityGiftManager.Instance.GetToDisplayCommunityGiftId();

            // An empty id means there is nothing to display, so the view, the timers and the
            // analytics event are all skipped.
            if ( m_LastDisplayedCommunityGiftId != string.Empty )
            {
                m_CommunityGiftView.value = m_LastDisplayedCommunityGiftId;

                CommunityGift communityGift = CommunityGiftManager.Instance.GetCommunityGift(m_LastDisplayedCommunityGiftId);
                TimeLimit timeLimit = CommunityGiftManager.Instance.GetTimeLeftCommunityGift(communityGift);

                DateTime now = DateTime.UtcNow;

                // Both timer values stay 0 when now falls outside the gift's window, and those
                // zeros are what analytics receives.
                int temporaryContentTimerSeconds = 0;
                int temporaryContentTimerPercentage = 0;

                string mediaSource = "Facebook";

                if ( now > timeLimit.startDate && now <= timeLimit.endDate )   // Double Check to see if the date has changed since the app has started
                {
                    if ( communityGift.timeReference == (int)CommunityGift.TimeReference.RealTime )  // We use System.DateTime.Now to account for TimeZone for AppsFlyer Analytics
                    {
                        now = DateTime.Now;
                    }

                    // The window check above used UTC, but for RealTime gifts the remaining
                    // seconds are measured from local time. Truncating to int drops any fractional
                    // second.
                    temporaryContentTimerSeconds = (int)timeLimit.endDate.Subtract(now).TotalSeconds;
                    // Clamping keeps the reported percentage within 0..100 whatever the remaining
                    // seconds are relative to timeDuration.
                    temporaryContentTimerPercentage = Util.Clamp( (int)Util.Lerp(temporaryContentTimerSeconds, 0, communityGift.timeDuration, 0, 100), 0, 100 );
                }

                sendShowScreenEvent();

                // Analytics
                AppAnalytics.temporaryContentPopupDisplayed(  "World Map", // sourceContext
                                                                    communityGift.communityGiftType.ToString(),
                                                                    communityGift.giftCampaignId,
                                                                    temporaryContentTimerSeconds,
                                                                    temporaryContentTimerPercentage,
                                                                    communityGift.timeDuration,
                                                                    mediaSource, 
                                                                    PersistentData.Instance.DeepLinkingAppsFlyerCampaign, 
                                                                    PersistentData.Instance.DeepLinkingAppsFlyerMediaSource, 
                                                                    PersistentData.Instance.DeepLinkingAppsFlyerDeepLinkHost);
            }
        }

        /// <summary>
        /// The order here is: consume the gift, persist the save, close this view, then go to the
        /// home route.
        /// </summary>
        public void OnEnjoyClicked()
        {
            if (m_LastDisplayedCommunityGiftId != string.Empty)
            {
                CommunityGift communityGift = CommunityGiftManager.Instance.GetCommunityGift(m_LastDisplayedCommunityGiftId);
                CommunityGiftManager.Instance.CommunityGiftHasBeenUsed(communityGift);
            }

            // The save runs even when no gift was displayed, so the click always persists the game
            // state.
            Game.SaveGameState();

            DismissView();

            Router.DispatchTo(new LorriTra._Router.Request("/home"), true);
        }

    }
}
