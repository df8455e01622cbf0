/*
 * A reward chest whose progress is the player's reputation score in the first in-game event. It
 * unlocks once that score reaches the configured minimum reputation. Its state comes from
 * comparing progression with that threshold and then from the history's opened flag, and both
 * display texts are picked from that state. OpenChest marks the history as opened, credits a chest
 * picked from the first unlock id and the player's rank, and shows the chest popup.
 * CollectLootPieceReward only sets the collected flag.
 */
namespace LorriTra
{
    using UnityEngine;
    using DataModel;
    using PlayerProfile = LorriTra.DataModel.PlayerProfile;

    public class ChestReward : LootPiece
    {
        /// <summary>
        /// Put before the floored star count in the locked bottom text, so 3 stars read "x3".
        /// </summary>
        private const string bottomTextPrefix = "x";

        public ChestReward(LootPiecesConfiguration configuration, PlayerProfile.Inventory.LootPieceHistory history) : base (configuration, history) {}

        public override bool CanCollectLootPiece()
        {
            // Collectable only while configuration and history exist, the piece is not yet
            // collected, and progression has reached the threshold. After CollectLootPieceReward
            // sets the flag, this returns false.
            if(configuration != null && history != null && !history.lootPieceCollected && GetCurrentProgression() >= GetTotalProgressionRequired()) //Only collectable once
            {
                return true;
            }

            return false;
        }

        public override void CollectLootPieceReward()
        {
            // Only the history flag changes here; nothing is credited, and the flag blocks any
            // later CanCollectLootPiece.
            history.lootPieceCollected = true;
        }

        /// <summary>
        /// Left empty because progression is read from the reputation score, not from credited
        /// parts.
        /// </summary>
        public override void CreditLootPiecePart(int amount) { }

        public override int GetCurrentProgression()
        {
            InGameEvent firstInGameEvent = InGameEventsManager.Instance.GetFirstInGameEvent();
            // Gives -1 when there is no first event or the piece is not part of it. Any threshold
            // of zero or more then keeps the piece Locked.
            if(firstInGameEvent == null || !InGameEventsManager.Instance.DoesLootPieceBelongToEvent(firstInGameEvent, configuration.lootPieceId))
            {
                return -1;
            }

            return InGameEventsManager.Instance.GetPlayerCurrentReputationScore();
        }

        public override string GetAboveBottomTextToDisplay()
        {
            LootPiece.State currentState = GetCurrentState();
            if(configuration == null)
            {
                return string.Empty;
            }

            switch(currentState)
            {
                case LootPiece.State.Locked:
                {
                    // Only the Locked state has an above-bottom text; every other state gets an
                    // empty string.
                    return I18N.Format(configuration.aboveBottomTextLockedItem);
                }
            }

            return string.Empty;
        }

        public override string GetBottomTextToDisplay()
        {
            LootPiece.State currentState = GetCurrentState();
            string returnString = string.Empty;
            if(configuration == null)
            {
                return string.Empty;
            }

            switch(currentState)
            {
                case LootPiece.State.Locked:
                {
                    InGameEventReputationConfiguration reputationConfig = InGameEventsManager.Instance.GetFirstReputationConfig();
                    // Turns the required reputation into a star count using the first reputation
                    // config's score thresholds. The count is floored, so 2.7 stars shows "x2".
                    float numberOfStars = InGameEventsManager.Instance.GetNumberOfStarsForReputation(reputationConfig.scoreThresholds.Count, reputationConfig.scoreThresholds, GetTotalProgressionRequired());

                    return bottomTextPrefix + Mathf.FloorToInt(numberOfStars);
                }
                case LootPiece.State.NotOwned:
                {
                    returnString = configuration.bottomTextNotOwnedItem;
                    break;
                }
                case LootPiece.State.Owned:
                {
                    returnString = configuration.bottomTextOwnedItem;
                    break;
                }
                default:
                    // Undefined, which comes back when history is null, shows no text.
                    return string.Empty;
            } 

            return I18N.Format(returnString);
        }

        public override LootPiece.State GetCurrentState()
        {
            if(history == null)
            {
                return LootPiece.State.Undefined;
            }

            // The threshold is checked before the opened flag. An opened chest whose progression
            // falls back under the minimum shows as Locked, not Owned.
            if(GetCurrentProgression() < GetTotalProgressionRequired())
            {
                return LootPiece.State.Locked;
            }
            else if(!history.lootPieceOpened)
            {
                return LootPiece.State.NotOwned;
            }
            else
            {
                return LootPiece.State.Owned;
            }
        }

        public override int GetPreviousCurrentProgression()
        {
            // Always one below the current value: 40 gives 39, and the -1 "not in event" value
            // gives -2.
            return GetCurrentProgression() - 1;
        }

        public override int GetTotalProgressionRequired()
        {
            // The configured minimum reputation serves as the total progression required.
            return configuration.minimumReputationToUnlock;
        }

        public override bool IsUnlocked()
        {
            LootPiece.State currentState = GetCurrentState();
            // True once the threshold is reached, whether or not the chest has been opened.
            if(currentState == LootPiece.State.NotOwned || currentState == LootPiece.State.Owned)
            {
                return true;
            }

            return false;
        }

        public void OpenChest()
        {
            // All of these must hold, including at least one unlock id. Otherwise nothing happens,
            // and the opened flag stays unset.
            if(GameConfiguration.economicsConfigurationObject != null && 
               Game.currentGameState != null && 
               Game.currentGameState.playerProfileDB != null && 
               Game.currentGameState.playerProfileDB.player.gameplay != null && 
               configuration.unlockItemId.Count > 0)
            {
                // The flag is set before the chest is credited. Only unlockItemId[0] is used,
                // mapped to a chest id through the player's current rank.
                history.lootPieceOpened = true;
                BankManager.Instance.CreditChest(GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(configuration.unlockItemId[0], Game.currentGameState.playerProfileDB.player.gameplay.rank), false, null);

                //Trigger the popup
                BankManager.Instance.OpenChestShowPopup();
            }
        }
    }
}
