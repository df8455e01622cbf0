/*
 * Renders one loot piece, picked by its id string, as an icon, up to three text lines, a hint text
 * and a background, styled by the current in-game event's layout config for the piece's Locked,
 * NotOwned or Owned state. DoPerformUpdate takes the sprite from configuration and the texts from
 * the managed player's inventory. It hands them to SetLayoutForState and then fires an animator
 * trigger named after the piece's type and state. Taps drive a hint: OnItemClicked opens a
 * not-owned chest reward or shows the hint, and any new touch in Update calls OnHideHint, which
 * closes it only while the hint-idle animation plays.
 */
using LorriTra.UI;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class LootPieceView : ValueViewBase<string>
    {
        #region Public/private Variables

        [SerializeField]
        private Image m_LootPieceIcon;

        [SerializeField]
        private Text m_LootPieceTopText;

        [SerializeField]
        private Text m_LootPieceBottomText;

        [SerializeField]
        private Text m_LootPieceAboveBottomText;

        [SerializeField]
        private Text m_LootPieceHintText;

        [SerializeField]
        private Image m_ImageBackground;

        [SerializeField]
        private Image m_CheckImage;

        [SerializeField]
        private LateUpdateAnimatorTrigger m_LateUpdateAnimatorTrigger;

        /// <summary>
        /// Trigger names are set in the inspector and sent through the LateUpdateAnimatorTrigger to
        /// show or hide the hint.
        /// </summary>
        [SerializeField]
        private string m_ShowHintTrigger = "ShowHint";

        [SerializeField]
        private string m_HideHintTrigger = "HideHint";

        /// <summary>
        /// OnHideHint compares this hash against the current state of animator layer 1.
        /// </summary>
        private int m_HintIdleAnimationHash = Animator.StringToHash("LootPieceController@HintIdle");

        /// <summary>
        /// When set, DoPerformUpdate reads GetPreviousCurrentProgression instead of
        /// GetCurrentProgression.
        /// </summary>
        public bool m_ShouldDisplayPreviousLootPiecesCount;
        #endregion



        #region ValueViewBase
        //Inheriting from ValueViewBase

        public override void DoPerformUpdate()
        {
            // Without an id or the loot piece configuration nothing is updated, and the previous
            // display stays in place.
            if (!string.IsNullOrEmpty(value) && GameConfiguration.lootPiecesConfigurationObject != null)
            {
                var currentEvent = InGameEventsManager.Instance.GetFirstEventLayoutConfig();
                // The check image is recoloured only when an event is active, its check colour is
                // not the empty string and the image is assigned.
                if (currentEvent != null && currentEvent.rewardsOwnedCheckColor != string.Empty && m_CheckImage != null)
                {
                    m_CheckImage.color = Util.GetColorFromStringHexa(currentEvent.rewardsOwnedCheckColor);
                }

                var lootPieceConfiguration = GameConfiguration.lootPiecesConfigurationObject.GetById(value);
                if (lootPieceConfiguration != null)
                {
                    if (m_LootPieceIcon != null)
                    {
                        // If the sprite id resolves to nothing, the icon keeps its previous
                        // sprite.
                        var sprite = Sprites.GetSprite(lootPieceConfiguration.spriteId);
                        if (sprite != null)
                        {
                            m_LootPieceIcon.sprite = sprite;
                        }
                    }

                    var inventory = PlayerHelpers.GetManagedPlayerProfile().inventory;
                    var lootPiece = inventory.GetLootPiece(value);
                    // A piece missing from the inventory stops here, after the icon has already
                    // been set, so the texts, colours and trigger are left as they were.
                    if (lootPiece == null)
                        return;
                    
                    int progressionCount = 0;
                    if(!m_ShouldDisplayPreviousLootPiecesCount)
                    {
                        progressionCount = lootPiece.GetCurrentProgression();
                    }
                    else
                    {
                        progressionCount = lootPiece.GetPreviousCurrentProgression();
                    }

                    int progressionMax = lootPiece.GetTotalProgressionRequired();

                    LootPiece.State lootPieceCurrentState = lootPiece.GetCurrentState();
                    DataModel.InGameEventUnlockItemType lootPieceType = lootPiece.GetLootPieceType();
                    // The trigger name is the type's enum name followed by the state's, so a
                    // Locked piece gets its type name with "Locked" appended.
                    string triggerName = lootPieceType.ToString() + lootPieceCurrentState.ToString();

                    string tooltipText = lootPiece.GetTooltipTextToDisplay();
                    string topText = lootPiece.GetTopTextToDisplay();
                    string bottomText = lootPiece.GetBottomTextToDisplay();
                    string aboveBottomText = lootPiece.GetAboveBottomTextToDisplay();
                    // Colours and background stay empty unless an event is active, and
                    // SetLayoutForState passes them on empty.
                    string topTextColor = string.Empty;
                    string topTextOutlineColor = string.Empty;
                    string bottomTextColor = string.Empty;
                    string bottomTextOutlineColor = string.Empty;
                    string aboveBottomTextColor = string.Empty;
                    string aboveBottomTextOutlineColor = string.Empty;
                    string background = string.Empty;

                    if (currentEvent != null)
                    {
                        // Only the Locked branch sets the above-bottom colours; for NotOwned and
                        // Owned they stay empty.
                        if (lootPieceCurrentState == LootPiece.State.Locked)
                        {
                            topTextColor = currentEvent.rewardLockedTopTextColor;
                            topTextOutlineColor = currentEvent.rewardLockedTopTextOutlineColor;
                            bottomTextColor = currentEvent.rewardLockedBottomTextColor;
                            bottomTextOutlineColor = currentEvent.rewardLockedBottomTextOutlineColor;
                            aboveBottomTextColor = currentEvent.rewardLockedAboveBottomTextColor;
                            aboveBottomTextOutlineColor = currentEvent.rewardLockedAboveBottomTextOutlineColor;
                            background = currentEvent.rewardLockedBackground;
                        }
                        else if (lootPieceCurrentState == LootPiece.State.NotOwned)
                        {
                            topTextColor = currentEvent.rewardsNotOwnedTopTextColor;
                            topTextOutlineColor = currentEvent.rewardsNotOwnedTopTextOutlineColor;
                            bottomTextColor = currentEvent.rewardsNotOwnedBottomTextColor;
                            bottomTextOutlineColor = currentEvent.rewardsNotOwnedBottomTextOutlineColor;
                            background = currentEvent.rewardsNotOwnedBackground;
                        }
                        else if (lootPieceCurrentState == LootPiece.State.Owned)
                        {
                            topTextColor = currentEvent.rewardsOwnedTopTextColor;
                            topTextOutlineColor = currentEvent.rewardsOwnedTopTextOutlineColor;
                            bottomTextColor = currentEvent.rewardsOwnedBottomTextColor;
                            bottomTextOutlineColor = currentEvent.rewardsOwnedBottomTextOutlineColor;
                            background = currentEvent.rewardsOwnedBackground;
                        }
                        else
                        {
                            // Any other state logs an error, but the texts are still applied with
                            // empty colours and the trigger still fires.
                            Debug.LogError("Undefined loot piece state for LootPieceView");
                        }
                    }

                    SetLayoutForState(tooltipText, topText, topTextColor, topTextOutlineColor, bottomText, bottomTextColor, bottomTextOutlineColor, aboveBottomText, aboveBottomTextColor, aboveBottomTextOutlineColor, background);

                    if (m_LateUpdateAnimatorTrigger != null)
                    {
                        m_LateUpdateAnimatorTrigger.SetTrigger(triggerName);
                    }
                }
            }
        }
      
         /// <summary>
         /// Writes each text to whichever text component is assigned and passes its colour strings
         /// to the event manager along with Color.white and Color.black. The background image goes
         /// to ActivateImageForTournamentEvent without a null check.
         /// </summary>
         private void SetLayoutForState(string tooltipText, string topText, string topTextColor, string topTextOutlineColor, string bottomText, string bottomTextColor, string bottomTextOutlineColor, string aboveBottomText, string aboveBottomTextColor, string aboveBottomTextOutlineColor, string background)
        {
            if (m_LootPieceHintText != null)
            {
                m_LootPieceHintText.text = tooltipText;
            }

            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageBackground, background, false);

            if (m_LootPieceTopText)
            {
                m_LootPieceTopText.text = topText;
                InGameEventsManager.Instance.SetTextColor(true, m_LootPieceTopText, Color.white, topTextColor, Color.black, topTextOutlineColor);
            }

            if (m_LootPieceBottomText)
            {
                m_LootPieceBottomText.text = bottomText;
                InGameEventsManager.Instance.SetTextColor(true, m_LootPieceBottomText, Color.white, bottomTextColor, Color.black, bottomTextOutlineColor);
            }

            if (m_LootPieceAboveBottomText)
            {
                m_LootPieceAboveBottomText.text = aboveBottomText;
                InGameEventsManager.Instance.SetTextColor(true, m_LootPieceAboveBottomText, Color.white, aboveBottomTextColor, Color.black, aboveBottomTextOutlineColor);
            }


        }

        #endregion

        private void Update()
        {
            // Every new first touch anywhere on screen, while this component updates, tries to
            // close the hint.
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    this.OnHideHint();
                }
            }
        }

        /// <summary>
        /// Only a chest reward in the NotOwned state is opened and announced with the chest-opened
        /// global event; every other piece, including owned chests, shows its hint instead.
        /// </summary>
        public void OnItemClicked()
        {
            var inventory = PlayerHelpers.GetManagedPlayerProfile().inventory;
            var lootPiece = inventory.GetLootPiece(value);
            if (lootPiece != null && (lootPiece as ChestReward) != null)
            {
                var chest = lootPiece as ChestReward;
                if (chest.GetCurrentState() == LootPiece.State.NotOwned)
                {
                    chest.OpenChest();
                    GlobalEvents.PushEvent("GEVENT_IN_GAME_EVENT_CHEST_LOOT_PIECE_OPENED", false);
                }
                else
                {
                    this.OnShowHint();
                }
            }
            else
            {
                this.OnShowHint();
            }
        }

        public void OnShowHint()
        {
            // The hint is shown only when there is hint text to display.
            if (m_LateUpdateAnimatorTrigger != null && m_LootPieceHintText != null && !string.IsNullOrEmpty(m_LootPieceHintText.text))
            {
                m_LateUpdateAnimatorTrigger.SetTrigger(m_ShowHintTrigger);
            }
        }

        public void OnHideHint()
        {
            // If the object has no Animator, the method returns without doing anything.
            var animator = GetComponent<Animator>();
            if (animator == null)
                return;
            
            // Hide fires only while layer 1 is in the hint idle state; a tap at any other moment
            // does nothing.
            if (animator.GetCurrentAnimatorStateInfo(1).shortNameHash == m_HintIdleAnimationHash && m_LateUpdateAnimatorTrigger != null)
            {
                m_LateUpdateAnimatorTrigger.SetTrigger(m_HideHintTrigger);
            }
        }
    }
}
