/*
 * Turns one simulated match step into mental skill triggers without a scene component. A fixed
 * series of rule tests reads the step's game, set and point logs and records each fired rule with
 * a player index; the rules are then mapped to skill types through a static table. Rule lists come
 * from a shared pool and go back after use. Instances are made only through Builder, which
 * collects skill-triggered handlers and stays attached to the simulator it built.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LorriTra.Tennis;
using LorriTra.DataModel;

namespace LorriTra._MatchMentalSkills
{
    public class MatchMentalSkillSimulator
    {
        /// <summary>
        /// Rule groups and the skill each triggers; array keys compare by reference, so the table
        /// is walked, not looked up. Unforced error and double fault rules are in no group and give
        /// no skill.
        /// </summary>
        private static readonly Dictionary<TriggerRule[], SkillType> RulesToSkills = new Dictionary<TriggerRule[], SkillType>()
        {
            {(new[] { TriggerRule.PlayerConcedeBreak, TriggerRule.PlayerLoseSet }), SkillType.FightingSpirit},
            {(new[] { TriggerRule.PlayerMadeAce, TriggerRule.PlayerMadeWinnerPoint }), SkillType.Momentum},
            {new[] { TriggerRule.PlayerReceivedNegativeConcentration }, SkillType.Focus},
            {new[] { TriggerRule.PlayerReceivedNegativePressure }, SkillType.PressureControl},
        };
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
        /// One fired rule with the player index it applies to; set only by the constructor.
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
        /// A player index paired with the skill type triggered for that player.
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

        /// <summary>
        /// Handler signature: the triggered skill type and the index of the player it came from.
        /// </summary>
        public delegate void SkillTypeTriggeredHandler(SkillType skillType, int sourcePlayerIndex);
        
        /// <summary>
        /// Collects handlers in the order added; Build hands this builder to the new simulator,
        /// which keeps a reference to it rather than a copy of the list.
        /// </summary>
        public class Builder
        {
            List<SkillTypeTriggeredHandler> m_SkillTypeTriggeredHandler = new List<SkillTypeTriggeredHandler>();
            internal List<SkillTypeTriggeredHandler> skillTypeTriggeredHandler
            {
                get { return m_SkillTypeTriggeredHandler; }
            }
            /// <summary>
            /// Returns the same builder so calls can be chained; the same handler can be added more
            /// than once.
            /// </summary>
            public Builder AddSkillTypeTriggeredHandler(SkillTypeTriggeredHandler value)
            {
                m_SkillTypeTriggeredHandler.Add(value);
                return this;
            }
            public MatchMentalSkillSimulator Build()
            {
                return new MatchMentalSkillSimulator(this);
            }
        }
        /// <summary>
        /// Private, so Build is the only way to create an instance.
        /// </summary>
        MatchMentalSkillSimulator(Builder builder)
        {
            this.builder = builder;
        }

        /// <summary>
        /// Clears the caller's list, then fills it with this step's skills via a pooled rule list
        /// that is released before returning.
        /// </summary>
        public static void EvaluateTriggeredSkills(MatchSimulator.StepLog stepLog, List<TriggeredSkills> triggeredSkills)
        {
            triggeredSkills.Clear();
            var triggeredRules = Internal.ListPool<TriggeredRule>.Get();
            EvaluateRules(stepLog, triggeredRules);
            EvaluateSkills(triggeredRules, triggeredSkills);
            Internal.ListPool<TriggeredRule>.Release(triggeredRules);
        }
        

        Builder builder { get; set; }

        /// <summary>
        /// Each fired rule adds one skill, for the first group holding it; repeats are kept, so two
        /// rules of one group for the same player give that skill twice.
        /// </summary>
        static void EvaluateSkills
        (List<TriggeredRule> triggeredRules, List<TriggeredSkills> triggeredSkills) {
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
                            Debug.LogFormat("Mental Skill Rule found: {0}, player: {1}", ruleToSkill.Key[ruleIndex], rule.playerIndex);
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
        /// Clears the list, then runs every test in this fixed order; several rules can fire for
        /// one step.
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
        /// Charges the game loser when the step ended a game on a point flagged BreakPoint: game
        /// winner 1 gives player 0.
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
        /// Charges the set loser whenever the step ended a set.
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
        /// Credits the point winner when the type id starts with "Winner"; a null id throws.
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
        /// Charged to the point's loser.
        /// </summary>
        static void Evaluate_PlayerMadeUnforcedError(MatchSimulator.StepLog stepLog, List<TriggeredRule> triggeredRules)
        {
            if (stepLog.pointLog.pointWonTypeId.StartsWith("UnforcedError"))
            {
                TriggeredRule rule = new TriggeredRule(CalculateOtherPlayer(stepLog.pointLog.winningPlayerIndex), TriggerRule.PlayerMadeUnforcedError);
                triggeredRules.Add(rule);
            }
        }
        static void Evaluate_PlayerMadeDoubleFault(MatchSimulator.StepLog stepLog, List<TriggeredRule> triggeredRules)
        {
            if (stepLog.pointLog.serviceResult == ServiceResult.DoubleFault)
            {
                TriggeredRule rule = new TriggeredRule(CalculateOtherPlayer(stepLog.pointLog.winningPlayerIndex), TriggerRule.PlayerMadeDoubleFault);
                triggeredRules.Add(rule);
            }
        }
        
        /// <summary>
        /// Swaps indices 0 and 1 by adding one and taking the result modulo 2.
        /// </summary>
        static int CalculateOtherPlayer(int playerIndex)
        {
            return (playerIndex + 1) % 2;
        }
        
    }
}
