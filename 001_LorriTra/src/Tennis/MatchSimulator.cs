/*
 * Runs a two-player tennis match one step at a time and keeps the point, game, set and match logs
 * that are still being filled. A nested Builder collects configurations, rules and players, and
 * its Build method creates the simulator and initializes it: the event simulator is created,
 * energy is seeded, fresh logs are made and the shared State is reset. Each Next call passes that
 * State through the point or game simulator, then through set rules, match rules and energy rules.
 * It then wraps the current logs in a StepLog, replaces finished game and set logs with new ones,
 * and runs the registered callbacks. The simulator also acts as its own profile and context lookup
 * keyed by player id, and it adjusts energy and tennis-level modifiers between steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorriTra.DataModel;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.Tennis {

    /// <summary>
    /// Answers the match-state and lookup interfaces by searching the Builder's State lists. The
    /// players, contexts, teams and tags lists are parallel, with one entry added per AddPlayer
    /// call, so a player's index selects the matching entry in each list.
    /// </summary>
    public class MatchSimulator : IMatchState, IPlayerProfileDB, IPlayerContextDB {

        /// <summary>
        /// None until State.Initialize runs, Running while steps remain, Complete once the match
        /// log has a winner, and InvalidState when a setup check fails. HasNext is true only while
        /// the status is Running.
        /// </summary>
        internal enum SimulationStatus {
            None,
            Running,
            Complete,
            InvalidState
        }

        /// <summary>
        /// The match log is created once in Initialize and is then added to on every step. It is
        /// only replaced through SetMatchLogs.
        /// </summary>
        private MatchLog m_LastMatchLog;
        private Builder m_Builder;
        /// <summary>
        /// Logs still being filled at each level. Next swaps the game and set logs for new ones
        /// after they get a winner, so between steps these refer to the unfinished ones.
        /// </summary>
        private PointLog m_LastPointLog;
        private GameLog m_LastGameLog;
        private SetLog m_LastSetLog;
        /// <summary>
        /// Created in Initialize; Next uses it to turn point results and set/match outcomes into
        /// events.
        /// </summary>
        private EventSimulator m_EventSimulator;

        /// <summary>
        /// Events produced by the current Next call. A new list is assigned at the end of each
        /// step, so the list handed out inside a StepLog is not reused.
        /// </summary>
        private List<EventLog> m_LastStepEventLogs;

        /// <summary>
        /// Filled by PointSimulator.SimulatePoint, which receives this list on each point-depth
        /// step, indexed like the players list.
        /// </summary>
        private readonly List<float> m_LastPlayerRallyWeight = new List<float>();
        /// <summary>
        /// Index of the player with the highest tennis level, found in Initialize and forwarded to
        /// game-depth simulation. Stays -1 when there is no profile configuration or when no level
        /// is above zero.
        /// </summary>
        private int m_BestPlayerIndex = -1;

        public MatchLog matchLog {
            get { return m_LastMatchLog; }
        }

        /// <summary>
        /// Resumes from a saved match. The log is deep-cloned through the protobuf serializer, so
        /// later steps do not change the caller's object, and the match scores are copied into the
        /// State. If the last set has no winner yet, it becomes the current set and its scores are
        /// copied as well. The current game log is left as it was.
        /// </summary>
        public void SetMatchLogs(MatchLog matchLog) {
            var typeModel = new ProtoSerializer();

            m_LastMatchLog = (MatchLog) typeModel.DeepClone(matchLog);

            m_Builder.m_State.teamMatchScores = (TeamScores) typeModel.DeepClone(m_LastMatchLog.teamMatchScores);
            if (m_LastMatchLog != null && m_LastMatchLog.setLogs.Count > 0 &&
                !m_LastMatchLog.setLogs[m_LastMatchLog.setLogs.Count - 1].hasAWinner) {
                m_LastSetLog = m_LastMatchLog.setLogs[m_LastMatchLog.setLogs.Count - 1];
                m_Builder.m_State.teamSetScores = (TeamScores) typeModel.DeepClone(m_LastSetLog.teamSetScores);
            }
        }

        /// <summary>
        /// Each of these three accessors copies the State list into a new array on every read.
        /// </summary>
        public PlayerContext[] playerContexts {
            get { return builder.state.playerContexts.ToArray(); }
        }

        public PlayerProfile[] players {
            get { return builder.state.players.ToArray(); }
        }

        public int[] playerTeams {
            get { return builder.state.playerTeams.ToArray(); }
        }

        /// <summary>
        /// Rally weight recorded for this player by the last simulated point. Returns 0 when the id
        /// converts to false, when the player is not found, or when no weight has been stored at
        /// that index.
        /// </summary>
        internal float GetLastPlayerRallyWeight(PlayerProfileId playerId) {
            if (!playerId) {
                return 0f;
            }

            int index = GetPlayerIndex(playerId);

            if (index < 0 || index >= m_LastPlayerRallyWeight.Count) {
                return 0f;
            }

            return m_LastPlayerRallyWeight[index];
        }

        /// <summary>
        /// Returns a new empty list on each call; this class records no key moments.
        /// </summary>
        public List<MatchKeyMoment> currentKeyMoments {
            get { return new List<MatchKeyMoment>(); }
        }

        /// <summary>
        /// Both database accessors return this object, so lookups go through the explicit interface
        /// indexers below.
        /// </summary>
        public IPlayerProfileDB playerProfiles {
            get { return this; }
        }

        public IPlayerContextDB playerContextsDB {
            get { return this; }
        }

        public string surfaceId {
            get { return m_Builder.surfaceId; }
        }

        /// <summary>
        /// Uses the score comparison in GetLeadingPlayerIndex. Returns null when the scores are
        /// level or no match log exists.
        /// </summary>
        public PlayerProfileId leadingPlayerId {
            get {
                int leadingPlayer = GetLeadingPlayerIndex();
                return (leadingPlayer >= 0 && leadingPlayer <= builder.state.players.Count)
                    ? builder.state.players[leadingPlayer].id
                    : null;
            }
        }

        /// <summary>
        /// Maps the player's energy through the configured visual impact curve to a step index.
        /// Returns -1 when the game configuration is unavailable, when the id converts to false, or
        /// when no player matches.
        /// </summary>
        public int GetPlayerEnergyLevel(PlayerProfileId playerProfileId) {
            if (!GameConfiguration.isAvailable || !playerProfileId) {
                return -1;
            }

            for (int i = 0; i < builder.state.players.Count; i++) {
                if (builder.state.players[i] && builder.state.players[i].id == playerProfileId) {
                    int level = GameConfiguration.energyConfiguration.visualImpactCurve.EvaluateStepIndex(
                        builder.state.players[i].gameplay.energy);
                    return level;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the context stored at the same index as the matching player. This relies on the
        /// parallel lists built by AddPlayer. Returns null when nothing matches or the state is
        /// missing.
        /// </summary>
        PlayerContext IPlayerContextDB.this[PlayerProfileId playerId] {
            get {
                if (builder != null && builder.state != null && builder.state.players != null) {
                    for (int i = 0; i < builder.state.players.Count; i++) {
                        if (builder.state.players[i].id == playerId) {
                            return builder.state.playerContexts[i];
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Same search as the context indexer, returning the profile itself.
        /// </summary>
        PlayerProfile IPlayerProfileDB.this[PlayerProfileId playerId] {
            get {
                if (builder != null && builder.state != null && builder.state.players != null) {
                    for (int i = 0; i < builder.state.players.Count; i++) {
                        if (builder.state.players[i].id == playerId) {
                            return builder.state.players[i];
                        }
                    }
                }

                return null;
            }
        }

        public Builder builder {
            get { return m_Builder; }
        }

        /// <summary>
        /// Keeps one skills modifier per source string. The first call for a source creates it,
        /// tags it for simulated rallies and serves, points its "0" entry at the tennis-level
        /// impact skills, and adds it to the context. Later calls with the same source reuse that
        /// modifier and set its input offset again instead of adding another. Unknown ids are
        /// ignored.
        /// </summary>
        public void AddPlayerTennisLevelModifier(PlayerProfileId playerId, float tennisLevelOffset, string source) {
            int playerIndex = GetPlayerIndex(playerId);

            if (playerIndex < 0 || playerIndex >= players.Length || playerIndex >= playerContexts.Length) {
                return;
            }

            PlayerContext context = ((IPlayerContextDB) this)[playerId];

            if (context != null) {
                SkillsModifier levelModifier = context.GetUniqueSkillModifier(source);

                if (levelModifier == null) {
                    levelModifier = new SkillsModifier();
                    levelModifier.source = source;
                    levelModifier.tags.UnionWith(SimulationProperties.CONTEXT_TAGS_SIMULATED_RALLY);
                    levelModifier.tags.UnionWith(SimulationProperties.CONTEXT_TAGS_SIMULATED_SERVE);
                    levelModifier["0"].SetSkills(SimulationProperties.TennisLevelImpactSkills);

                    context.AddSkillModifier(levelModifier);
                }
                levelModifier["0"].SetInputOffset(tennisLevelOffset);
            }
        }

        /// <summary>
        /// Adds a delta to the player's energy and clamps the result to 0..100. Playable players
        /// with unlimited-energy matches left are skipped. During a grinding match, losses (delta ≤
        /// 0) are scaled by 1 minus the current opponent's loss factor. Example: energy 50, delta
        /// -10, factor 0.25 gives a scale of 0.75, so the new energy is 42.5. Positive deltas are
        /// never scaled.
        /// </summary>
        public void AddEnergyDelta(PlayerProfileId playerId, int energyDelta) {
            int playerIndex = GetPlayerIndex(playerId);

            if (playerIndex < 0 || playerIndex >= players.Length) {
                return;
            }

            if (players[playerIndex].id.type == ProfileType.PLAYABLE &&
                players[playerIndex].gameplay.unlimitedEnergyMatches > 0) {
                return;
            }

            float effectIndex = 1f;

            // Grinding
            if (PersistentData.Instance.GrindingMatchStarted && energyDelta <= 0) {
                effectIndex = 1f -
                              GameConfiguration
                                  .grindingEnergyUsage[
                                      PersistentData.Instance.GetCurrentGrindingOpponent().EnergyLossIndex]
                                  .grindingEnergyLossFactor;
            }

            players[playerIndex].gameplay.energy =
                Mathf.Clamp(players[playerIndex].gameplay.energy + energyDelta * effectIndex, 0f, 100f);
        }

        /// <summary>
        /// Writes the value directly, with no clamping and no unlimited-energy check, unlike
        /// AddEnergyDelta.
        /// </summary>
        public void SetPlayerEnergyLevel(PlayerProfileId playerId, float energyValue) {
            int playerIndex = GetPlayerIndex(playerId);

            if (playerIndex < 0 || playerIndex >= players.Length) {
                return;
            }

            m_Builder.state.players[playerIndex].gameplay.energy = energyValue;
        }

        public bool HasNext() {
            return builder.state.HasNext();
        }

        /// <summary>
        /// Initializes only if the status is still None, since Build normally does it already. It
        /// then steps until the status leaves Running. If setup left InvalidState, no step runs.
        /// </summary>
        public void CompleteSimulation() {
            if (builder.state.status == SimulationStatus.None) {
                Initialize();
            }

            while (builder.state.HasNext()) {
                Next();
            }
        }

        public TennisRules GetRules() {
            return builder.rules;
        }

        /// <summary>
        /// Plays one step: a point or a whole game, depending on the configured depth. The cached
        /// tennis levels are forwarded to the game, set and match rule simulators, with -1 as the
        /// default. skipEnergy skips the energy rules at point depth. A positive ftueSimulationStep
        /// selects a scripted step. hasPlayablePlayer allows the end-of-game save. Initialize must
        /// have run first, because the current logs are used immediately.
        /// </summary>
        public StepLog Next(float cachedTennisLevelGameSimulatedPlayer0 = -1, float cachedTennisLevelGameSimulatedPlayer1 = -1, bool skipEnergy = false, int ftueSimulationStep = -1, bool hasPlayablePlayer = false) {
            // Pooled scratch list for the events each rule stage emits at once. It is merged into
            // the step's events and cleared after each stage, then released at the end.
            List<EventLog> immediateLogs = Internal.ListPool<EventLog>.Get();
            // Number of match events before this step. Game and set logs use it as the base index
            // when recording which match events belong to them.
            int initialLogCount = m_LastMatchLog.eventLogs.Count;
            int pointWinningPlayerIndex = -1;
            // Tracing is only kept in debug builds. Elsewhere flow is null, and every "if (flow)"
            // guard below skips the tracing work.
            NumberTable flow = new NumberTable();
            if (!Debug.isDebugBuild) {
                flow = null;
            }

            if (flow) {
                string score = String.Empty;
                if (m_LastGameLog == null) {
                    score = "SCORE 0 - 0 ";
                } else {
                    string t0Score, t1Score;
                    GameLogView.GetScoreFromLog(m_LastGameLog, 0, out t0Score, out t1Score);
                    score = "SCORE " + t0Score + " - " + t1Score + " ";
                }

                if (m_LastSetLog == null) {
                    score += "(0-0)";
                } else {
                    score += "(" + m_LastSetLog.teamSetScores[0] + "-" + m_LastSetLog.teamSetScores[1] + ")";
                }
            }

            // clear flags
            for (int i = 0; i < builder.state.playerTags.Count; i++) {
                builder.state.playerTags[i].Remove("Loser");
                builder.state.playerTags[i].Remove("Winner");
            }

            // Read once before anything is simulated in this step and passed to both set and match
            // rules.
            NPCWinTag winTag0 = players[0].npcWinTag;
            NPCWinTag winTag1 = players[1].npcWinTag;

            if (builder.simulationDepth == SimulationDepth.Point) {
                FTUEMatchScriptStep ftueMatchStep = null;

                // A scripted step is looked up only for positive step numbers. If it is missing,
                // an error is logged and null is passed on.
                if (ftueSimulationStep > 0 && GameConfiguration.FTUEMatchScriptObject != null) {
                    ftueMatchStep = GameConfiguration.FTUEMatchScriptObject.GetStep(ftueSimulationStep);

                    if (ftueMatchStep == null) {
                        Debug.LogError("PointSimulator> Unable to find FTUE Step " + ftueSimulationStep);
                    }
                }


                // The difficulty override is tried first. It yields a point only when the playable
                // player's opponent has a set or match point; otherwise the full point simulation
                // runs.
                PointLog simulatedPoint = SimulatePointFromDifficulty();
                if (!simulatedPoint) {
                    simulatedPoint = PointSimulator.SimulatePoint(ref m_Builder.m_State,
                        builder.pointSimulationConfiguration, builder.playerProfileConfiguration,
                        builder.matchGameplayConfiguration, m_LastPlayerRallyWeight, flow, ftueMatchStep);
                }

                m_LastPointLog = simulatedPoint;
                // The point's events are generated first, because the game rules receive them and
                // may append events of their own through immediateLogs.
                m_LastStepEventLogs = m_EventSimulator.SimulatePointEvent(m_LastPointLog, ftueMatchStep);
                pointWinningPlayerIndex = m_LastPointLog.winningPlayerIndex;

                // Each player gets exactly one of Winner or Loser, based on the point winner.
                for (int i = 0; i < builder.state.playerTags.Count; i++) {
                    string tag = i == pointWinningPlayerIndex ? "Winner" : "Loser";
                    builder.state.playerTags[i].Add(tag);
                }

                GameRulesSimulator.SimulateGameFromPointLog(ref m_Builder.m_State, builder.rules,
                    builder.matchGameplayConfiguration, builder.playerProfileConfiguration, ref m_LastGameLog,
                    m_LastStepEventLogs, immediateLogs);
                m_LastStepEventLogs.AddRange(immediateLogs);
                m_LastGameLog.AddEventIndexesRange(initialLogCount, m_LastStepEventLogs);

                immediateLogs.Clear();

            }

            // Game depth simulates a whole game in one call and tags players by the game winner
            // instead. Only one of the two depth blocks runs per call.
            if (builder.simulationDepth == SimulationDepth.Game) {
                m_LastStepEventLogs = new List<EventLog>();

                GameRulesSimulator.SimulateGame(ref m_Builder.m_State, builder.gameSimulationConfiguration,
                    builder.playerProfileConfiguration, builder.rules, ref m_LastGameLog, m_LastSetLog,
                    m_LastStepEventLogs, immediateLogs, m_BestPlayerIndex, flow,
                    cachedTennisLevelGameSimulatedPlayer0, cachedTennisLevelGameSimulatedPlayer1);

                m_LastStepEventLogs.AddRange(immediateLogs);
                m_LastGameLog.AddEventIndexesRange(initialLogCount, m_LastStepEventLogs);

                immediateLogs.Clear();
                pointWinningPlayerIndex = m_LastGameLog.winningPlayerIndex;

                for (int i = 0; i < builder.state.playerTags.Count; i++) {
                    string tag = i == pointWinningPlayerIndex ? "Winner" : "Loser";
                    builder.state.playerTags[i].Add(tag);
                }
            }

            // Set rules and then match rules run on every step at either depth. Each stage may
            // close the set or the match and adds its own events.
            SetRulesSimulator.ApplySetRules(ref m_Builder.m_State, builder.rules, m_LastGameLog, ref m_LastSetLog,
                m_LastStepEventLogs, immediateLogs, m_EventSimulator, cachedTennisLevelGameSimulatedPlayer0,
                cachedTennisLevelGameSimulatedPlayer1, winTag0, winTag1);
            m_LastStepEventLogs.AddRange(immediateLogs);
            m_LastSetLog.AddEventIndexesRange(initialLogCount, m_LastStepEventLogs);
            immediateLogs.Clear();

            MatchRulesSimulator.ApplyMatchRules(ref m_Builder.m_State, builder.rules, m_LastGameLog, m_LastSetLog,
                ref m_LastMatchLog, m_LastStepEventLogs, m_EventSimulator, cachedTennisLevelGameSimulatedPlayer0,
                cachedTennisLevelGameSimulatedPlayer1, winTag0, winTag1);
            // Every event of this step goes into the match log, whatever stage produced it.
            m_LastMatchLog.AddLogs(m_LastStepEventLogs);

            // Energy rules only run at point depth, and only when the caller did not ask to skip
            // them.
            if (!skipEnergy && builder.simulationDepth == SimulationDepth.Point) {
                EnergySimulator.ApplyEnergyRules(ref m_Builder.m_State, m_LastStepEventLogs,
                    builder.energySimulationConfiguration, builder.economicsConfigurationObject,
                    builder.energySimulationMode);
            }

            // The StepLog is built before the rollover below, so it still refers to the game and
            // set logs that may have just finished.
            StepLog log = new StepLog(m_LastPointLog, m_LastGameLog, m_LastSetLog, m_LastMatchLog,
                m_LastStepEventLogs);

            // A point-won event id is resolved only for aces and double faults that do not
            // already carry one.
            if (builder.pointWonDecision && log.pointLog) {
                if (log.pointLog.serviceResult == ServiceResult.Ace ||
                    log.pointLog.serviceResult == ServiceResult.DoubleFault) {
                    if (String.IsNullOrEmpty(m_LastPointLog.pointWonTypeId)) {
                        if (flow) {
                            flow.PushPrefix("PointWon");
                            flow.PushPrefix(pointWinningPlayerIndex.ToString());
                        }

                        // The decision gets the players, contexts, tags (Winner/Loser and
                        // Server/Receiver) and this step's logs. The "PointWon" prefix and the
                        // winner index scope the trace, and both are popped afterwards.
                        string pointWonId = builder.pointWonDecision.CalculateEventID(
                            builder.state.players, builder.state.playerContexts, builder.state.playerTags, log, flow,
                            new[] {String.Empty});

                        if (flow) {
                            flow.PopPrefix();
                            flow.PopPrefix();
                        }

                        if (!String.IsNullOrEmpty(pointWonId)) {
                            // Gives the other player for two players: a winner of 0 gives 1, and a
                            // winner of 1 gives 0.
                            int otherPlayerIndex = (m_LastPointLog.winningPlayerIndex + 1) % 2;
                            m_LastPointLog.pointWonTypeId = pointWonId;
                            PlayerStatistic.StatisticType statisticType;
                            PlayerStatistics statistics;
                            // Enum.Parse throws on an id that is not a statistic name. The catch
                            // counts such points as basic points won.
                            try {
                                statisticType = (PlayerStatistic.StatisticType) Enum.Parse(
                                    typeof(PlayerStatistic.StatisticType), m_LastPointLog.pointWonTypeId);
                                switch (statisticType) {
                                    case PlayerStatistic.StatisticType.WinnerForehand:
                                    case PlayerStatistic.StatisticType.WinnerBackhand:
                                    case PlayerStatistic.StatisticType.WinnerVolley:
                                    case PlayerStatistic.StatisticType.WinnerDropshot:
                                        // A winner credits the point winner with one winner point and
                                        // one count of the specific winner kind.
                                        log.gameLog.playerStatistics[
                                                log.pointLog.winningPlayerIndex,
                                                PlayerStatistic.StatisticType.WinnerPoint] = (statistics =
                                                log.gameLog.playerStatistics)[log.pointLog.winningPlayerIndex,
                                            PlayerStatistic.StatisticType.WinnerPoint] + 1;
                                        // The statistics table was captured inside the previous
                                        // assignment, so this increment works on the same table.
                                        log.gameLog.playerStatistics[
                                                log.pointLog.winningPlayerIndex, statisticType] =
                                            statistics[
                                                log.pointLog.winningPlayerIndex, statisticType] + 1;
                                        break;
                                    case PlayerStatistic.StatisticType.UnforcedErrorForehand:
                                    case PlayerStatistic.StatisticType.UnforcedErrorBackhand:
                                    case PlayerStatistic.StatisticType.UnforcedErrorVolley:
                                    case PlayerStatistic.StatisticType.UnforcedErrorDropshot:
                                        // An unforced error is credited to the player who lost the
                                        // point, raising both the unforced error counter and the error
                                        // kind.
                                        log.gameLog.playerStatistics[otherPlayerIndex,
                                                PlayerStatistic.StatisticType.UnforcedError] = (statistics =
                                                log.gameLog.playerStatistics)[otherPlayerIndex,
                                            PlayerStatistic.StatisticType.UnforcedError] + 1;
                                        // Same pattern as above: the second counter is raised on
                                        // the losing player's row through the captured table.
                                        log.gameLog.playerStatistics[otherPlayerIndex, statisticType] =
                                            statistics[
                                                otherPlayerIndex, statisticType] + 1;
                                        break;
                                    // Any other statistic name that parses counts only as a basic
                                    // point won for the point winner.
                                    default:
                                        log.gameLog.playerStatistics[
                                                log.pointLog.winningPlayerIndex,
                                                PlayerStatistic.StatisticType.BasicPointWon] = (statistics =
                                                log.gameLog.playerStatistics)[log.pointLog.winningPlayerIndex,
                                            PlayerStatistic.StatisticType.BasicPointWon] + 1;
                                        break;
                                }
                            } catch (Exception) {
                                log.gameLog.playerStatistics[
                                        log.pointLog.winningPlayerIndex,
                                        PlayerStatistic.StatisticType.BasicPointWon] = (statistics =
                                        log.gameLog.playerStatistics)[log.pointLog.winningPlayerIndex,
                                    PlayerStatistic.StatisticType.BasicPointWon] + 1;
                            }
                        }
                    }
                }
            }

            // Captured before the rollover, because the check below replaces the game log with a
            // new one that has no winner.
            bool isLastPointOfGame = m_LastGameLog.hasAWinner;

            if (log.pointLog) {
                // Statistics flow upwards: a point goes into its game, a finished game into its
                // set, and a finished set into the match.
                log.gameLog.AggregatePlayerStatistics(log.pointLog);
            }

            if (m_LastGameLog.hasAWinner) {
                m_LastSetLog.AggregatePlayerStatistics(m_LastGameLog);
                m_LastGameLog = GameLog.New();
            }

            if (m_LastSetLog.hasAWinner) {
                m_LastMatchLog.AggregatePlayerStatistics(m_LastSetLog);
                m_LastSetLog = SetLog.New();
            }

            // Complete makes HasNext false, which ends CompleteSimulation's loop.
            if (m_LastMatchLog.hasAWinner) {
                builder.state.status = SimulationStatus.Complete;
            }

            m_LastStepEventLogs = new List<EventLog>();
            Internal.ListPool<EventLog>.Release(immediateLogs);

            // Each callback runs in its own try block, so one failing callback is logged as a
            // warning and does not stop the others or the step.
            for (int i = 0; i < builder.stepCallbacks.Count; i++) {
                try {
                    builder.stepCallbacks[i](log);
                } catch (Exception e) {
                    Debug.LogWarning("An error occured during StepCallback: " + e);
                }
            }

            // Saves after each finished game, only in normal matches: not scripted, not grinding,
            // and with a playable player present. The playable player's energy is passed first,
            // whichever of the two indexes holds that player.
            if (ftueSimulationStep == -1 && !PersistentData.Instance.GrindingMatchStarted && hasPlayablePlayer &&
                isLastPointOfGame) {
                float playerEnergy;
                float oponentEnergy;

                if (builder.state.players[0].id.type == ProfileType.PLAYABLE) {
                    playerEnergy = builder.state.players[0].gameplay.energy;
                    oponentEnergy = builder.state.players[1].gameplay.energy;
                } else {
                    playerEnergy = builder.state.players[1].gameplay.energy;
                    oponentEnergy = builder.state.players[0].gameplay.energy;
                }

                AntiCheatMatchManager.Instance.SaveAtEachGameWonInPlayerPrefs(m_LastMatchLog, playerEnergy,
                    oponentEnergy);
            }

            return log;
        }

        private PlayerProfile GetPlayerProfile(PlayerProfileId playerId) {
            for (int i = 0; i < builder.state.players.Count; i++) {
                if (builder.state.players[i].id == playerId) {
                    return builder.state.players[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Stops at the shorter of the two lists, so a player without a context yields null.
        /// </summary>
        private PlayerContext GetPlayerContext(PlayerProfileId key) {
            for (int i = 0; i < builder.state.players.Count && i < builder.state.playerContexts.Count; i++) {
                if (builder.state.players[i].id == key) {
                    return builder.state.playerContexts[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a point without rallies, only when there is a playable player, a difficulty
        /// configuration, and a set or match point for the opponent's team. The playable player
        /// wins outright if automatic win is configured. Otherwise Random.Range(0, 100) with int
        /// arguments gives 0..99, so a probability of 30 wins on 30 of 100 values. The match-point
        /// check runs second and replaces the set-point outcome when both apply. The result is null
        /// when no override applies.
        /// </summary>
        private PointLog SimulatePointFromDifficulty() {
            PointLog pointLog = null;
            int playablePlayerIndex = GetPlayablePlayerIndex();
            int otherPlayerIndex = (playablePlayerIndex + 1) % 2;
            bool hasSetPoint = SetRulesSimulator.IsSetPointFor(builder.state, builder.rules,
                builder.state.playerTeams[otherPlayerIndex]);
            bool hasMatchPoint = MatchRulesSimulator.IsMatchPointFor(builder.state, builder.rules,
                builder.state.playerTeams[otherPlayerIndex]);

            if (playablePlayerIndex != -1 && builder.difficultyConfiguration) {
                if (hasSetPoint || hasMatchPoint) {
                    bool isAutoWin = false;
                    pointLog = new PointLog();
                    pointLog.receivingPlayerIndex = builder.state.receiverIndex;
                    pointLog.receivingTeamIndex = builder.state.playerTeams[builder.state.receiverIndex];
                    pointLog.servingPlayerIndex = builder.state.serverIndex;
                    pointLog.servingTeamIndex = builder.state.playerTeams[builder.state.serverIndex];
                    pointLog.isPunchPoint = false;

                    if (hasSetPoint) {
                        if (builder.difficultyConfiguration.setPointAutomaticWin) {
                            isAutoWin = true;
                        } else {
                            float random = UnityEngine.Random.Range(0, 100);
                            isAutoWin = random < builder.difficultyConfiguration.setPointWinProbability;
                        }
                    }

                    if (hasMatchPoint) {
                        if (builder.difficultyConfiguration.matchPointAutomaticWin) {
                            isAutoWin = true;
                        } else {
                            float random = UnityEngine.Random.Range(0, 100);
                            isAutoWin = random < builder.difficultyConfiguration.matchPointWinProbability;
                        }
                    }

                    if (isAutoWin) {
                        pointLog.winningPlayerIndex = playablePlayerIndex;
                        pointLog.winningTeamIndex = builder.state.playerTeams[playablePlayerIndex];
                    } else {
                        pointLog.winningPlayerIndex = otherPlayerIndex;
                        pointLog.winningTeamIndex = builder.state.playerTeams[otherPlayerIndex];
                    }
                }
            }

            return pointLog;
        }

        /// <summary>
        /// Compares the match scores first, then the last set's scores, then the scores of that
        /// set's last game, and returns the first side ahead as index 0 or 1. Example: match 1-1,
        /// set 3-2 gives 0. Returns -1 when all levels are level or a log is missing.
        /// </summary>
        private int GetLeadingPlayerIndex() {
            if (m_LastMatchLog == null) {
                return -1;
            }

            int playerMS = m_LastMatchLog.teamMatchScores[0];
            int opponentMS = m_LastMatchLog.teamMatchScores[1];
            if (playerMS > opponentMS) {
                return 0;
            }

            if (opponentMS > playerMS) {
                return 1;
            }

            if (m_LastMatchLog.setLogs == null || m_LastMatchLog.setLogs.Count == 0) {
                return -1;
            }

            SetLog lastSet = m_LastMatchLog.setLogs[m_LastMatchLog.setLogs.Count - 1];

            if (lastSet == null) {
                return -1;
            }

            int playerSS = lastSet.teamSetScores[0];
            int opponentSS = lastSet.teamSetScores[1];
            if (playerSS > opponentSS) {
                return 0;
            }

            if (opponentSS > playerSS) {
                return 1;
            }

            if (lastSet.gameLogs == null) {
                return -1;
            }

            GameLog lastGame = lastSet.gameLogs[lastSet.gameLogs.Count - 1];

            if (lastGame == null) {
                return -1;
            }

            int playerGS = lastGame.teamGameScores[0];
            int opponentGS = lastGame.teamGameScores[1];
            if (playerGS > opponentGS) {
                return 0;
            }

            if (opponentGS > playerGS) {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// First player whose profile type is PLAYABLE, or -1 when there is none.
        /// </summary>
        private int GetPlayablePlayerIndex() {
            for (int i = 0; i < builder.state.players.Count; i++) {
                if (builder.state.players[i].id.type == ProfileType.PLAYABLE) {
                    return i;
                }
            }

            return -1;
        }

        private int GetPlayablePlayerTeamIndex() {
            for (int team = 0; team < builder.state.playerTeams.Count; team++) {
                for (int i = 0; i < builder.state.playerTeams[team]; i++) {
                    if (builder.state.players[team].id.type == ProfileType.PLAYABLE) {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Linear search over the players list by id; -1 when the id is absent.
        /// </summary>
        public int GetPlayerIndex(PlayerProfileId playerId) {
            for (int i = 0; i < builder.state.players.Count; i++) {
                if (builder.state.players[i].id == playerId) {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Sets up the per-match parts of the simulator. When the energy mode includes Simulate,
        /// non-playable players start at the base energy and every player gets an energy modifier
        /// in their context. The logs are recreated and the State is initialized; State.Initialize
        /// does nothing unless its status is None. A missing configuration for the chosen depth
        /// marks the State invalid. Finally, the best player is chosen by strictly greater tennis
        /// level starting from 0, so ties keep the earlier index.
        /// </summary>
        private void Initialize() {
            m_EventSimulator = new EventSimulator().SetTimeSimulationConfiguration(
                builder.timeConfiguration
            );

            if ((builder.energySimulationMode & EnergySimulator.SimulationMode.Simulate) != 0) {
                for (int i = 0; i < builder.state.players.Count; i++) {
                    if (builder.state.players[i].id.type == ProfileType.NONPLAYABLE) {
                        builder.state.players[i].gameplay.energy = builder.energySimulationConfiguration.baseEnergy;
                    }

                    EnergySimulator.AddEnergyModifier(
                        builder.state.players[i],
                        builder.state.playerContexts[i],
                        builder.energySimulationConfiguration,
                        -1f);
                }
            }

            m_LastPointLog = null;
            m_LastGameLog = GameLog.New();
            m_LastSetLog = SetLog.New();
            m_LastMatchLog = MatchLog.New();
            builder.state.Initialize();

            switch (builder.simulationDepth) {
                case SimulationDepth.Point:
                    if (builder.pointSimulationConfiguration == null) {
                        builder.state.status = SimulationStatus.InvalidState;
                    }

                    break;
                case SimulationDepth.Game:
                    if (builder.gameSimulationConfiguration == null || builder.playerProfileConfiguration == null) {
                        builder.state.status = SimulationStatus.InvalidState;
                    }

                    break;
            }

            if (!builder.playerProfileConfiguration) {
                return;
            }

            float highestTennisLevel = 0.0f;

            for (int i = 0; i < builder.state.players.Count; i++) {
                float tennisLevel =
                    builder.playerProfileConfiguration.CalculateTennisLevel(builder.state.players[i], null, false, null,
                        null, false);

                if (tennisLevel > highestTennisLevel) {
                    highestTennisLevel = tennisLevel;
                    m_BestPlayerIndex = i;
                }
            }
        }

        public bool HasPlayerLowTL(PlayerProfileId playerProfileId, bool withLastCardPut) {
            PlayerContext ctx = this.playerContextsDB[playerProfileId];

            PlayerContext ctxBase = new PlayerContext();
            PlayerContext ctxEndgame = new PlayerContext();

            int playerIndex = GetPlayerIndex(playerProfileId);

            // The base context holds only the base modifiers. The endgame context holds the full
            // modifier list, minus its last entry when withLastCardPut is false.
            ctxBase.AddSkillModifierRange(ctx.GetBaseSkillModifiers());

            List<SkillsModifier> modifiers = ctx.GetSkillModifiers();

            if (!withLastCardPut) {
                modifiers.RemoveAt(modifiers.Count - 1);
            }

            ctxEndgame.AddSkillModifierRange(modifiers);

            var tlBaseAf = Players.CalculateTennisLevel(builder.state.players[playerIndex], ctxEndgame,
                null, null);
            var tlBaseBf = Players.CalculateTennisLevel(builder.state.players[playerIndex], ctxBase,
                null, null);

            // Low means the full modifier set lowers the level below base. Example: base 40 and
            // endgame 35 gives true.
            if (tlBaseBf > tlBaseAf) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirror of HasPlayerLowTL: true when the full modifier set raises the tennis level above
        /// the base-only level.
        /// </summary>
        public bool HasPlayerHighTL(PlayerProfileId playerProfileId, bool withLastCardPut) {
            PlayerContext ctx = this.playerContextsDB[playerProfileId];

            PlayerContext ctxBase = new PlayerContext();
            PlayerContext ctxEndgame = new PlayerContext();

            int playerIndex = GetPlayerIndex(playerProfileId);

            ctxBase.AddSkillModifierRange(ctx.GetBaseSkillModifiers());

            List<SkillsModifier> modifiers = ctx.GetSkillModifiers();

            if (!withLastCardPut) {
                modifiers.RemoveAt(modifiers.Count - 1);
            }

            ctxEndgame.AddSkillModifierRange(modifiers);

            var tlBaseAf = Players.CalculateTennisLevel(builder.state.players[playerIndex], ctxEndgame,
                null, null);
            var tlBaseBf = Players.CalculateTennisLevel(builder.state.players[playerIndex], ctxBase,
                null, null);

            if (tlBaseBf < tlBaseAf) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Snapshot of references, not copies. After the rollover in Next, the game and set logs it
        /// holds are no longer filled, but the match log keeps receiving later steps.
        /// </summary>
        public struct StepLog {
            private readonly PointLog m_PointLog;
            private readonly GameLog m_GameLog;
            private readonly SetLog m_SetLog;
            private readonly MatchLog m_MatchLog;
            private List<EventLog> m_EventLogs;

            public StepLog(PointLog pointLog, GameLog gameLog, SetLog setLog, MatchLog matchLog,
                List<EventLog> eventLogs) {
                m_PointLog = pointLog;
                m_GameLog = gameLog;
                m_SetLog = setLog;
                m_MatchLog = matchLog;
                m_EventLogs = eventLogs;
            }

            public PointLog pointLog {
                get { return m_PointLog; }
            }

            public GameLog gameLog {
                get { return m_GameLog; }
            }

            public SetLog setLog {
                get { return m_SetLog; }
            }

            public MatchLog matchLog {
                get { return m_MatchLog; }
            }

            public List<EventLog> eventLogs {
                get { return m_EventLogs; }
            }
        }

        /// <summary>
        /// Point runs the rally-level point simulator each step; Game simulates a whole game per
        /// step.
        /// </summary>
        public enum SimulationDepth {
            Point,
            Game
        }

        /// <summary>
        /// Mutable match state shared by reference with the point, game, set, match and energy
        /// simulators. Players, contexts, teams and tags are parallel lists indexed by player.
        /// </summary>
        public class State {
            internal SimulationStatus status;

            public List<PlayerProfile> players = new List<PlayerProfile>();
            public List<PlayerContext> playerContexts = new List<PlayerContext>();
            public List<int> playerTeams = new List<int>();
            public List<HashSet<string>> playerTags = new List<HashSet<string>>();

            public bool tieBreakEnabledLastSet = true;

            /// <summary>
            /// -1 means no server or receiver has been assigned yet; Initialize sets them to 0 and
            /// 1.
            /// </summary>
            public int serverIndex = -1;
            public int receiverIndex = -1;

            public TeamScores teamGameScores = new TeamScores();
            public TeamScores teamSetScores = new TeamScores();
            public TeamScores teamMatchScores = new TeamScores();

            public bool HasNext() {
                return status == SimulationStatus.Running;
            }

            /// <summary>
            /// Runs only from None. It requires exactly two players and a highest team number of 1,
            /// so teams are numbered 0 and 1. Otherwise the status becomes InvalidState and the
            /// match never runs. On success all scores are reset, player 0 serves, and the status
            /// becomes Running.
            /// </summary>
            public void Initialize() {
                if (status != SimulationStatus.None) {
                    return;
                }

                if (players.Count != 2) {
                    status = SimulationStatus.InvalidState;

                    return;
                }

                int numOfTeams = playerTeams.Max();

                if (numOfTeams != 1) {
                    status = SimulationStatus.InvalidState;
                    return;
                }


                teamGameScores = new TeamScores();
                teamSetScores = new TeamScores();
                teamMatchScores = new TeamScores();

                SetServerIndex(0);
                SetReceiverIndex(1);

                status = SimulationStatus.Running;
            }

            /// <summary>
            /// Goes through the setters so the Server and Receiver tags follow the new indexes.
            /// </summary>
            public void SwapServerAndReceiver() {
                int tmp = serverIndex;

                SetServerIndex(receiverIndex);
                SetReceiverIndex(tmp);
            }

            /// <summary>
            /// Moves the "Server" tag from the old index to the new one, so tag-based decisions can
            /// find the server.
            /// </summary>
            public void SetServerIndex(int newServerIndex) {
                if (serverIndex >= 0 && serverIndex <= playerTags.Count) {
                    playerTags[serverIndex].Remove("Server");
                }

                serverIndex = newServerIndex;

                if (newServerIndex >= 0 && newServerIndex <= playerTags.Count) {
                    playerTags[newServerIndex].Add("Server");
                }
            }

            /// <summary>
            /// Same tag handling as SetServerIndex, for the "Receiver" tag.
            /// </summary>
            public void SetReceiverIndex(int newReceiverIndex) {
                if (receiverIndex >= 0 && receiverIndex <= playerTags.Count) {
                    playerTags[receiverIndex].Remove("Receiver");
                }

                receiverIndex = newReceiverIndex;

                if (newReceiverIndex >= 0 && newReceiverIndex <= playerTags.Count) {
                    playerTags[newReceiverIndex].Add("Receiver");
                }
            }
        }

        /// <summary>
        /// Fluent setup: every setter returns the same builder. The order of AddPlayer calls fixes
        /// each player's index in all the State lists.
        /// </summary>
        public class Builder {
            public delegate void StepCallback(StepLog logs);

            private PointSimulationConfiguration m_PointSimulationConfiguration;
            private GameRulesSimulator.GameSimulationConfiguration m_GameSimulationConfiguration;
            private EnergySimulator.EnergySimulationConfiguration m_EnergySimulationConfiguration;
            private SkillInterpolationObject m_SkillInterpolation;
            private EconomicsConfigurationObject m_EconomicsConfigurationObject;
            private TennisRules m_Rules;
            private TimeSimulationConfiguration m_TimeConfiguration;
            /// <summary>
            /// Internal and writable so the simulator can pass it by ref to the rule simulators.
            /// </summary>
            internal State m_State = new State();
            private SimulationDepth m_SimulationDepth;
            private GameEventSimulator.EventDecisions m_PointWonDecision;
            /// <summary>
            /// By default energy is both simulated and applied to the player profiles.
            /// </summary>
            private EnergySimulator.SimulationMode m_EnergySimulationMode =
                EnergySimulator.SimulationMode.Simulate | EnergySimulator.SimulationMode.UpdatePlayer;
            private _Players.PlayerProfileConfiguration m_PlayerProfileConfiguration;
            private MatchDifficultyConfiguration m_DifficultyConfiguration;
            private readonly List<StepCallback> m_StepCallbacks = new List<StepCallback>();
            private MatchGameplayConfigurationObject m_MatchGameplayConfiguration;
            private string m_SurfaceId;

            internal PointSimulationConfiguration pointSimulationConfiguration {
                get { return m_PointSimulationConfiguration; }
            }

            internal GameRulesSimulator.GameSimulationConfiguration gameSimulationConfiguration {
                get { return m_GameSimulationConfiguration; }
            }

            internal EnergySimulator.EnergySimulationConfiguration energySimulationConfiguration {
                get { return m_EnergySimulationConfiguration; }
            }

            internal SkillInterpolationObject SkillInterpolation {
                get { return m_SkillInterpolation; }
            }

            internal EconomicsConfigurationObject economicsConfigurationObject {
                get { return m_EconomicsConfigurationObject; }
            }

            internal TennisRules rules {
                get { return m_Rules; }
            }

            internal TimeSimulationConfiguration timeConfiguration {
                get { return m_TimeConfiguration; }
            }

            internal SimulationDepth simulationDepth {
                get { return m_SimulationDepth; }
            }

            internal GameEventSimulator.EventDecisions pointWonDecision {
                get { return m_PointWonDecision; }
            }

            internal State state {
                get { return m_State; }
            }

            internal EnergySimulator.SimulationMode energySimulationMode {
                get { return m_EnergySimulationMode; }
            }

            internal _Players.PlayerProfileConfiguration playerProfileConfiguration {
                get { return m_PlayerProfileConfiguration; }
            }

            internal List<StepCallback> stepCallbacks {
                get { return m_StepCallbacks; }
            }

            internal MatchGameplayConfigurationObject matchGameplayConfiguration {
                get { return m_MatchGameplayConfiguration; }
            }

            internal MatchDifficultyConfiguration difficultyConfiguration {
                get { return m_DifficultyConfiguration; }
            }

            internal string surfaceId {
                get { return m_SurfaceId; }
            }

            /// <summary>
            /// Copies the configuration references into a builder with a new, empty State. Players,
            /// the tie-break flag, step callbacks and the surface id are not carried over.
            /// </summary>
            public Builder Clone() {
                return new Builder {
                    m_PointSimulationConfiguration = m_PointSimulationConfiguration,
                    m_EnergySimulationConfiguration = m_EnergySimulationConfiguration,
                    m_EconomicsConfigurationObject = m_EconomicsConfigurationObject,
                    m_EnergySimulationMode = m_EnergySimulationMode,
                    m_SkillInterpolation = m_SkillInterpolation,
                    m_GameSimulationConfiguration = m_GameSimulationConfiguration,
                    m_PointWonDecision = m_PointWonDecision,
                    m_Rules = m_Rules,
                    m_SimulationDepth = m_SimulationDepth,
                    m_State = new State(),
                    m_TimeConfiguration = m_TimeConfiguration,
                    m_PlayerProfileConfiguration = m_PlayerProfileConfiguration,
                    m_DifficultyConfiguration = m_DifficultyConfiguration,
                    m_MatchGameplayConfiguration = m_MatchGameplayConfiguration
                };
            }

            public Builder AddStepCallback(StepCallback callback) {
                m_StepCallbacks.Add(callback);
                return this;
            }

            public Builder SetSurfaceId(string value) {
                m_SurfaceId = value;
                return this;
            }

            public Builder SetMatchGameplayConfiguration(MatchGameplayConfigurationObject value) {
                m_MatchGameplayConfiguration = value;
                return this;
            }

            public Builder SetPointSimulationConfiguration(
                PointSimulationConfiguration value) {
                m_PointSimulationConfiguration = value;
                return this;
            }

            public Builder SetGameSimulationConfiguration(
                GameRulesSimulator.GameSimulationConfiguration value) {
                m_GameSimulationConfiguration = value;
                return this;
            }

            public Builder SetEconomicsConfigurationObject(EconomicsConfigurationObject value) {
                m_EconomicsConfigurationObject = value;
                return this;
            }

            public Builder SetEnergySimulationConfiguration(
                EnergySimulator.EnergySimulationConfiguration value) {
                m_EnergySimulationConfiguration = value;
                return this;
            }

            public Builder SetSkillInterpolation(SkillInterpolationObject value) {
                m_SkillInterpolation = value;
                return this;
            }

            public Builder SetTennisRules(TennisRules value) {
                m_Rules = value;
                return this;
            }

            public Builder SetTimeSimulationConfiguration(TimeSimulationConfiguration value) {
                m_TimeConfiguration = value;
                return this;
            }

            public Builder SetSimulationDepth(SimulationDepth value) {
                m_SimulationDepth = value;
                return this;
            }

            public Builder SetTieBreakEnabledLastSet(bool enabled) {
                state.tieBreakEnabledLastSet = enabled;
                return this;
            }

            /// <summary>
            /// Non-playable profiles are deep-cloned before their skills are regenerated from rank,
            /// so the caller's profile stays untouched. Special NPCs keep their skills. A missing
            /// interpolation object is logged before it is used. Playable profiles are stored by
            /// reference, so energy changes reach the caller's object.
            /// </summary>
            public Builder AddPlayer(PlayerProfile player, PlayerContext playerContext, int playerTeam) {
                if (player.id.type == ProfileType.NONPLAYABLE) {
                    if (m_SkillInterpolation == null) {
                        Debug.LogError("MatchSimulator> Error, no m_SkillInterpolation object present to create IA Tennis Level");
                    }

                    var typeModel = new ProtoSerializer();

                    PlayerProfile playerProfileCopy = typeModel.DeepClone(player) as PlayerProfile;

                    if (!playerProfileCopy.isASpecialNPC) {
                        playerProfileCopy.skills = m_SkillInterpolation.CreateSkillFor(playerProfileCopy.gameplay.rank,
                            true, true, playerProfileCopy.isASpecialNPC);
                    }


                    state.players.Add(playerProfileCopy);
                } else {
                    state.players.Add(player);
                }

                state.playerContexts.Add(playerContext);
                state.playerTeams.Add(playerTeam);
                state.playerTags.Add(new HashSet<string>());

                return this;
            }

            public Builder SetPlayerProfileConfiguration(_Players.PlayerProfileConfiguration value) {
                m_PlayerProfileConfiguration = value;
                return this;
            }

            public Builder SetPointWonDecision(GameEventSimulator.EventDecisions value) {
                m_PointWonDecision = value;
                return this;
            }

            public Builder SetEnergySimulationMode(EnergySimulator.SimulationMode value) {
                m_EnergySimulationMode = value;
                return this;
            }

            public Builder SetDifficultyConfiguration(MatchDifficultyConfiguration value) {
                m_DifficultyConfiguration = value;
                return this;
            }

            /// <summary>
            /// Initializes at once, so the simulator is ready for Next, or already marked invalid,
            /// when it is returned.
            /// </summary>
            public MatchSimulator Build() {
                MatchSimulator simulator = new MatchSimulator(this);

                simulator.Initialize();

                return simulator;
            }
        }

        /// <summary>
        /// Private, so instances are only created through Builder.Build.
        /// </summary>
        private MatchSimulator(Builder builder) {
            m_Builder = builder;
        }
    }

}
