/*
 * Generates and shows the earnings for the chest instance held in value. DoPerformUpdate calls
 * GetEarnings until the earnings are set. GetEarnings generates them, adds staff bonuses unless
 * the chest is a world map unlock chest, reports analytics, saves, fills the child views and plays
 * an animation. UnsetEarnings later clears the flag, gives the stored earnings to the inventory
 * and saves.
 */
using UnityEngine;
using LorriTra.UI;

namespace LorriTra.DataModelView
{
    public class ChestInstanceEarningsCreator : ValueViewBase<ChestInstance, TournamentInstance.Earnings, TournamentInstance>
    {
        [SerializeField]
        private bool isWorldMapUnlockChest;

        [SerializeField,RestrictWithComponent(typeof(ValueViewBase<ChestInstance>))]
        private Transform[] ChestInstanceView;

        [SerializeField, RestrictWithComponent(typeof(ValueViewBase<ChestInstance.Earnings>))]
        private Transform[] ChestInstanceEarningsView;

        private bool hasSetEarnings;

        /// <summary>
        /// Holds the last generated earnings so that UnsetEarnings collects the same result that
        /// was shown.
        /// </summary>
        private ChestInstance.Earnings earnings;

        public void ConsumeChest()
        {
            if(value3 == null)
            {
                return;
            }
            value3.hasConsumedChest = true;
        }

        public void UnsetEarnings()
        {
            hasSetEarnings = false;
            PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (playerProfile != null)
            {
                // Without a managed profile nothing is collected, but the flag is still cleared
                // and the game still saved.
                playerProfile.inventory.Collect(earnings);
            }

            Game.SaveGameStateNoFeedback();
        }

        public void GetEarnings()
        {
            if (Game.gameState == null)
            {
                return;
            }

            if(value2 != null && !value2.canConsume)
            {
                gameObject.SetActive(false);
            }

            if(value == null)
            {
                return;
            }

            PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if(playerProfile == null)
            {
                return;
            }

            // Earnings are generated for the managed player profile; when value2 is missing, a
            // null event chest id is passed.
            earnings = value.GenerateEarnings(playerProfile,value2 == null ? null : value2.GetEventChestId(), false);

            int totalTactics = 0;
            for (int i = 0; i < earnings.tactics.Count; i++)
            {
                ChestInstance.Earnings.Tactics earning = earnings.tactics[i];

                totalTactics += earning.amount;
            }

            // World map unlock chests get no staff bonus and their bonus fields are left
            // untouched. Otherwise each bonus is the base amount times the bonus percentage,
            // rounded up: 123 soft currency with a total bonus of 5 gives 6.15, so 7.
            if (!isWorldMapUnlockChest)
            {
                earnings.scAmmountBonusStaff = Mathf.CeilToInt(earnings.scAmount * UniqueBonusManager.Instance.GetTotalValueForUniqueBonus(DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_SC) / 100f);
                earnings.hcAmmountBonusStaff = Mathf.CeilToInt(earnings.hcAmount * UniqueBonusManager.Instance.GetTotalValueForUniqueBonus(DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_HC) / 100f);
            }

            // Analytics receives the amounts with bonuses included and the tactic count summed
            // above. The event currency id is empty when no collectable in-game event exists.
            AppAnalytics.ChestOpened("WorldMap", value.chestClass._source.chestLevel, totalTactics, earnings.scAmount + earnings.scAmmountBonusStaff, earnings.hcAmount + earnings.hcAmmountBonusStaff, playerProfile.inventory.experienceLevel, playerProfile.gameplay.rank, AppAnalytics.GetTennisLevelAnalytics(),
                Mathf.FloorToInt(playerProfile.inventory.energy), playerProfile.inventory.softCurrency, playerProfile.inventory.hardCurrency, PlayerHelpers.GetTotalTimePlayedInHours(), PlayerHelpers.GetCalendarTimePlayedInDays(), value.chestClass._source.chestClassId, InGameEventsManager.Instance.GetFirstCollectableInGameEvent() != null ? InGameEventsManager.Instance.GetFirstCollectableInGameEvent().definition.eventCurrencyID : string.Empty, earnings.ecAmount);
            Game.SaveGameStateNoFeedback();
            UIHelpers.SetViewValue(ChestInstanceView, value);
            UIHelpers.SetViewValue(ChestInstanceEarningsView, earnings);

            // hasSetEarnings is raised only once this animation starts; without the component it
            // stays false, so the next update generates earnings again.
            ChestInstanceEarningsAnimation animation = gameObject.GetComponent<ChestInstanceEarningsAnimation>();
            if (animation)
            {
                animation.PlayAnimation();
                hasSetEarnings = true;
            }
        }

        public override void DoPerformUpdate()
        {
            // This is a one-shot reset request: clearing it here means the earnings are
            // regenerated once rather than on every update.
            if(PersistentData.Instance.MustResetEarningsData)
            {
                hasSetEarnings = false;
                PersistentData.Instance.MustResetEarningsData = false;
            }

            if(hasSetEarnings == false)
            {
                GetEarnings();
            }
        }
    }
}
