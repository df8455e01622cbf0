/*
 * Implements IEconomics on top of the tables in GameConfiguration.economicsConfigurationObject.
 * Match rewards are written into the player's earning in the match log and mirrored into the
 * tournament earning. Each kind of reward is computed only while the match earning still shows
 * zero of it, so repeated calls return the stored earning. Level-up checks compare the profile's
 * experience with the XP table. The interpolation methods find the nearest thresholds below and
 * above an input among rows of one type and blend their amounts linearly.
 */
namespace LorriTra._Economics {
    using System;
    using UnityEngine;
    using DataModel;
    using UnityEngine.Events;

    [Serializable]
    public class EconomicsImpl : IEconomics {
        public EconomicsImpl() {
        }
        public PlayerProfile.PlayerEarning CalculateAndLogMatchExperience(PlayerProfile playerProfile, TournamentMatch match, Tournament tournament) {
            // Needs a configuration, a profile with currency, and a match with a log, a winner and
            // at least two participants. Anything missing logs a warning and returns null.
            if (!GameConfiguration.economicsConfigurationObject || !(bool)playerProfile || !playerProfile.currency || !match || !match.matchLog || !match.matchLog.hasAWinner || match.participants == null || match.participants.Count < 2) {
                Debug.LogWarning("Invalid arguments");
                return null;
            }

            var levelConfiguration = GameConfiguration.economicsConfigurationObject;
            var playerEarning = match.matchLog.GetEarning(playerProfile.id, true);
            // Zero XP in the stored earning marks that nothing was awarded yet; once XP is set,
            // later calls return the same earning unchanged.
            if (playerEarning.GetExperience() == 0) {
                // The winner is found by using the log's winning index into the participants list,
                // then comparing profile IDs.
                bool playerWin = match.participants[match.matchLog.winningPlayerIndex].profileId == playerProfile.id;
                int xpEarned = levelConfiguration.GetMatchExperience(playerProfile.currency.experienceLevel, playerWin);
                playerEarning.SetExperience(xpEarned);
                // The tournament mirror is written only when a tournament is passed and the
                // profile has an ID.
                if (tournament)
                {
                    if (playerProfile.id)
                    {
                        var tournamentPlayerEarning = tournament.GetEarning(playerProfile.id, true);
                        tournamentPlayerEarning.AddExperienceEntry(EarningType.MATCH_EXPERIENCE_REWARD, xpEarned);
                    }
                }
            }
            return playerEarning;
        }

        public bool CanLevelUp(PlayerProfile playerProfile) {
            // A missing configuration, profile, gameplay section or currency section gives false.
            if (!GameConfiguration.economicsConfigurationObject || !playerProfile || !playerProfile.gameplay || !playerProfile.currency) {
                return false;
            }
            var requiredExperience = GetRequiredExperienceToLevelUp(playerProfile);
            // At the top level the required XP is int.MaxValue, so this stays false. The -1 error
            // value cannot arrive here, because the same checks already passed above.
            var hasEnoughXp = requiredExperience <= 0;
            return hasEnoughXp;
        }

        public PlayerProfile.PlayerEarning LevelUp(PlayerProfile playerProfile) {
            if (!GameConfiguration.economicsConfigurationObject || !playerProfile || !playerProfile.currency || !CanLevelUp(playerProfile)) {
                return null;
            }

            // The level is raised before the reward lookup, so the earning and the hard currency
            // belong to the new level.
            playerProfile.currency.experienceLevel++;
            var playerEarning = playerProfile.currency.GetLevelUpEarningForLevel(playerProfile.currency.experienceLevel);
            // An earning the profile already returns for this level is passed back without being
            // collected here. Only a new one is built, stored on the profile and collected.
            if (playerEarning == null)
            {
                playerEarning = new PlayerProfile.PlayerEarning();
                playerEarning.AddHardCurrencyEntry(EarningType.LEVELUP_HARD_CURRENCY_REWARD, GameConfiguration.economicsConfigurationObject.GetHardCurrencyRewardForXPLevel(playerProfile.currency.experienceLevel));
                playerProfile.currency.SetLevelUpEarningForLevel(playerProfile.currency.experienceLevel, playerEarning);
                playerEarning.Collect(playerProfile);
            }

            // While no tennis club has been created, each level-up resets clubCreationSeen to
            // false. After that the game state is saved in every case.
            if (Game.currentGameState != null)
            {
                if (Game.currentGameState.socialInfo != null)
                {
                    if (!Game.currentGameState.socialInfo.tennisClubCreated)
                    {
                        Game.currentGameState.socialInfo.clubCreationSeen = false;
                    }
                }
            }
            Game.SaveGameState();

            return playerEarning;
        }

        public int GetRequiredExperienceToLevelUp(PlayerProfile playerProfile) {
            if (!GameConfiguration.economicsConfigurationObject || !playerProfile || !playerProfile.currency) {
                return -1;
            }
            var levelConfiguration = GameConfiguration.economicsConfigurationObject;
            return levelConfiguration.CalculateExperienceRequiredToLevelUp(playerProfile.currency.experienceLevel, playerProfile.currency.experience);
        }

        public int GetRequiredExperienceToNextLevelUpStep(PlayerProfile playerProfile) {
            if (!GameConfiguration.economicsConfigurationObject || !playerProfile || !playerProfile.currency) {
                return -1;
            }
            var levelConfiguration = GameConfiguration.economicsConfigurationObject;
            return levelConfiguration.CalculateRequiredExperienceToNextLevelUpStep(playerProfile.currency.experienceLevel);
        }

        public PlayerProfile.PlayerEarning CalculateAndLogMatchSoftCurrencyReward(RankingEntry playerRanking, Tournament tournament, TournamentMatch match) {
            // Returns null when the ranking, its profile ID, the tournament, its definition or the
            // match is missing.
            if (!playerRanking || !playerRanking.profileId || !tournament || !tournament.definition || !match) {
                return null;
            }
            var playerEarning = match.matchLog.GetEarning(playerRanking.profileId, true);
            // Soft currency already in the match earning means the reward was logged, so later
            // calls just return it.
            if (playerEarning.GetSoftCurrency() == 0)
            {
                bool playerHasWon = playerRanking.profileId == match.GetWinner();
                string matchSCconfigurationID = tournament.definition.matchSCConfigurationID;
                // The player's last turn serves as the round, lowered by one while the tournament
                // is still running.
                int roundIndex = tournament.GetLastTurnOf(playerRanking.profileId, false);
                roundIndex = tournament.isOver ? roundIndex : roundIndex - 1;
                // An empty configuration ID falls back to the tournament's category ID.
                if(string.IsNullOrEmpty(matchSCconfigurationID)) {
                    matchSCconfigurationID = tournament.definition.categoryId;
                }
                var playerTournamentType = Tournaments.GetTournamentType(tournament.definition.categoryId);
                if(playerTournamentType == Tournament.TournamentType.FinalsNormal ||
                   playerTournamentType == Tournament.TournamentType.FinalsNextGen)
                {
                    // FinalsNormal and FinalsNextGen rounds are counted after the group stage and clamped
                    // to at least 1, e.g. turn 5 with 3 groups gives round 3 and the ID
                    // "<id>_ROUND_3".
                    roundIndex = roundIndex - tournament.definition.groupCount + 1;
                    roundIndex = roundIndex > 0 ? roundIndex : 1;
                    matchSCconfigurationID = matchSCconfigurationID + "_ROUND_" + roundIndex;
                }
            
                int baseSCReward;
                int resultSCReward;
                int roundSCReward;
                // The player's rank picks the row. When no row fits, nothing is added to the match
                // earning, but the tournament still receives an entry with the current total.
                if (CalculateMatchSCReward(matchSCconfigurationID, playerHasWon, roundIndex, out baseSCReward, out resultSCReward, out roundSCReward, playerRanking.rank))
                {
                    playerEarning.AddSoftCurrencyEntry(EarningType.BASE_REWARD, baseSCReward);
                    playerEarning.AddSoftCurrencyEntry(EarningType.RESULT_REWARD, resultSCReward);
                    playerEarning.AddSoftCurrencyEntry(EarningType.ROUND_REWARD, roundSCReward);
                }
                var tournamentPlayerEarning = tournament.GetEarning(playerRanking.profileId, true);
                tournamentPlayerEarning.AddSoftCurrencyEntry(EarningType.MATCH_SOFT_CURRENCY_REWARD, playerEarning.GetSoftCurrency());
            }
            return playerEarning;
        }

        /// <summary>
        /// Takes the first staff contract row whose type equals the context and scales the initial
        /// cost by its factor. A missing table gives 0, and a missing row gives 0 with a warning.
        /// </summary>
        public int CalculateStaffContractCost(int totalWeeks, int remainingWeeks, int initialSCCost, StaffContractEconomicsType context) {
            if(!GameConfiguration.economicsConfigurationObject || GameConfiguration.economicsConfigurationObject.staffContractEconomics == null) {
                return 0;
            }
            var configurations = GameConfiguration.economicsConfigurationObject.staffContractEconomics;
            StaffContractEconomics selectedConfiguration = null;
            for(int i = 0; i < configurations.Length; i++) {
                if(configurations[i].type == context) {
                    selectedConfiguration = configurations[i];
                    break;
                }
            }
            if(!selectedConfiguration) {
                Debug.LogWarningFormat("Missing definition for StaffContract ({0})", context);
                return 0;
            }
            int computedSCCost = 0;
            
            switch(context) {
                case StaffContractEconomicsType.Terminate:
                    // Terminate charges the unserved share: 10 total weeks, 4 remaining, cost 100 and
                    // factor 1 give 100*(1-6/10) = 40. If totalWeeks is 0 the float division
                    // yields NaN or infinity.
                    computedSCCost = Mathf.RoundToInt(initialSCCost * (1 - (totalWeeks - remainingWeeks) / (float)totalWeeks) * selectedConfiguration.factor);
                    break;
                case StaffContractEconomicsType.Extend:
                    // Extend charges the served share: with the same numbers it gives 100*0.6 =
                    // 60.
                    computedSCCost = Mathf.RoundToInt(initialSCCost * ((totalWeeks - remainingWeeks) / (float)totalWeeks) * selectedConfiguration.factor);
                    break;
                // Any other context type costs 0.
                default:
                    break;
            }
            return computedSCCost;
        }

        /// <summary>
        /// Does a piecewise linear lookup over the rows of the given type, rounded to an int. For
        /// example, thresholds 60→10 and 300→50 with input 120 give (60/240)*40+10 = 20. Above the
        /// highest threshold the highest row's amount is returned, below the lowest the lowest
        /// row's amount, and with no rows of the type the result is 0.
        /// </summary>
        public int CalculateTime2Currency(int seconds, Time2CurrencyConfigurationType context) {
            if(!GameConfiguration.economicsConfigurationObject || GameConfiguration.economicsConfigurationObject.time2CurrencyConfigurations == null) {
                return 0;
            }
            var configurations = GameConfiguration.economicsConfigurationObject.time2CurrencyConfigurations;
            Time2CurrencyConfiguration nearestBottomConfiguration = null;
            Time2CurrencyConfiguration nearestTopConfiguration = null;
            int nearestBottomDelta = int.MaxValue;
            int nearestTopDelta = int.MaxValue;

            for(int i = 0; i < configurations.Length; i++) {
                if(configurations[i].type != context) {
                    continue;
                }
                var deltaTime = (seconds - configurations[i].threshold);
                // An exact threshold sets both ends to the same row and ends the scan, so its
                // amount is returned without blending.
                if(deltaTime == 0) {
                    nearestBottomConfiguration = configurations[i];
                    nearestTopConfiguration = configurations[i];
                    break;
                } else if(deltaTime > 0 && deltaTime < nearestBottomDelta) {
                    nearestBottomDelta = deltaTime;
                    nearestBottomConfiguration = configurations[i];
                } else if(deltaTime < 0 && -deltaTime < nearestTopDelta) {
                    nearestTopDelta = -deltaTime;
                    nearestTopConfiguration = configurations[i];
                }
            }
            if(nearestTopConfiguration != null && nearestBottomConfiguration != null) {
                // Equal thresholds arise only from that exact match, since the lower neighbour
                // must lie strictly below the input and the upper one strictly above.
                if(nearestTopConfiguration.threshold == nearestBottomConfiguration.threshold) {
                    return nearestTopConfiguration.amount;
                } else {
                    return Mathf.RoundToInt((((seconds - nearestBottomConfiguration.threshold) / (float)(nearestTopConfiguration.threshold - nearestBottomConfiguration.threshold)) * (nearestTopConfiguration.amount - nearestBottomConfiguration.amount) + nearestBottomConfiguration.amount));
                }
            } else if(nearestTopConfiguration != null) {
                return nearestTopConfiguration.amount;
            } else if(nearestBottomConfiguration != null) {
                return nearestBottomConfiguration.amount;
            }
            return 0;
        }

        /// <summary>
        /// Runs the same nearest-threshold interpolation on floats, with the table passed in and no
        /// rounding. For example, thresholds 0→1 and 10→3 give 2 for input 5.
        /// </summary>
        public static float CalculateFloat2Float(float floatInputValue, Float2FloatConfigurationType context, Float2FloatConfiguration[] values)
        {
            Float2FloatConfiguration nearestBottomConfiguration = null;
            Float2FloatConfiguration nearestTopConfiguration = null;
            float nearestBottomDelta = float.MaxValue;
            float nearestTopDelta = float.MaxValue;

            for (int i = 0; i < values.Length; i++)
            {
                if (values[i].type != context)
                {
                    continue;
                }
                var deltaTime = (floatInputValue - values[i].threshold);
                // The shortcut needs exact float equality; any other input is blended between its
                // neighbours.
                if (deltaTime == 0)
                {
                    nearestBottomConfiguration = values[i];
                    nearestTopConfiguration = values[i];
                    break;
                }
                else if (deltaTime > 0 && deltaTime < nearestBottomDelta)
                {
                    nearestBottomDelta = deltaTime;
                    nearestBottomConfiguration = values[i];
                }
                else if (deltaTime < 0 && -deltaTime < nearestTopDelta)
                {
                    nearestTopDelta = -deltaTime;
                    nearestTopConfiguration = values[i];
                }
            }
            if (nearestTopConfiguration != null && nearestBottomConfiguration != null)
            {
                if (nearestTopConfiguration.threshold == nearestBottomConfiguration.threshold)
                {
                    return nearestTopConfiguration.amount;
                }
                else
                {
                    return ((floatInputValue - nearestBottomConfiguration.threshold) / (nearestTopConfiguration.threshold - nearestBottomConfiguration.threshold)) * (nearestTopConfiguration.amount - nearestBottomConfiguration.amount) + nearestBottomConfiguration.amount;
                }
            }
            else if (nearestTopConfiguration != null)
            {
                return nearestTopConfiguration.amount;
            }
            else if (nearestBottomConfiguration != null)
            {
                return nearestBottomConfiguration.amount;
            }
            return 0;
        }

        /// <summary>
        /// The IEconomics entry point: it supplies the configured table to the static method, or
        /// returns 0 when the table or configuration is missing.
        /// </summary>
        public float CalculateFloat2Float(float floatInputValue, Float2FloatConfigurationType context)
        {
            if (!GameConfiguration.economicsConfigurationObject || GameConfiguration.economicsConfigurationObject.Float2FloatConfigurations == null)
            {
                return 0;
            }
            var configurations = GameConfiguration.economicsConfigurationObject.Float2FloatConfigurations;

            return CalculateFloat2Float(floatInputValue, context, configurations);
        }

        /// <summary>
        /// All three outputs are set to 0 first, so they stay 0 whenever this returns false.
        /// </summary>
        private bool CalculateMatchSCReward(string matchSCConfigurationID, bool victory, int round, out int baseSC, out int resultSC, out int roundSC, int rankPlayer) {
            baseSC = 0;
            resultSC = 0;
            roundSC = 0;
            if(!GameConfiguration.economicsConfigurationObject || GameConfiguration.economicsConfigurationObject.matchSoftCurrencyConfigurations == null) {
                return false;
            }
            var configurations = GameConfiguration.economicsConfigurationObject.matchSoftCurrencyConfigurations;
           
            MatchSoftCurrencyConfiguration scVictory = null;

            for(int i = 0; i < configurations.Length; i++) {
                // The rank test matches the per-rank chest lookup: minRank at least the player's
                // rank and maxRank at most it.
                if(configurations[i].matchSCConfigurationID == matchSCConfigurationID && configurations[i].minRank >= rankPlayer && configurations[i].maxRank <= rankPlayer) {
                    scVictory = configurations[i];
                    break;
                }
            }
            if(scVictory == null)
            {
                Debug.LogError("Cant find SC for "+matchSCConfigurationID+" "+rankPlayer+" lenght : "+configurations.Length);
                return false;
            }
            float roundFactor = scVictory.victoryRoundFactor;
            float resultFactor = scVictory.victoryFactor;
            if(!victory) {
                resultFactor = scVictory.defeatFactor;
                roundFactor = scVictory.defeatRoundFactor;
            }
            // Example with resultBaseReward 100, a win factor of 1.5, a round factor of 0.5 and
            // round 3: result is ceil(150) = 150 and round is round(round(100*2)*0.5) = 100. Base
            // is minimalBaseReward truncated. Round 1 gives a round reward of 0, and a round below
            // 1 gives a negative one.
            baseSC = (int)(scVictory.minimalBaseReward);
            resultSC = Mathf.CeilToInt(resultFactor * scVictory.resultBaseReward);
            roundSC = Mathf.RoundToInt(Mathf.RoundToInt(scVictory.resultBaseReward * (round - 1)) * roundFactor);
            return true;
        }

    }
}
