/*
 * A route rule that opens the first available chest of the player named in a request. Match
 * accepts a request when its post data carries a player profile whose live profile view has at
 * least one available chest. Dispatch checks the same chain again plus the instantiated prefab,
 * then collects the chest, sends chest-opened analytics and saves the game state. Finally it binds
 * the chest and its earnings to the prefab and plays its earnings animation if that component is
 * present.
 */
using System.Text.RegularExpressions;

using UnityEngine;

using _Router = LorriTra._Router;
using DataModel  =LorriTra.DataModel;
using DataModelView = LorriTra.DataModelView;

namespace LorriTra
{
    /// <summary>
    /// Rule to unlock chest.
    /// </summary>
    public class ModularRuleUnlockChestRule : ModularRulePrefabView
    {
        /// <summary>
        /// The post key that both Match and Dispatch read the player profile from.
        /// </summary>
        [SerializeField] private string m_PlayerProfilePostKey = "playerProfile";

        public override void Dispatch(string mainRoute, bool isURLMatching, Match match, object args, _Router.Request request)
        {
            // The base dispatch runs first; everything after it needs m_Instance to be set.
            base.Dispatch(mainRoute, isURLMatching, match, args, request);

            DataModel.PlayerProfile playerProfile = null;
            DataModelView.PlayerProfile profileView = null;
            DataModelView.ChestInstance chestInstance = null;

            // Each condition assigns a local as it is tested, and the && short-circuits, so a
            // failed step skips the whole block without an error. Only the chest at index 0 is
            // taken.
            if (m_Instance && request.HasPostValue<DataModel.PlayerProfile>(m_PlayerProfilePostKey)
                && (playerProfile = request.GetPost<DataModel.PlayerProfile>(m_PlayerProfilePostKey)) != null
                && Game.gameState != null
                && (profileView = Game.gameState.players.GetById(playerProfile.id)) != null
                && profileView.inventory.availableChests.Count > 0
                && (chestInstance = profileView.inventory.availableChests[0]) != null)
            {
                    //ALERT : non-consistant, and code following the scope shouldn't know about wether the chest has been collected or not.
                    DataModelView.ChestInstance.Earnings earnings = profileView.inventory.Collect(chestInstance);
                    // Sums the tactic amounts across all tactic entries, e.g. entries of 3 and 5
                    // report 8.
                    int tacticsEarnings = 0;
                    for (int i = 0; i < earnings.tactics.Count; ++i)
                    {
                        DataModelView.ChestInstance.Earnings.Tactics tactics = earnings.tactics[i];
                        tacticsEarnings += tactics.amount;
                    }

                    // Runs after Collect, so the experience, energy and currency values reported
                    // here already include this chest's earnings.
                    AppAnalytics.ChestOpened(
                        "WorldMap",
                        chestInstance.chestClass._source.chestLevel,
                        tacticsEarnings,
                        earnings.scAmount,
                        earnings.hcAmount,
                        profileView.inventory.experienceLevel,
                        profileView.gameplay.rank,
                        AppAnalytics.GetTennisLevelAnalytics(),
                        Mathf.FloorToInt(profileView.inventory.energy),
                        profileView.inventory.softCurrency,
                        profileView.inventory.hardCurrency,
                        PlayerHelpers.GetTotalTimePlayedInHours(),
                        PlayerHelpers.GetCalendarTimePlayedInDays(),
                        chestInstance.chestClass._source.chestClassId,
                        InGameEventsManager.Instance.GetFirstCollectableInGameEvent() != null ? InGameEventsManager.Instance.GetFirstCollectableInGameEvent().definition.eventCurrencyID : string.Empty,
                        earnings.ecAmount
                    );

                    // Saving straight after collection persists the inventory change before any UI
                    // is updated.
                    Game.SaveGameState();

                    //ALERT : Dirty
                    UIHelpers.SetViewValue<DataModelView.ChestInstance>(m_Instance.transform, chestInstance);
                    // The chest and its earnings are both bound to the prefab before the animation
                    // starts.
                    UIHelpers.SetViewValue<DataModelView.ChestInstance.Earnings>(m_Instance.transform, earnings);

                    ChestInstanceEarningsAnimation earningsAnimChest =
                        m_Instance.GetComponent<ChestInstanceEarningsAnimation>();

                    // Prefabs without ChestInstanceEarningsAnimation just show the bound values.
                    if (earningsAnimChest)
                    {
                        earningsAnimChest.PlayAnimation();
                    }
            }
        }

        /// <summary>
        /// Repeats Dispatch's profile and chest-count checks after the base match. It does not test
        /// m_Instance or whether the first chest entry is null.
        /// </summary>
        public override bool Match(string mainRoute, bool isURLMatching, Match match, _Router.Request request, out object data)
        {
            if (base.Match(mainRoute, isURLMatching, match, request, out data))
            {
                DataModel.PlayerProfile playerProfile = null;
                DataModelView.PlayerProfile profileView = null;

                if (request.HasPostValue<DataModel.PlayerProfile>(m_PlayerProfilePostKey)
                    && (playerProfile = request.GetPost<DataModel.PlayerProfile>(m_PlayerProfilePostKey)) != null
                    && Game.gameState != null
                    && (profileView = Game.gameState.players.GetById(playerProfile.id)) != null
                    && profileView.inventory.availableChests.Count > 0)
                { 
                    return true;
                }
            }

            // Also reached when the base match fails.
            return false;
        }
    }
}
