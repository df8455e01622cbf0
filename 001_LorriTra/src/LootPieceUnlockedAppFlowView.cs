/*
 * Shows the screen for a newly unlocked loot piece and lets the player collect it. Show picks
 * animator triggers from the pending piece's type before the base class runs. Initialize styles
 * images and texts from an event layout (found through the events manager, or else by searching
 * the configured events for the piece), fills the reputation stars, then hands the piece id to the
 * LootPieceView. ChangeStateOfItem collects the reward and switches the view to its post-collect
 * state. Exit clears the audio override that Initialize set, dismisses the view, and routes to
 * home if a piece is still pending, otherwise saves and opens the events popup.
 */
using LorriTra;
using UnityEngine;
using System;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using PlayerProfile = LorriTra.DataModelView.PlayerProfile;

namespace LorriTra
{
	public class LootPieceUnlockedAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
        /// <summary>
        /// Gets the pending piece id in Initialize and again in ChangeStateOfItem, with
        /// m_ShouldDisplayPreviousLootPiecesCount true in the first case and false in the second.
        /// </summary>
        [SerializeField] private LootPieceView m_LootPieceView;
        [SerializeField] private Image m_FXBehindLootedPiece;
        [SerializeField] private Image m_TopImage;
        [SerializeField] private Image m_TopImageUnder;
        [SerializeField] private Image m_BackgroundImage;
        [SerializeField] private Image m_BotImage;
        [SerializeField] private Text m_CongratulationText;
        [SerializeField] private Image m_CongratulationBackground;
        [SerializeField] private Text m_ItemIsYoursText;
        [SerializeField] private Image m_LootPieceBackgroundBefore;
        [SerializeField] private Image m_LootPieceBackgroundAfter;
        /// <summary>
        /// These three arrays describe the same star slots index by index: the empty background,
        /// the full icon for an earned star, and the in-progress icon whose fillAmount shows a
        /// partial star.
        /// </summary>
        [SerializeField] private Image[] m_ReputationIconsBackground;
        [SerializeField] private Image[] m_ReputationIconsCompleted;
        [SerializeField] private Image[] m_ReputationIcons;

        /// <summary>
        /// Moves the view to its collected state: the same piece id is shown without the previous
        /// count, then its reward is collected and achievement progress is updated for the first
        /// event.
        /// </summary>
        public void ChangeStateOfItem()
        {
            m_LootPieceView.m_ShouldDisplayPreviousLootPiecesCount = false;
            // The id is read once and reused, so the piece displayed is the same one whose reward
            // is collected below.
            string lootPieceIdToDisplay = PlayerHelpers.GetManagedPlayerProfile().inventory.GetToDisplayUnlockLootPieceId();
            m_LootPieceView.value = lootPieceIdToDisplay;
            PlayerHelpers.GetManagedPlayerProfile().inventory.CollectLootPieceReward(lootPieceIdToDisplay);
            InGameEventsManager.Instance.SetProgressForAchievementItemsUnlocked(InGameEventsManager.Instance.GetFirstInGameEvent());
        }

        public void Initialize()
        {
            // Set at the start and cleared by Exit, including the early exits below, so the
            // override only lasts while this view is up.
            PersistentData.Instance.m_OverrideAudioWorldMapEvent = true;

            PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();

            if (playerProfile == null)
            {
                Exit();
                return;
            }

            string lootPieceId = playerProfile.inventory.GetToDisplayUnlockLootPieceId();

            InGameEventLayoutConfiguration layoutConfig = InGameEventsManager.Instance.GetFirstEventLayoutConfig();

            // Fallback when the manager has no first layout and both configuration objects exist:
            // scan the event definitions for one whose eventLootPieces lists this piece.
            if (layoutConfig == null && GameConfiguration.inGameEventConfigurationObject != null
                                     && GameConfiguration.inGameEventLayoutConfigurationObject != null)
            {
                bool foundEventConfig = false;
                foreach (InGameEventConfiguration OngoingEventConfig in GameConfiguration.inGameEventConfigurationObject.definitions)
                {
                    if (OngoingEventConfig.eventLootPieces.Contains(lootPieceId))
                    {
                        // This inner loop breaks on its first pass, so a matching event always
                        // takes the first layout definition in the list rather than one tied to
                        // that event. If that list is empty, nothing is found and the scan goes on
                        // to the next event.
                        foreach (var layoutConfigDefinition in GameConfiguration.inGameEventLayoutConfigurationObject.definitions)
                        {
                            layoutConfig = layoutConfigDefinition;
                            foundEventConfig = true;
                            break;
                        }
                    }

                    if (foundEventConfig)
                    {
                        break;
                    }
                }
            }

            // With no layout every asset name passed below is empty, and the text calls get their
            // given defaults (red, white, black).
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null,m_TopImage,layoutConfig==null?string.Empty: layoutConfig.horizontalLargeAsset2Top);
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null,m_TopImageUnder,layoutConfig==null?string.Empty: layoutConfig.horizontalLargeAsset1);
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null,m_BackgroundImage,layoutConfig==null?string.Empty:layoutConfig.genericBackground);
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null,m_BotImage,layoutConfig==null?string.Empty: layoutConfig.horizontalLargeAsset1Bot);
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null,m_FXBehindLootedPiece,layoutConfig==null?string.Empty: layoutConfig.preMatchFX);
            InGameEventsManager.Instance.SetTextColor(true, m_CongratulationText,Color.red, layoutConfig==null?string.Empty:layoutConfig.eOTYouGotTextColor);
            // Falls back to white when there is no layout or the hex string equals string.Empty;
            // otherwise the string is parsed as a hex color.
            m_CongratulationBackground.color = layoutConfig == null || layoutConfig.eOTYouGotBackgroundColor == string.Empty ? Color.white : global::Util.GetColorFromStringHexa(layoutConfig.eOTYouGotBackgroundColor);
            InGameEventsManager.Instance.SetTextColor(true, m_ItemIsYoursText, Color.white, layoutConfig == null ? string.Empty : layoutConfig.eOTTapToOpenTextColor,Color.black, layoutConfig == null ? string.Empty : layoutConfig.eOTTapToOpenTextOutlineColor);
            // Styling is done before this check. With no pending piece, Exit finds an empty id and
            // so saves and routes to the events popup.
            if (string.IsNullOrEmpty(lootPieceId))
            {
                Exit();
                return;
            }

            SetLootPieceBackgrounds(layoutConfig);
            SetReputationProgression();

            m_LootPieceView.m_ShouldDisplayPreviousLootPiecesCount = true;
            m_LootPieceView.value = lootPieceId;
        }

        /// <summary>
        /// Two outcomes: if another unlocked piece is still waiting to be shown, route to home and
        /// skip the save. Otherwise save the game state and open the events popup.
        /// </summary>
        public void Exit()
        {
            PersistentData.Instance.m_OverrideAudioWorldMapEvent = false;
            DismissView();

            PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (playerProfile != null)
            {
                string lootPieceId = playerProfile.inventory.GetToDisplayUnlockLootPieceId();

                if (!string.IsNullOrEmpty(lootPieceId))
                {
                    Router.DispatchTo(new _Router.Request("/home"), true);
                    return;
                }
            }

            Game.SaveGameStateNoFeedback();
            
            Router.DispatchTo(new _Router.Request("/inGameEventsPopup"), true);
        }

        /// <summary>
        /// Starts from the player portrait customization triggers and keeps them whenever the
        /// profile, the pending id or the loot piece is missing.
        /// </summary>
        private void SetAnimationTriggerNames()
        {
            m_AnimatorTriggerProperty_Show = "ShowPlayerPortraitCustomization";
            m_AnimatorTriggerProperty_Dismiss = "DismissPlayerPortraitCustomization";

            PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();

            if (playerProfile == null)
            {
                return;
            }

            string lootPieceId = playerProfile.inventory.GetToDisplayUnlockLootPieceId();

            if (string.IsNullOrEmpty(lootPieceId))
            {
                return;
            }

            LootPiece lootPiece = playerProfile.inventory.GetLootPiece(lootPieceId);

            if (lootPiece == null)
            {
                return;
            }

            InGameEventUnlockItemType eventUnlockItemType = lootPiece.GetLootPieceType();

            // The trigger names come from the enum value's name, so a type named N gives ShowN and
            // DismissN. The animator needs triggers with those exact names.
            m_AnimatorTriggerProperty_Show = "Show" + eventUnlockItemType.ToString();
            m_AnimatorTriggerProperty_Dismiss = "Dismiss" + eventUnlockItemType.ToString();
        }

        public override void Show()
        {
            // Trigger names must be filled in before base.Show runs, so that the fields hold the
            // right triggers when it reads them.
            SetAnimationTriggerNames();
            base.Show();
        }

        private void SetLootPieceBackgrounds(InGameEventLayoutConfiguration layoutConfig)
        {
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null,m_LootPieceBackgroundBefore, layoutConfig==null? string.Empty: layoutConfig.rewardsNotOwnedBackground);
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null,m_LootPieceBackgroundAfter, layoutConfig==null? string.Empty: layoutConfig.rewardsOwnedBackground);
        }

        /// <summary>
        /// This reads the first event layout and reputation config, and returns early when no event
        /// layout is active. The reputation config is read with no null check.
        /// </summary>
        private void SetReputationProgression()
        {
            // The layout comes from the manager only, not from Initialize's fallback search. If
            // only that search found a layout, the method returns early and the stars keep their
            // prefab state.
            InGameEventLayoutConfiguration eventLayoutConfig = InGameEventsManager.Instance.GetFirstEventLayoutConfig();
            InGameEventReputationConfiguration eventReputationConfig = InGameEventsManager.Instance.GetFirstReputationConfig();
            if (eventLayoutConfig == null)
            {
                return;
            }
           
            Sprite reputationEmpty   = Sprites.GetSprite(eventLayoutConfig.eventReputationIconEmpty);
            Sprite reputationFull    = Sprites.GetSprite(eventLayoutConfig.eventReputationIconFull);
            Sprite reputationNowFill = Sprites.GetSprite(eventLayoutConfig.eventReputationIconInProgress);
            
            // Sprites are swapped only when all three resolve. Otherwise the prefab's own sprites
            // are kept.
            if(reputationEmpty!=null && reputationFull!=null && reputationNowFill!=null)
            {
                // The loop runs over the background array's length and indexes the other two
                // arrays with the same i, so each needs at least that many entries.
                for(int i=0;i<m_ReputationIconsBackground.Length;i++)
                {
                    m_ReputationIconsBackground[i].sprite = reputationEmpty;
                    m_ReputationIconsCompleted[i].sprite  = reputationFull;
                    m_ReputationIcons[i].sprite = reputationNowFill;
                }
            }

            int   currentPlayerEventScore = InGameEventsManager.Instance.GetPlayerCurrentReputationScore();
            // The star count is a float, so a fractional part becomes a partly filled star below.
            float numReputationStars      = InGameEventsManager.Instance.GetNumberOfStarsForReputation(m_ReputationIcons.Length, eventReputationConfig.scoreThresholds, currentPlayerEventScore);
            
            // Example with four icons and 2.4 stars: slots 0 and 1 show the completed icon, slot 2
            // shows the in-progress icon filled to 0.4, and slot 3 hides both with its fill reset
            // to 0.
            for (int i = 0; i < m_ReputationIcons.Length; i++)
            {
                if (i + 1 <= numReputationStars)
                {
                    m_ReputationIcons[i].gameObject.SetActive(false);
                    m_ReputationIconsCompleted[i].gameObject.SetActive(true);
                }
                else if (i < numReputationStars && i + 1 > numReputationStars)
                {
                    m_ReputationIcons[i].gameObject.SetActive(true);
                    m_ReputationIcons[i].fillAmount = (numReputationStars - i);
                    m_ReputationIconsCompleted[i].gameObject.SetActive(false);
                }
                else
                {
                    m_ReputationIcons[i].fillAmount = 0;
                    m_ReputationIcons[i].gameObject.SetActive(false);
                    m_ReputationIconsCompleted[i].gameObject.SetActive(false);
                }
            }
        }
	}
}
