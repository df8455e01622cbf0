/*
 * Adds extension methods to the player profile's currency, inventory and earning types. The
 * currency methods keep a list of earnings keyed by level. The inventory methods count and list
 * staff contracts whose end or near-end notification the player has not seen, and set the seen
 * flag. Collect adds an earning to the profile's currencies, then refreshes the event reward cache
 * and the leaderboards. Each method logs a warning and stops when its arguments fail their checks.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.Internal;

namespace LorriTra
{
    public static class PlayerProfileCurrencyExtensions
    {
        /// <summary>
        /// Linear search that returns the earnings of the first entry for the level, or null when
        /// the level has no entry.
        /// </summary>
        public static PlayerProfile.PlayerEarning GetLevelUpEarningForLevel(this PlayerProfile.CurrencyState currencyState, int level)
        {
            if (!currencyState || currencyState.levelupEarnings == null)
            {
                Debug.LogWarning("Invalid Arguments");
                return null;
            }

            for (int i = 0; i < currencyState.levelupEarnings.Count; i++)
            {
                if (currencyState.levelupEarnings[i].level == level)
                {
                    return currencyState.levelupEarnings[i].earnings;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the earnings of the first entry with this level, or appends a new entry. As
        /// long as entries are added only here, each level has at most one entry.
        /// </summary>
        public static void SetLevelUpEarningForLevel(this PlayerProfile.CurrencyState currencyState, int level, PlayerProfile.PlayerEarning earnings)
        {
            if (!currencyState || !earnings)
            {
                Debug.LogWarning("Invalid Arguments");
                return;
            }

            for (int i = 0; i < currencyState.levelupEarnings.Count; i++)
            {
                if (currencyState.levelupEarnings[i].level == level)
                {
                    currencyState.levelupEarnings[i].earnings = earnings;
                    return;
                }
            }

            var levelUpEarning = new PlayerProfile.CurrencyState.LevelUpEarning
            {
                level = level,
                earnings = earnings
            };

            currencyState.levelupEarnings.Add(levelUpEarning);
        }
    }

    public static class PlayerProfileInventoryExtensions
    {
        /// <summary>
        /// The result is the sum over the requested flags. Ended counts off-duty staff without the
        /// Ended seen bit. CloseToEnd counts hired staff without the CloseToEnd seen bit whose
        /// remaining weeks have reached their class warning threshold. It returns 0 when neither
        /// flag is requested.
        /// </summary>
        public static int GetUnseenStaffContractNotifications(this PlayerProfile.Inventory inventory, StaffInstance.NotificationStatus notifications)
        {
            if (!inventory)
            {
                return 0;
            }

            int nbUnseenContractNotification = 0;

            if ((notifications & (StaffInstance.NotificationStatus.Ended | StaffInstance.NotificationStatus.CloseToEnd)) != 0)
            {
                // One pooled list serves both queries, so it is cleared between them and released
                // back to the pool at the end. It must not be used after Release.
                List<StaffInstance> contracts = ListPool<StaffInstance>.Get();

                if ((notifications & StaffInstance.NotificationStatus.Ended) != 0)
                {
                    inventory.GetStaffInstances(StaffInstance.Status.OffDuty, contracts);

                    for (int i = 0; i < contracts.Count; ++i)
                    {
                        if ((contracts[i].notificationSeen & StaffInstance.NotificationStatus.Ended) == 0)
                        {
                            ++nbUnseenContractNotification;
                        }
                    }

                    contracts.Clear();
                }

                if ((notifications & StaffInstance.NotificationStatus.CloseToEnd) != 0)
                {
                    inventory.GetStaffInstances(StaffInstance.Status.Hired, contracts);

                    for (int i = 0; i < contracts.Count; ++i)
                    {
                        if ((contracts[i].notificationSeen & StaffInstance.NotificationStatus.CloseToEnd) != 0)
                        {
                            continue;
                        }

                        DataModelView.StaffClass staffClass = DataModelView.StaffClass.GetById(contracts[i].staffClassId);

                        if (staffClass == null)
                        {
                            Debug.LogWarningFormat("Missing staffClass for {0}", contracts[i].staffClassId);
                            continue;
                        }

                        // With a warning threshold of 2, a contract with 2 weeks left is counted
                        // and one with 3 is not.
                        if (contracts[i].simulatedWeekLeft <= staffClass.contractEndingWarningBeforeWeek)
                        {
                            ++nbUnseenContractNotification;
                        }
                    }
                }

                ListPool<StaffInstance>.Release(contracts);
            }

            return nbUnseenContractNotification;
        }

        public static void GetUnseenEndedStaffContracts(this PlayerProfile.Inventory inventory, List<StaffInstance> unseenEndedContract)
        {
            if (!inventory || inventory.inventoryStaff == null || unseenEndedContract == null)
            {
                Debug.LogWarning("Invalid Arguments");
                return;
            }

            // The output list is cleared first, so it ends up holding only the matches. These are
            // the same off-duty, Ended-unseen staff that the Ended count covers.
            unseenEndedContract.Clear();

            for (int i = 0; i < inventory.inventoryStaff.Count; ++i)
            {
                if (inventory.inventoryStaff[i].status == StaffInstance.Status.OffDuty && (inventory.inventoryStaff[i].notificationSeen & StaffInstance.NotificationStatus.Ended) == 0)
                {
                    unseenEndedContract.Add(inventory.inventoryStaff[i]);
                }
            }
        }

        public static void MarkEndedStaffContractAsSeen(this PlayerProfile.Inventory inventory, StaffInstance staffInstance)
        {
            if (!inventory || inventory.inventoryStaff == null || !staffInstance)
            {
                Debug.LogWarning("Invalid Arguments");
                return;
            }

            // Setting the Ended bit drops this contract from both the Ended count and
            // GetUnseenEndedStaffContracts.
            staffInstance.notificationSeen |= StaffInstance.NotificationStatus.Ended;
        }
    }

    public static class PlayerProfilePlayerEarningsExtensions
    {
        public static void Collect(this PlayerProfile.PlayerEarning playerEarning, PlayerProfile playerProfile)
        {
            if (!playerEarning || !playerProfile || !playerProfile.currency)
            {
                Debug.LogWarning("Invalid arguments");
                return;
            }

            // Soft currency, hard currency and experience are added first, and then the change
            // event fires.
            playerProfile.currency.softCurrency += playerEarning.GetSoftCurrency();
            playerProfile.currency.hardCurrency += playerEarning.GetHardCurrency();
            playerProfile.currency.experience += playerEarning.GetExperience();

            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, 0);

            var inGameEventList = playerProfile.currency.inGameEventCurrencies;

            // Event currency is added only for event entries already in the profile, so earnings
            // for other event ids are not applied here.
            for (int i = 0; i < inGameEventList.Count; i++)
            {
                inGameEventList[i].amount += playerEarning.GetEventCurrency(inGameEventList[i].currencyEventID);
            }

            // Once the amounts are applied, the match reward cache is cleared and the leaderboard
            // scores are recalculated, and finally the earning is flagged as collected.
            InGameEventsManager.Instance.ClearCacheMatchReward();

            LeaderBoardManager.Instance.UpdateCachedScoreAndAllLeaderBoards();

            playerEarning.collected = true;
        }
    }
} //namespace LorriTra
