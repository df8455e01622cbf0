/*
 * Simulates tennis play one point at a time for singles matches and keeps the score of the current
 * game. SimulateGame picks a point winner from each player's tennis level, which grows for the
 * strongest player as the set goes on. SimulateGameFromPointLog instead takes the winner from a
 * point already played, after tagging it with break and game point flags and counting statistics.
 * Both paths end in ApplyTennisRules, which credits the point in the shared MatchSimulator.State,
 * closes the game once a team has enough points and a big enough lead, and swaps server and
 * receiver. After a played point, game-point skill modifiers are added to or cleared from the
 * player contexts to shift the next point.
 */
using LorriTra._Players;
using LorriTra.DataModel;
using LorriTra.Internal;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace LorriTra.Tennis
{
    public static class GameRulesSimulator
    {
        /// <summary>
        /// Serialized tuning for the level-based simulation path: gameWonWeight feeds
        /// CalculateGameWonWeight, and bestPlayerGamePerSetBonus feeds the best-player bonus in
        /// CalculateGameWonWeights.
        /// </summary>
        [System.Serializable]
        public class GameSimulationConfiguration
        {
            /// <summary>
            /// Skill weight definition whose entries can target the Current, Other, Server or
            /// Receiver player tags; CalculateGameWonWeight adds Current and Other only for the
            /// time it evaluates this definition.
            /// </summary>
            [SerializeField]
            [SkillWeightTags("Current", "Other", "Server", "Receiver")]
            private SkillCalculationHelper.SkillWeightDefinition m_GameWonWeight = new SkillCalculationHelper.SkillWeightDefinition();
            [SerializeField]
            private MinMaxRandom m_DynamicOffsetConfiguration = new MinMaxRandom();
            /// <summary>
            /// Percent added to the strongest player's level for each game already logged in the
            /// set: 0.5 with 6 logged games scales the level by 1.03.
            /// </summary>
            [SerializeField]
            private float m_BestPlayerGamePerSetBonus = 0.5f;

            public SkillCalculationHelper.SkillWeightDefinition gameWonWeight { get { return m_GameWonWeight; } }
            public MinMaxRandom dynamicOffsetConfiguration { get { return m_DynamicOffsetConfiguration; } }
            public float bestPlayerGamePerSetBonus {  get { return m_BestPlayerGamePerSetBonus; } }
        }

        /// <summary>
        /// Source key that marks the game-point modifier in each player context, so it can be
        /// looked up, reused and removed as a unit.
        /// </summary>
        private const string GamePointTennisLevelImpactSkillSource = "GamePointTennisLevelImpact";
        /// <summary>
        /// Tag list passed as includedTags whenever the game-point logic compares tennis levels.
        /// </summary>
        private static readonly string[] TennisLevelImpactTags = new string[] { SimulationProperties.Step.Rally.ToString() };
        /// <summary>
        /// Starts empty, but the static constructor replaces it, so by first use it holds every
        /// SkillType value.
        /// </summary>
        private static readonly SkillType[] TennisLevelImpactSkils = new SkillType[0];

        /// <summary>
        /// Runs after the field initializers and copies the untyped Array from Enum.GetValues into
        /// a typed SkillType array that SetSkills can take.
        /// </summary>
        static GameRulesSimulator()
        {
            //Cache of available types to pass off to the impact configs
            var allSkillTypes = System.Enum.GetValues(typeof(SkillType));
            TennisLevelImpactSkils = new SkillType[allSkillTypes.Length];
            Array.Copy(allSkillTypes, TennisLevelImpactSkils, allSkillTypes.Length);
        }

        /// <summary>
        /// Reports whether the given team would win the current game by taking the next point,
        /// which needs a score within one point of minPointToWin and a lead within one point of
        /// minPointDeltaToWin. With minPointToWin 4 and minPointDeltaToWin 2, a 3-2 score passes
        /// both checks (3 &gt;= 3, lead 1 &gt;= 1), 3-3 fails the lead check and 2-0 fails the
        /// points check. The opponent is taken as (teamIndex + 1) % 2, so team indices 0 and 1 are
        /// expected.
        /// </summary>
        public static bool IsGamePointFor(MatchSimulator.State state, TennisRules rules, int teamIndex)
        {
            // Tie-break games use their own point and lead thresholds; otherwise the logic matches
            // the normal branch.
            if (IsSingleTieBreak(state, rules))
            {
                var rule = rules.tieBreakGame;
                if (state.teamGameScores[teamIndex] >= rule.minPointToWin - 1)
                {
                    if ((state.teamGameScores[teamIndex] - state.teamGameScores[(teamIndex + 1) % 2] >= rule.minPointDeltaToWin - 1))
                    {
                        return true;
                    }
                    return false;
                }

                return false;
            }
            else
            {
                var rule = rules.normalGame;
                if (state.teamGameScores[teamIndex] >= rule.minPointToWin - 1)
                {
                    if (state.teamGameScores[teamIndex] - state.teamGameScores[(teamIndex + 1) % 2] >= rule.minPointDeltaToWin - 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Simulates one point without a played rally. Each player's tennis level, after any
        /// best-player bonus, is passed to Helpers.RandomIn, and the index it returns is credited
        /// as the point winner. Passing both cached levels skips the per-player level calculation.
        /// gameLog is created when null, and the caller receives it through ref.
        /// </summary>
        public static void SimulateGame(
         ref MatchSimulator.State state,
         GameSimulationConfiguration configuration,
         PlayerProfileConfiguration playerProfileConfiguration,
         TennisRules rules,
         ref GameLog gameLog,
         SetLog setLog,
         List<EventLog> stepEventLogs,
         List<EventLog> outEventLogs,
         int bestPlayerIndex,
         NumberTable report,
         float cachedTennisLevelGameSimulatedPlayer0 = -1f,
         float cachedTennisLevelGameSimulatedPlayer1 = -1f)
        {
            // Only two players on different teams are handled; anything else logs an error and
            // leaves the state and the log untouched.
            if (!IsSingleGame(state))
            {
                Debug.LogError("Only single games are supported");
                return;
            }

            if (gameLog == null)
            {
                gameLog = new GameLog();
            }

            var isSingleTieBreak = IsSingleTieBreak(state, rules);
            gameLog.gameType = isSingleTieBreak ? GameLog.GameType.TieBreak : GameLog.GameType.Normal;

            // Pooled list that CalculateGameWonWeights fills with one level per player; it goes
            // back to the pool once the winner index has been drawn, before the score changes.
            var playerTennisLevel = ListPool<float>.Get();

            // Report entries written during the level calculation are grouped under the
            // GameSimulation prefix, which is pushed and popped as a pair.
            if (report)
            {
                report.PushPrefix("GameSimulation");
            }
            CalculateGameWonWeights(state, configuration, playerProfileConfiguration, setLog, bestPlayerIndex, playerTennisLevel, report, cachedTennisLevelGameSimulatedPlayer0, cachedTennisLevelGameSimulatedPlayer1);
            if (report)
            {
                report.PopPrefix();
            }

            // The returned index is used directly as a player index by ApplyTennisRules.
            var winningPlayerIndex = Helpers.RandomIn(playerTennisLevel);


            ListPool<float>.Release(playerTennisLevel);
            ApplyTennisRules(state, rules, gameLog, winningPlayerIndex);
        }

        /// <summary>
        /// Replays the outcome of a point already played. It takes the point log from eventLogs,
        /// flags break and game points, updates statistics, credits the point, and finally adjusts
        /// the game-point modifiers. Flags and statistics come first because they must describe the
        /// score, server and receiver at which the point was played, while ApplyTennisRules may end
        /// the game and swap server and receiver.
        /// </summary>
        public static void SimulateGameFromPointLog(
            ref MatchSimulator.State state,
            TennisRules rules,
            MatchGameplayConfigurationObject matchGameplayConfiguration,
            PlayerProfileConfiguration playerProfileConfiguration,
            ref GameLog lastGameLog,
            List<EventLog> eventLogs,
            List<EventLog> outEventLogs)       
        {
            if (!IsSingleGame(state))
            {
                Debug.LogError("Only single games are supported");
                return;
            }

            PointLog lastPointLog = null;
            // Takes the first event that carries a point log; later entries are not examined. With
            // no point log, the method returns before creating a game log or changing the state.
            for (int i = 0; i < eventLogs.Count; ++i)
            {
                if (eventLogs[i].pointLog)
                {
                    lastPointLog = eventLogs[i].pointLog;
                    break;
                }
            }

            if (!lastPointLog)
            {
                return;
            }

            if (lastGameLog == null)
            {
                lastGameLog = new GameLog();
            }

            UpdatePointLog(state, rules, lastPointLog, lastGameLog);

            var isSingleTieBreak = IsSingleTieBreak(state, rules);
            lastGameLog.gameType = isSingleTieBreak ? GameLog.GameType.TieBreak : GameLog.GameType.Normal;

            //Statistics
            LogGameStatistics(state, lastPointLog, lastGameLog, isSingleTieBreak, rules);

            ApplyTennisRules(state, rules, lastGameLog, lastPointLog.winningPlayerIndex);
            // Runs after the point is credited, so the game-point check sees the score at which
            // the next point will be played.
            ApplyTennisLevelGameImpact(state, rules, lastPointLog, lastGameLog, playerProfileConfiguration, matchGameplayConfiguration);
        }

        /// <summary>
        /// Fills playerTennisLevel with one level per player, then raises the strongest player's
        /// level by the per-set bonus. A cached level of -1 for player 0 (the default) means no
        /// cache, so levels are computed for every player. Otherwise both cached values are used as
        /// given; only player 0's value is checked.
        /// </summary>
        private static void CalculateGameWonWeights(
            MatchSimulator.State state,
            GameSimulationConfiguration configuration,
            PlayerProfileConfiguration playerProfileConfiguration,            
            SetLog setLog,
            int bestPlayerIndex,
            List<float> playerTennisLevel,
            NumberTable report,
            float cachedTennisLevelGameSimulatedPlayer0 = -1f,
            float cachedTennisLevelGameSimulatedPlayer1 = -1f,
            LorriTra.DataModel.NPCWinTag tag0 = LorriTra.DataModel.NPCWinTag.NoNPCWinTag,
            LorriTra.DataModel.NPCWinTag tag1 = LorriTra.DataModel.NPCWinTag.NoNPCWinTag)
        {
            playerTennisLevel.Clear();

            if (cachedTennisLevelGameSimulatedPlayer0 == -1)
            {
                for (int i = 0; i < state.players.Count; ++i)
                {
                    float level = playerProfileConfiguration.CalculateTennisLevel(state.players[i], state.playerContexts[i], true);
                    playerTennisLevel.Add(level);
                }
            }
            else
            {
                playerTennisLevel.Add(cachedTennisLevelGameSimulatedPlayer0);
                playerTennisLevel.Add(cachedTennisLevelGameSimulatedPlayer1);
            }

            if (report)
            {
                for (int i = 0; i < playerTennisLevel.Count; ++i)
                {
                    report.PushPrefix(i.ToString());
                    report.Add("RawTennisLevel", playerTennisLevel[i]);
                    report.PopPrefix();
                }
            }


            //BestPlayerBonus
            float bestTennisLevel = -1;
            // The strict comparison keeps the earliest player on ties. The incoming
            // bestPlayerIndex is overwritten whenever any level exceeds -1, so the caller's value
            // survives only when none does.
            for(int i = 0 ; i < playerTennisLevel.Count ; ++i) {
                if(playerTennisLevel[i] > bestTennisLevel){
                    bestTennisLevel = playerTennisLevel[i];
                    bestPlayerIndex = i;
                }
            }

            int gamesInSet = setLog.gameLogs.Count;


            // The bonus is a fraction: a setting of 0.5 with 4 logged games gives 0.5 * 0.01 * 4 =
            // 0.02, so a level of 50 becomes 51. A set with no logged games, or a setting of zero
            // or less, gives no bonus.
            float bonus = configuration.bestPlayerGamePerSetBonus * 0.01f * gamesInSet;
            
            
            // The range check guards the list index, and bonus > 0 skips the multiplication when
            // it would change nothing.
            if (bestPlayerIndex >= 0 && bestPlayerIndex < state.players.Count && bonus > 0f) {
                float tennisLevel = playerTennisLevel[bestPlayerIndex] *  (1f +bonus);
                playerTennisLevel[bestPlayerIndex] = tennisLevel;
            }
            
            if (report)
            {
                for (int i = 0; i < playerTennisLevel.Count; ++i)
                {
                    report.PushPrefix(i.ToString());
                    report.Add("ActualTennisLevel", playerTennisLevel[i]);
                    report.PopPrefix();
                }
            }
        }

        /// <summary>
        /// Builds a modifier under the BestPlayerBonus source and Rally tag that scales every
        /// SkillType by 1 + bestPlayerBonus; for example, 0.03 gives a scale of 1.03.
        /// </summary>
        private static SkillsModifier CalculateBestPlayerModifier(float bestPlayerBonus)
        {
            SkillType[] skillTypes = (SkillType[])Enum.GetValues(typeof(SkillType));

            SkillsModifier mod = new SkillsModifier();
            mod["BestPlayerBonus"].SetScale(1f + bestPlayerBonus).SetSkills(skillTypes);
            mod.source = "BestPlayerBonus";
            mod.tags.Add(SimulationProperties.Step.Rally.ToString());
            return mod;
        }
        

        /// <summary>
        /// Returns the configured game-won weight from the viewpoint of currentIndex. That player
        /// is tagged Current and each other player Other while SkillCalculationHelper evaluates
        /// gameWonWeight, and the same tags are removed again afterwards.
        /// </summary>
        private static float CalculateGameWonWeight(MatchSimulator.State state, GameSimulationConfiguration configuration, 
            int currentIndex, NumberTable report)
        {
            if (report)
            {
                report.PushPrefix(currentIndex.ToString());
            }

            for (int i = 0; i < state.players.Count; ++i)
            {
                state.playerTags[i].Add(i == currentIndex ? "Current" : "Other");
            }

            float weight = SkillCalculationHelper.CalculateSkillWeight(configuration.gameWonWeight, state.players, state.playerContexts,
                state.playerTags, report, null, null, null, PlayerContext.SkillWeightType.All);

            for (int i = 0; i < state.players.Count; ++i)
            {
                state.playerTags[i].Remove(i == currentIndex ? "Current" : "Other");
            }

            if (report)
            {
                report.PopPrefix();
            }
            return weight;
        }

        /// <summary>
        /// Adds break point and game point flags to a point log, judged against the state before
        /// the point is credited. A break point is a game point for the receiver's team, and
        /// IsGamePoint also checks the receiver, so every break point also gets the GamePoint
        /// flags. With a 4-point game, a receiver leading 3-0 has a gap of 3 and gets all six
        /// flags.
        /// </summary>
        private static void UpdatePointLog(MatchSimulator.State state, TennisRules rules, PointLog lastPointLog, GameLog lastGameLog)
        {
            // The gap between the two game scores picks the sub-flags: 2 or more adds Double, 3 or
            // more adds Triple.
            var pointIndex = Mathf.Abs(lastGameLog.teamGameScores[0] - lastGameLog.teamGameScores[1]);
            // The gap reads the score copy that ApplyTennisRules stores in the game log after each
            // credited point, not state.teamGameScores.
            if (IsBreakPoint(state, rules))
            {
                lastPointLog.pointType |= LorriTra.DataModel.PointLog.PointType.BreakPoint;
                if (pointIndex >= 2)
                {
                    lastPointLog.pointType |= LorriTra.DataModel.PointLog.PointType.DoubleBreakPoint;
                }
                if (pointIndex >= 3)
                {
                    lastPointLog.pointType |= LorriTra.DataModel.PointLog.PointType.TripleBreakPoint;
                }
            }
            if (IsGamePoint(state, rules))
            {
                lastPointLog.pointType |= LorriTra.DataModel.PointLog.PointType.GamePoint;

                if (pointIndex >= 2)
                {
                    lastPointLog.pointType |= LorriTra.DataModel.PointLog.PointType.DoubleGamePoint;
                }
                if (pointIndex >= 3)
                {
                    lastPointLog.pointType |= LorriTra.DataModel.PointLog.PointType.TripleGamePoint;
                }
            }
        }

        /// <summary>
        /// Keeps at most one game-point modifier per player context, keyed by
        /// GamePointTennisLevelImpactSkillSource. When the weakest player holds a game point, both
        /// players get such a modifier, with offset and factor taken from a tennis-level modifier
        /// looked up by the level gap in percent. Otherwise, or when no modifier matches that gap,
        /// the source is removed from every context.
        /// </summary>
        private static void ApplyTennisLevelGameImpact(MatchSimulator.State state, TennisRules rules, PointLog lastPointLog, GameLog lastGameLog,
            PlayerProfileConfiguration playerProfileConfiguration, MatchGameplayConfigurationObject matchGameplayConfiguration)
        {
            bool removeAllGamePointTennisLevelImpactModifers = true;
            int candidatePlayerIndex;
            float weakestTennisLevel;
            if (HasTheWeakestPlayerAGamePoint(state, rules, playerProfileConfiguration, out weakestTennisLevel, out candidatePlayerIndex))
            {
                //Get both player current modifier for gamepoint source 
                SkillsModifier selfSkillModifier = state.playerContexts[candidatePlayerIndex].GetUniqueSkillModifier(GamePointTennisLevelImpactSkillSource);

                if (selfSkillModifier == null)
                {
                    selfSkillModifier = new SkillsModifier();
                    selfSkillModifier.source = GamePointTennisLevelImpactSkillSource;
                    state.playerContexts[candidatePlayerIndex].AddSkillModifier(selfSkillModifier);
                }

                // Singles only: the opponent is the other of players 0 and 1.
                var opponentPlayerIndex = (candidatePlayerIndex + 1) % 2;
                SkillsModifier opponentSkillModifier = state.playerContexts[opponentPlayerIndex].GetUniqueSkillModifier(GamePointTennisLevelImpactSkillSource);

                if (opponentSkillModifier == null)
                {
                    opponentSkillModifier = new SkillsModifier();
                    opponentSkillModifier.source = GamePointTennisLevelImpactSkillSource;
                    state.playerContexts[opponentPlayerIndex].AddSkillModifier(opponentSkillModifier);
                }

                // Holds the opponent's level, computed with the same included tags as the
                // candidate's weakestTennisLevel so the two values compare like for like.
                float weakestPlayerTennisLevelWithModifiers = playerProfileConfiguration.CalculateTennisLevel(state.players[opponentPlayerIndex], state.playerContexts[opponentPlayerIndex], true,
                    includedTags: TennisLevelImpactTags);

                //Calculate Gap Percentage Tennis level between the two players
                float tennisLevelGapPercentage = 0f;
                SkillsModifier firstSkillModifier = opponentSkillModifier;
                SkillsModifier lastSkillModifier = selfSkillModifier;
                // Whether the candidate is PLAYABLE decides the sign of the gap and which modifier
                // gets the player-side values. HasTheWeakestPlayerAGamePoint only succeeds when
                // the opponent is not weaker, so candidate 40 against opponent 50 gives 100 * 10 /
                // 40 = 25 when the candidate is PLAYABLE, and 100 * -10 / 50 = -20 otherwise, in
                // which case the opponent takes the player-side values.
                if (state.players[candidatePlayerIndex].id.type == ProfileType.PLAYABLE)
                {
                    firstSkillModifier = selfSkillModifier;
                    lastSkillModifier = opponentSkillModifier;
                    tennisLevelGapPercentage = 100f*(weakestPlayerTennisLevelWithModifiers - weakestTennisLevel)/ weakestTennisLevel;
                }
                else
                {
                    tennisLevelGapPercentage = 100f * (weakestTennisLevel - weakestPlayerTennisLevelWithModifiers) / weakestPlayerTennisLevelWithModifiers;
                }

                //Apply to both players between both level for this game point
                TennisLevelModifier tennisLevelModifier;
                // Entry "0" of each modifier gets every skill type plus the offset and factor from
                // the matched entry: the first modifier takes the player values, the last the
                // opponent values. A failed lookup leaves the cleanup flag set.
                if (matchGameplayConfiguration.TryGetTennisLevelModifier(TennisLevelModifierContext.GAMEPOINT, tennisLevelGapPercentage, out tennisLevelModifier))
                {
                    firstSkillModifier["0"].SetSkills(TennisLevelImpactSkils).SetOffset(tennisLevelModifier.offsetPlayer).SetScale(tennisLevelModifier.factorPlayer);
                    lastSkillModifier["0"].SetSkills(TennisLevelImpactSkils).SetOffset(tennisLevelModifier.offsetOpponent).SetScale(tennisLevelModifier.factorOpponent);

                    removeAllGamePointTennisLevelImpactModifers = false;
                }
            }

            //There is no key player, clenup mode
            if (removeAllGamePointTennisLevelImpactModifers)
            {
                // Removes the source from every context, including any modifiers created above
                // when the lookup failed.
                for (int i = 0; i < state.playerContexts.Count; ++i)
                {
                    state.playerContexts[i].RemoveSkillModifier(GamePointTennisLevelImpactSkillSource);
                }
            }
        }

        /// <summary>
        /// Finds the first player, in player order, whose team has a game point, and succeeds only
        /// if no other player's level is lower than that player's; equal levels still count as
        /// weakest. candidatePlayerIndex stays -1 and weakestTennisLevel 0 only when no team has a
        /// game point.
        /// </summary>
        private static bool HasTheWeakestPlayerAGamePoint(MatchSimulator.State state, TennisRules rules,
            PlayerProfileConfiguration playerProfileConfiguration, out float weakestTennisLevel, out int candidatePlayerIndex)
        {           
            weakestTennisLevel = 0f;
            candidatePlayerIndex = -1;
            for (int i = 0; i < state.players.Count; ++i)
            {
                int team = state.playerTeams[i];
                if (IsGamePointFor(state, rules, team))
                {
                    candidatePlayerIndex = i;
                    break;
                }
            }

            if (candidatePlayerIndex == -1)
            {
                return false;
            }

            weakestTennisLevel = playerProfileConfiguration.CalculateTennisLevel(state.players[candidatePlayerIndex], state.playerContexts[candidatePlayerIndex], true,
                    includedTags: TennisLevelImpactTags);

            bool foundStrongestPlayer = true;
            for (int i = 0; i < state.players.Count; ++i)
            {
                if(i == candidatePlayerIndex)
                {
                    continue;
                }
                float tennisLevel = playerProfileConfiguration.CalculateTennisLevel(state.players[i], state.playerContexts[i], true,
                    includedTags: TennisLevelImpactTags);
                if(tennisLevel < weakestTennisLevel)
                {
                    foundStrongestPlayer = false;
                    break;
                }
            }

            if (!foundStrongestPlayer)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Updates the game log's per-player counters for one played point, reading serverIndex and
        /// receiverIndex before ApplyTennisRules can swap them. Break point and normal-point counts
        /// are skipped in tie-breaks, while points played, point won and serve counts apply to
        /// every point.
        /// </summary>
        private static void LogGameStatistics(MatchSimulator.State state, PointLog lastPointLog, GameLog lastGameLog, bool isTieBreak, TennisRules rules)
        {
            //BreakPointPlayed
            if (!isTieBreak && (lastPointLog.pointType & LorriTra.DataModel.PointLog.PointType.BreakPoint) != 0)
            {
                // Breaking serve belongs to the receiver, so only the receiver's counters move
                // here.
                lastGameLog.playerStatistics[state.receiverIndex, PlayerStatistic.StatisticType.BreakPointPlayed]++;
                //BreakPointWon
                if (lastPointLog.winningPlayerIndex == state.receiverIndex)
                {
                    lastGameLog.playerStatistics[state.receiverIndex, PlayerStatistic.StatisticType.BreakPointWon]++;
                }
            }

            if (!isTieBreak)
            {
                //NormalPointPlayed
                for (int i = 0; i < state.players.Count; ++i)
                {
                    lastGameLog.playerStatistics[i, PlayerStatistic.StatisticType.NormalPointPlayed]++;
                }
            }

            //PointPlayed
            for (int i = 0; i < state.players.Count; ++i)
            {
                lastGameLog.playerStatistics[i, PlayerStatistic.StatisticType.PointPlayed]++;
            }

            lastGameLog.playerStatistics[lastPointLog.winningPlayerIndex, PlayerStatistic.StatisticType.PointWon]++;

            // A zero pointCount marks the game's first point, so the game-played count rises once
            // per game for both players.
            if (lastGameLog.pointCount == 0)
            {
                var statsType = isTieBreak ? PlayerStatistic.StatisticType.TieBreakGamePlayed : PlayerStatistic.StatisticType.NormalGamePlayed;
                for (int i = 0; i < state.players.Count; ++i)
                {
                    lastGameLog.playerStatistics[i, statsType]++;
                }
                // NormalGameServed is counted on every game's first point, tie-breaks included.
                lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.NormalGameServed]++;
            }

            lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.Serve]++;

            if (!isTieBreak)
            {
                lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.ServeWithoutTieBreak]++;
            }

            // Service counters belong to the server; Ace and DoubleFault do not touch the
            // FirstServe, SecondServe or NormalServes counters.
            switch (lastPointLog.serviceResult)
            {
                case ServiceResult.Ace:
                    lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.Ace]++;
                    break;
                case ServiceResult.DoubleFault:
                    lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.DoubleFault]++;
                    break;
                case ServiceResult.FirstService:
                    // FirstService counts as both an attempt and a success; SecondService counts as an
                    // attempt and a failure.
                    lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.FirstServe]++;
                    lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.NormalServes]++;
                    if (state.serverIndex == lastPointLog.winningPlayerIndex)
                    {
                        lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.FirstServeWon]++;
                    }
                    break;
                case ServiceResult.SecondService:
                    lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.NormalServes]++;
                    lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.SecondServe]++;
                    if (state.serverIndex == lastPointLog.winningPlayerIndex)
                    {
                        lastGameLog.playerStatistics[state.serverIndex, PlayerStatistic.StatisticType.SecondServeWon]++;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Credits the point to the winner's team and copies the score into gameLog before any
        /// reset, so the log keeps the final score of a finished game. When the team has won the
        /// game, the winners are recorded, the score is cleared and server and receiver swap.
        /// </summary>
        private static void ApplyTennisRules(MatchSimulator.State state, TennisRules rules,
            GameLog gameLog, int winningPlayerIndex)
        {
            var isSingleTieBreak = IsSingleTieBreak(state, rules);

            var winningTeamIndex = state.playerTeams[winningPlayerIndex];
            state.teamGameScores[winningTeamIndex]++;
            state.teamGameScores.CopyTo(gameLog.teamGameScores);

            if (HasTeamWonGame(state, rules, winningTeamIndex, isSingleTieBreak))
            {
                gameLog.winningTeamIndex = winningTeamIndex;
                gameLog.winningPlayerIndex = winningPlayerIndex;
                state.teamGameScores.Clear();

                state.SwapServerAndReceiver();
            }

            // The rotation check runs on the score after any reset, so it sees zero points played
            // when a game has just ended.
            var rule = isSingleTieBreak ? rules.tieBreakGame : rules.normalGame;
            if (IsServerSwap(state.teamGameScores, rule))
            {
                state.SwapServerAndReceiver();
            }
        }

        private static bool IsBreakPoint(MatchSimulator.State state, TennisRules rules)
        {
            var receiverTeam = state.playerTeams[state.receiverIndex];
            return IsGamePointFor(state, rules, receiverTeam);
        }

        private static bool IsGamePoint(MatchSimulator.State state, TennisRules rules)
        {
            var receiverTeam = state.playerTeams[state.receiverIndex];
            var serverTeam = state.playerTeams[state.serverIndex];
            return IsGamePointFor(state, rules, receiverTeam) || IsGamePointFor(state, rules, serverTeam);
        }

        /// <summary>
        /// Negative settings turn rotation off. Otherwise server and receiver swap when points
        /// played modulo changeServerAfter equals changeServerEvery: with 2 and 1, they swap after
        /// points 1, 3, 5 and so on.
        /// </summary>
        private static bool IsServerSwap(TeamScores teamGameScores, TennisRules.GameRule rule)
        {
            if(rule.changeServerEvery < 0 || rule.changeServerAfter < 0)
            {
                return false;
            }
            var gamesPlayed = teamGameScores.scores.Sum();
            return (gamesPlayed % rule.changeServerAfter == rule.changeServerEvery);
        }

        /// <summary>
        /// A score of 10000 points ends the game outright. Otherwise the team needs at least
        /// minPointToWin points and a lead of at least minPointDeltaToWin over every other team:
        /// with 4 and 2, 5-3 wins but 4-3 does not.
        /// </summary>
        private static bool HasTeamWonGame(MatchSimulator.State state, TennisRules rules, int teamIndex, bool isTieBreak)
        {
            if(state.teamGameScores[teamIndex] >= 10000)
            {
                return true;
            }
            var rule = isTieBreak ? rules.tieBreakGame : rules.normalGame;
            if (state.teamGameScores[teamIndex] < rule.minPointToWin)
            {
                return false;
            }
            foreach (var otherTeam in state.teamGameScores.teams)
            {
                if (otherTeam == teamIndex)
                {
                    continue;
                }
                if (state.teamGameScores[teamIndex] < (state.teamGameScores[otherTeam] + rule.minPointDeltaToWin))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Singles check used by both public simulate methods: exactly two players, on different
        /// teams.
        /// </summary>
        private static bool IsSingleGame(MatchSimulator.State state)
        {
            return state.players.Count == 2 && state.playerTeams.Count == 2 && state.playerTeams[0] != state.playerTeams[1];
        }

        /// <summary>
        /// Decides whether the current game is a tie-break. In the deciding set, where match sets
        /// sum to 2 * minSetToWin - 2 (1-1 when minSetToWin is 2), it never is unless
        /// tieBreakEnabledLastSet is on. Otherwise a game is a tie-break once both teams reach
        /// gameLimitForTieBreak games in the set.
        /// </summary>
        private static bool IsSingleTieBreak(MatchSimulator.State state, TennisRules rules)
        {
            //final set without tiebreak but with tieBreakEnabledLastSet
            if(state.teamMatchScores[0] + state.teamMatchScores[1] == (rules.match.minSetToWin * 2) - 2 && (!state.tieBreakEnabledLastSet))
            {
                return false;
            }
            //each team set games == rules.set.gameLimitForTieBreak
            return state.teamSetScores[0] == rules.set.gameLimitForTieBreak && state.teamSetScores[1] == rules.set.gameLimitForTieBreak;
        }
    }
}
