/*
 * Turns each simulated match step into mental skill triggers and relays skill completion from
 * views. While enabled, the component listens to the simulation runner's step event. Each step
 * passes through a fixed series of rule tests, each recording the player index it applies to, and
 * the fired rules are mapped to skill types through a static table. Rule and skill lists are
 * borrowed from a shared pool and returned after use, and a per-player dictionary holds cooldown
 * start dates measured against the runner's simulated step date.
 */
using UnityEngine.Events;
using UnityEngine;
using System.Collections.Generic;
using System;
using LorriTra.DataModel;
using LorriTra.Tennis;

namespace LorriTra
{
    public class MatchGameplayMentalSkillsController : MonoBehaviour
    {
        /// <summary>
        /// Pairs a player index with the skill type triggered for that player; only the constructor
        /// sets the fields, so a value never changes after creation.
        /// </summary>
        public struct TriggeredSkills
        {
            int m_PlayerIndex;
            SkillType m_SkillType;
            public TriggeredSkills(int playerIndex, SkillType skillType)
            {
                m_PlayerIndex = playerIndex;
                m_SkillType = skillType;
            }
            public int playerIndex
            {
                get { return m_PlayerIndex; }
            }
            public SkillType skillType
            {
                get { return m_SkillType; }
            }
        }
        public enum TriggerRule
        {
            PlayerConcedeBreak,
            PlayerLoseSet,
            PlayerMadeWinnerPoint,
            PlayerMadeAce,
            PlayerMadeUnforcedError,
            PlayerMadeDoubleFault,
            PlayerReceivedNegativePressure,
            PlayerReceivedNegativeConcentration
        };
        /// <summary>
        /// Groups of rules and the skill each group triggers. Array keys compare by reference, so
        /// the table is only walked in EvaluateSkills and never looked up by key. Each rule sits in
        /// at most one group, and the unforced error and double fault rules sit in none, so they
        /// yield no skill.
        /// </summary>
        private static readonly Dictionary<TriggerRule[], SkillType> RulesToSkills = new Dictionary<TriggerRule[], SkillType>()
            {
                {(new[] { TriggerRule.PlayerConcedeBreak, TriggerRule.PlayerLoseSet }), SkillType.FightingSpirit},
                {(new[] { TriggerRule.PlayerMadeAce, TriggerRule.PlayerMadeWinnerPoint }), SkillType.Momentum},
                {new[] { TriggerRule.PlayerReceivedNegativeConcentration }, SkillType.Focus},
                {new[] { TriggerRule.PlayerReceivedNegativePressure }, SkillType.PressureControl},
            };

        /// <summary>
        /// Which rule fired for which player index; the hand-off between EvaluateRules and
        /// EvaluateSkills.
        /// </summary>
        public struct TriggeredRule
        {
            int m_PlayerIndex;
            TriggerRule m_Rule;
            public TriggeredRule(int playerIndex, TriggerRule rule)
            {
                m_PlayerIndex = playerIndex;
                m_Rule = rule;
            }

            public int playerIndex
            {
                get { return m_PlayerIndex; }
            }

            public TriggerRule rule
            {
                get { return m_Rule; }
            }
        }

        /// <summary>
        /// A non-generic subclass of the UnityEvent so the inspector can show and save its
        /// listeners.
        /// </summary>
        [Serializable] public class SkillTriggeredEvent: UnityEvent<TriggeredSkills> {}

        /// <summary>
        /// Replaces the content of the caller's triggeredSkills with the skills for one step, using
        /// a pooled rule list that is returned to the pool afterwards.
        /// </summary>
        public static void EvaluateTriggeredSkills(MatchSimulator.StepLog stepLog, List<TriggeredSkills> triggeredSkills)
        {
            triggeredSkills.Clear();
            var triggeredRules = Internal.ListPool<TriggeredRule>.Get();
            EvaluateRules(stepLog, triggeredRules);
            EvaluateSkills(triggeredRules, triggeredSkills);
            Internal.ListPool<TriggeredRule>.Release(triggeredRules);
        }

        /// <summary>
        /// For each fired rule, walks the table to the first group holding that rule and appends
        /// one skill for the same player. Duplicates are kept: a set-ending break point won with a
        /// winner fires ConcedeBreak and LoseSet for the loser, so that player gets FightingSpirit
        /// twice, plus Momentum for the winner.
        /// </summary>
        static void EvaluateSkills
        (List<TriggeredRule> triggeredRules, List<TriggeredSkills> triggeredSkills)
        {
            for (int i = 0; i < triggeredRules.Count; i++)
            {
                TriggeredRule rule = triggeredRules[i];
                bool found = false;
                foreach (KeyValuePair<TriggerRule[], SkillType> ruleToSkill in RulesToSkills)
                {
                    for (int ruleIndex = 0; ruleIndex < ruleToSkill.Key.Length; ruleIndex++)
                    {
                        if (ruleToSkill.Key[ruleIndex] == rule.rule)
                        {
                            found = true;
                            LogManager.DebugLog(string.Format("Mental Skill Rule found: {0}, player: {1}", ruleToSkill.Key[ruleIndex], rule.playerIndex), "Simulation", false);
                            triggeredSkills.Add(new TriggeredSkills(rule.playerIndex,ruleToSkill.Value));
                            break;
                        }
                    }
                    if (found)
                    {
                        break; //do not check other skills if one rule was met.
                    }
                }
            }
        }
        /// <summary>
        /// Clears the list, then runs every rule test in this fixed order, so several rules can
        /// fire for one step and they appear in this order.
        /// </summary>
        static void EvaluateRules(MatchSimulator.StepLog stepLog, List<TriggeredRule> triggeredRules)
        {
            triggeredRules.Clear();
            Evaluate_PlayerConcedeBreak(stepLog, triggeredRules);
            Evaluate_PlayerLoseSet(stepLog, triggeredRules);
            Evaluate_PlayerMadeWinnerPoint(stepLog, triggeredRules);
            Evaluate_PlayerMadeAce(stepLog, triggeredRules);
            Evaluate_PlayerMadeUnforcedError(stepLog, triggeredRules);
            Evaluate_PlayerMadeDoubleFault(stepLog, triggeredRules);
        }
        /// <summary>
        /// Fires when the step ended a game and the point has the BreakPoint flag, tested by
        /// bitwise AND so other flags on the point don't matter; the game loser gets the rule, e.g.
        /// game winner 0 gives player 1.
        /// </summary>
        static void Evaluate_PlayerConcedeBreak(MatchSimulator.StepLog stepLog, List<TriggeredRule> triggeredRules)
        {
            //can be caused either by a missed serve or missed return
            if (stepLog.gameLog.hasAWinner && ((stepLog.pointLog.pointType & PointLog.PointType.BreakPoint) == PointLog.PointType.BreakPoint))
            {
                TriggeredRule rule = new TriggeredRule(CalculateOtherPlayer(stepLog.gameLog.winningPlayerIndex), TriggerRule.PlayerConcedeBreak);
                triggeredRules.Add(rule);
            }
        }
        /// <summary>
        /// Fires once the step ended a set and charges the set loser.
        /// </summary>
        static void Evaluate_PlayerLoseSet(MatchSimulator.StepLog stepLog, List<TriggeredRule> triggeredRules)
        {
            if (stepLog.setLog.hasAWinner)
            {
                TriggeredRule rule = new TriggeredRule(CalculateOtherPlayer(stepLog.setLog.winningPlayerIndex), TriggerRule.PlayerLoseSet);
                triggeredRules.Add(rule);
            }
        }
        /// <summary>
        /// Credits the point winner when the point's type id begins with "Winner"; a null id makes
        /// StartsWith throw.
        /// </summary>
        static void Evaluate_PlayerMadeWinnerPoint(MatchSimulator.StepLog stepLog, List<TriggeredRule> triggeredRules)
        {
            if (stepLog.pointLog.pointWonTypeId.StartsWith("Winner"))
            {
                TriggeredRule rule = new TriggeredRule(stepLog.pointLog.winningPlayerIndex, TriggerRule.PlayerMadeWinnerPoint);
                triggeredRules.Add(rule);
            }
        }
        static void Evaluate_PlayerMadeAce(MatchSimulator.StepLog stepLog, List<TriggeredRule> triggeredRules)
        {
            if (stepLog.pointLog.serviceResult == ServiceResult.Ace)
            {
                TriggeredRule rule = new TriggeredRule(stepLog.pointLog.winningPlayerIndex, TriggerRule.PlayerMadeAce);
                triggeredRules.Add(rule);
            }
        }
        /// <summary>
        /// Charged to the player who lost the point, not to its winner.
        /// </summary>
        static void Evaluate_PlayerMadeUnforcedError(MatchSimulator.StepLog stepLog, List<TriggeredRule> triggeredRules)
        {
            if (stepLog.pointLog.pointWonTypeId.StartsWith("UnforcedError"))
            {
                TriggeredRule rule = new TriggeredRule(CalculateOtherPlayer(stepLog.pointLog.winningPlayerIndex), TriggerRule.PlayerMadeUnforcedError);
                triggeredRules.Add(rule);
            }
        }
        /// <summary>
        /// Charged to the point's loser.
        /// </summary>
        static void Evaluate_PlayerMadeDoubleFault(MatchSimulator.StepLog stepLog, List<TriggeredRule> triggeredRules)
        {
            if (stepLog.pointLog.serviceResult == ServiceResult.DoubleFault)
            {
                TriggeredRule rule = new TriggeredRule(CalculateOtherPlayer(stepLog.pointLog.winningPlayerIndex), TriggerRule.PlayerMadeDoubleFault);
                triggeredRules.Add(rule);
            }
        }
        
        /// <summary>
        /// Swaps the two player indices, 0 to 1 and 1 to 0; any index is reduced modulo 2.
        /// </summary>
        static int CalculateOtherPlayer(int playerIndex)
        {
            return (playerIndex + 1) % 2;
        }

        /// <summary>
        /// Assigned in the inspector or, when empty, found in the scene on first use by the
        /// properties below.
        /// </summary>
        [SerializeField] SimulationRunner m_SimulationRunner;
        [SerializeField] MatchGameplayFXs m_MatchGameplayFXs;
        [SerializeField] SkillTriggeredEvent m_OnSkillTriggered = new SkillTriggeredEvent();
        /// <summary>
        /// Raised by OnMentalSkillComplete with the skill stored on the finished view.
        /// </summary>
        [SerializeField] SkillTriggeredEvent m_OnSkillCompleted = new SkillTriggeredEvent();
        /// <summary>
        /// Per player, the simulated step date at which a cooldown began; written by
        /// SetCooldownForSkill, read by IsSkillAfterCooldown.
        /// </summary>
        Dictionary<PlayerProfileId,int> m_MentalSkillStartSimulatedDates = new Dictionary<PlayerProfileId, int>();

        public SkillTriggeredEvent onSkillTriggered
        {
            get { return m_OnSkillTriggered; }
        }
        public SkillTriggeredEvent onSkillCompleted
        {
            get { return m_OnSkillCompleted; }
        }
        
        /// <summary>
        /// Searches the scene when the field is empty or destroyed; if nothing is found, every
        /// access searches again.
        /// </summary>
        SimulationRunner simulationRunner
        {
            get
            {
                if (!m_SimulationRunner){m_SimulationRunner = FindObjectOfType<SimulationRunner>();}
                return m_SimulationRunner;
            }
        }
        MatchGameplayFXs matchGameplayFXs
        {
            get
            {
                if (!m_MatchGameplayFXs) { m_MatchGameplayFXs = FindObjectOfType<MatchGameplayFXs>(); }
                return m_MatchGameplayFXs;
            }
        }

        /// <summary>
        /// Called from a view's OnComplete; forwards its triggered skill to onSkillCompleted
        /// listeners and ignores a null or destroyed view.
        /// </summary>
        internal void OnMentalSkillComplete(MatchMentalSkillLevelView matchMentalSkillLevelView)
        {
            if (matchMentalSkillLevelView)
            {
                onSkillCompleted.Invoke(matchMentalSkillLevelView.triggeredSkill);
            }
        }

        /// <summary>
        /// Subscribes only when a runner exists; OnDisable removes the same listener so a disabled
        /// controller gets no more steps.
        /// </summary>
        void OnEnable()
        {
            if (!simulationRunner) {return;}
            simulationRunner.onStepSimulated.AddListener(OnStepSimulated);
        }
        void OnDisable()
        {
            if (!simulationRunner) { return; }
            simulationRunner.onStepSimulated.RemoveListener(OnStepSimulated);
        }
        /// <summary>
        /// Skips the step with a warning when either dependency is missing; otherwise evaluates it
        /// into a pooled skill list and returns that list to the pool.
        /// </summary>
        void OnStepSimulated(MatchSimulator.StepLog stepLog)
        {
            if (!simulationRunner || !matchGameplayFXs)
            {
                Debug.LogWarning("Missing SimulationRunner or MatchGameplayFXs");
                return;
            }
            var triggeredSkills = Internal.ListPool<MatchGameplayMentalSkillsController.TriggeredSkills>.Get();
            EvaluateTriggeredSkills(stepLog, triggeredSkills);
            Internal.ListPool<TriggeredSkills>.Release(triggeredSkills);
        }
        /// <summary>
        /// Starts the player's cooldown at the current simulated step date, replacing any earlier
        /// start.
        /// </summary>
        void SetCooldownForSkill(PlayerProfileId playerId)
        {
            m_MentalSkillStartSimulatedDates[playerId] = simulationRunner.simulatedStepDate;
        }
        /// <summary>
        /// True only while a recorded start plus cooldown is still beyond the current date: start
        /// 10, cooldown 5 gives true at date 14, false from 15; no recorded start gives false.
        /// </summary>
        bool IsSkillAfterCooldown(PlayerProfileId playerId, int cooldown)
        {
            return m_MentalSkillStartSimulatedDates.ContainsKey(playerId) && (m_MentalSkillStartSimulatedDates[playerId] + cooldown > simulationRunner.simulatedStepDate);
        }
    }
}
