/*
 * Shows a timed popup of one match statistic while a simulated match runs. Each OnStepSimulated
 * call rolls a percent chance built from configuration. When it hits and no popup is active,
 * GetStatToDisplay picks a stat by weighted random draw, DisplayStats fills the text fields and
 * fires animator triggers, and a stopwatch starts. Update dismisses the popup after the stat's
 * display time, waits out its cooldown before another may start, and meanwhile redraws the
 * count-based stats every quarter second. Fastest serve and longest rally come from formulas
 * rather than the match log, and each is held against its previous value.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;
using LorriTra.Tennis;
using LorriTra.DataModel;
using MathfClass = UnityEngine.Mathf;
using System.Collections.Generic;
using System.Diagnostics;

namespace LorriTra
{
    public class MatchStatEventManager : MonoBehaviour
    {
        /// <summary>
        /// Supplies the hand size for the show chance and the used tactic cards for the
        /// longest-rally draw.
        /// </summary>
        [SerializeField]
        MatchTacticCardsHandsGUI m_PlayerHand;
        [SerializeField]
        private SimulationRunner m_SimulationRunner;

        /// <summary>
        /// Animator trigger names fired by ResetAnimator and DisplayStats; the inspector value
        /// replaces these defaults.
        /// </summary>
        [SerializeField]
        private string m_ShowTrigger = "Show";
        [SerializeField]
        private string m_DismissTrigger = "Dismiss";
        [SerializeField]
        private string m_FastestServeTrigger = "FastestServe";
        [SerializeField]
        private string m_LongestRallyTrigger = "LongestRally";
        [SerializeField]
        private string m_BreakPointTrigger = "BreakPoint";
        [SerializeField]
        private string m_PrecentFirstServeTrigger = "PercentFirstServe";
        [SerializeField]
        private string m_AcesTrigger = "Aces";
        [SerializeField]
        private string m_DoubleFaultsTrigger = "DoubleFaults";
        [SerializeField]
        private Animator m_Animator;

        [SerializeField]
        private Text m_FastestServeValuePlayer;
        [SerializeField]
        private Text m_FastestServeValueOpponent;

        [SerializeField]
        private I18NTextArgStringView m_FastestServeSpeedMeasurement;

        [SerializeField]
        private Text m_LongestRallyValue;

        /// <summary>
        /// Each transform must carry a ValueViewBase&lt;PlayerProfile&gt; component. DisplayStats
        /// pushes the managed player's profile into these and the first non-playable profile into
        /// m_OpponentViews.
        /// </summary>
        [SerializeField]
        [RestrictWithComponent(typeof(ValueViewBase<PlayerProfile>))]
        private Transform[] m_PlayerViews;
        [SerializeField]
        [RestrictWithComponent(typeof(ValueViewBase<PlayerProfile>))]
        private Transform[] m_OpponentViews;

        [SerializeField]
        private Text m_BreakPointValuePlayer;
        [SerializeField]
        private Text m_BreakPointValueOpponent;

        [SerializeField]
        private Text m_AcesValuePlayer;
        [SerializeField]
        private Text m_AcesValueOpponent;

        [SerializeField]
        private Text m_DoubleFaultsValuePlayer;
        [SerializeField]
        private Text m_DoubleFaultsValueOpponent;

        [SerializeField]
        private Text m_PercentFirstServeValuePlayer;
        [SerializeField]
        private Text m_PercentFirstServeValueOpponent;

        /// <summary>
        /// Times how long the current popup has been up; Update dismisses it when this reaches
        /// m_TimeToDisplay.
        /// </summary>
        Stopwatch m_Watch = new Stopwatch();
        /// <summary>
        /// Started when a popup is dismissed by timeout; isDisplaying clears once it passes
        /// m_CooldownTime.
        /// </summary>
        Stopwatch m_CooldDownWatch = new Stopwatch();

        /// <summary>
        /// Blocks new popups from the start of a display until its cooldown ends.
        /// </summary>
        bool isDisplaying;
        /// <summary>
        /// Baselines for the fastest-serve draw; Start sets both to 100 and each
        /// ComputeFastestServe call overwrites the side it computed.
        /// </summary>
        float m_PreviousFastestServePlayer;
        float m_PreviousFastestServeOpponent;
        /// <summary>
        /// Largest longest-rally value stored so far; starts at 0.
        /// </summary>
        int m_PreviousLongestRally;
        /// <summary>
        /// The previous pick, left out of the next draw so the same stat is never chosen twice in a
        /// row.
        /// </summary>
        MatchStatDefinition m_PreviousDefinition;

        /// <summary>
        /// Latest step, read by Update for the winner check and by RefreshStatEvent.
        /// </summary>
        MatchSimulator.StepLog m_StepLog;
        /// <summary>
        /// Both are overwritten from the chosen definition whenever a popup starts; these values
        /// only hold until then.
        /// </summary>
        float m_CooldownTime = 3f;
        float m_TimeToDisplay = 5f;

        /// <summary>
        /// Member names match the string ids used by the tracker and the switches below; the code
        /// compares those strings, not this enum.
        /// </summary>
        private enum MatchStatId
        {
            ID_STAT_FASTEST_SERVE,
            ID_STAT_LONGEST_RALLY,
            ID_STAT_BREAK_POINT,
            ID_STAT_ACES,
            ID_STAT_DOUBLE_FAULTS,
            ID_STAT_PERCENT_FIRST_SERVE,
        }

        /// <summary>
        /// Counts how often each stat id was shown. Every definition id must be a key here, since
        /// the increment in OnStepSimulated uses the indexer, which throws on an unknown key.
        /// </summary>
        private Dictionary<string, int> m_DisplayedStatsTracker = new Dictionary<string, int>() {
            { "ID_STAT_FASTEST_SERVE" , 0 },
            { "ID_STAT_LONGEST_RALLY" , 0 },
            { "ID_STAT_BREAK_POINT" , 0 },
            { "ID_STAT_ACES" , 0 },
            { "ID_STAT_DOUBLE_FAULTS" , 0 },
            { "ID_STAT_PERCENT_FIRST_SERVE" , 0 }
        };

        /// <summary>
        /// Lets OnStepSimulated seed the fastest-serve values only on its first call.
        /// </summary>
        bool m_InitDefaultSpeedServe = false;
        /// <summary>
        /// Number of popups started; Reset does not clear it, and while it is 0 the show chance
        /// gets the noStats bonus.
        /// </summary>
        int numberOfMatchStatsdisplayed;

        /// <summary>
        /// While a popup is up, Update adds frame time to the timer and redraws the stat each time
        /// it passes 0.25 seconds.
        /// </summary>
        bool m_RefreshStatEvent = false;
        float m_TimerRefreshStatEvent = 0f;
        float m_CooldownRefreshStatEvent = 0.25f;

        string m_statEventInProgress = string.Empty;

        /// <summary>
        /// Runs ComputeFastestServe once per side and stores the results. That call also replaces
        /// both baselines with the drawn values, so a later fastest-serve popup draws against them
        /// rather than the starting 100.
        /// </summary>
        public void SetDefaultFastestServe()
        {
            PersistentData.Instance.FastestServePlayer = ComputeFastestServe(ProfileType.PLAYABLE);
            PersistentData.Instance.FastestServeOpponent = ComputeFastestServe(ProfileType.NONPLAYABLE);
        }

        public void OnStepSimulated(MatchSimulator.StepLog stepLog)
        {
            if(!m_InitDefaultSpeedServe)
            {
                m_InitDefaultSpeedServe = true;
                SetDefaultFastestServe();
            }

            m_StepLog = stepLog;

            // The roll happens on every step, even while a popup is up; its result is used only
            // when none is.
            bool showEvent = ShowEvent(stepLog);

            if (showEvent && !isDisplaying)
            {
                // Incremented before the pick, so the noStats bonus stops applying from the next
                // step on.
                numberOfMatchStatsdisplayed++;
                MatchStatDefinition statToDisplay = GetStatToDisplay();
                string stringStatToDisplay = statToDisplay.id;
                // For example, timeToBeDisplayed 5 and cooldown 3 keep the popup up about 5
                // seconds, then block the next one for 3 more.
                m_TimeToDisplay = statToDisplay.timeToBeDisplayed;
                m_CooldownTime = statToDisplay.cooldown;
                DisplayStats(stringStatToDisplay, stepLog);
                m_DisplayedStatsTracker[stringStatToDisplay]++;
                isDisplaying = true;
                // Reset zeroes the elapsed time, so time from the previous popup does not count
                // toward this one.
                m_Watch.Reset();
                m_Watch.Start();
            }
        }



        /// <summary>
        /// Clears the pending triggers listed below, so one left unconsumed by an earlier popup
        /// does not fire alongside the new show trigger.
        /// </summary>
        private void ResetAnimator()
        {
            if (m_Animator)
            {
                m_Animator.ResetTrigger(m_ShowTrigger);
                m_Animator.ResetTrigger(m_DismissTrigger);
                m_Animator.ResetTrigger(m_FastestServeTrigger);
                m_Animator.ResetTrigger(m_LongestRallyTrigger);
                m_Animator.ResetTrigger(m_BreakPointTrigger);
                m_Animator.ResetTrigger(m_AcesTrigger);
                m_Animator.ResetTrigger(m_DoubleFaultsTrigger);
            }

        }

        /// <summary>
        /// Draws new serve speeds for both sides and shows them rounded to whole numbers and
        /// converted by PlayerHelpers. It then stores the one-decimal values in PersistentData,
        /// keeping them in step with the latest draw.
        /// </summary>
        void SetStatFastestServe()
        {
            float statFastestServePlayer = ComputeFastestServe(ProfileType.PLAYABLE);
            float statFastestServeOpponent = ComputeFastestServe(ProfileType.NONPLAYABLE);
            m_FastestServeValuePlayer.text = PlayerHelpers.ConvertSpeedInMphByUserLanguage(MathfClass.RoundToInt(statFastestServePlayer)).ToString();
            m_FastestServeValueOpponent.text = PlayerHelpers.ConvertSpeedInMphByUserLanguage(MathfClass.RoundToInt(statFastestServeOpponent)).ToString();

            // ServeSpeed receives the player's rounded serve speed as its progress value.
            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.ServeSpeed, MathfClass.RoundToInt(statFastestServePlayer));

            PersistentData.Instance.FastestServePlayer = statFastestServePlayer;
            PersistentData.Instance.FastestServeOpponent = statFastestServeOpponent;

            m_FastestServeSpeedMeasurement.value = PlayerHelpers.GetMeasurementOfSpeedDuringMatch();
        }

        /// <summary>
        /// Each call draws a new rally length, so showing this stat can raise the longest-rally
        /// baseline.
        /// </summary>
        void SetStatLongestRally(MatchSimulator.StepLog stepLog)
        {
            var longestRally = ComputeLongestRally(stepLog);
            m_LongestRallyValue.text = longestRally.ToString();
        }

        /// <summary>
        /// Shows won/played per side, e.g. "2/5" for 2 break points won of 5 played. Each
        /// ComputeStat call re-sums the whole match log, so this sums it four times.
        /// </summary>
        void SetStatBreakPoint(MatchSimulator.StepLog stepLog)
        {
            var breakPointsWonByPlayer = ComputeStat(PlayerStatistic.StatisticType.BreakPointWon, stepLog, ProfileType.PLAYABLE);
            var breakPointsWonByOpponent = ComputeStat(PlayerStatistic.StatisticType.BreakPointWon, stepLog, ProfileType.NONPLAYABLE);
            var breakPointsPlayedByPlayer = ComputeStat(PlayerStatistic.StatisticType.BreakPointPlayed, stepLog, ProfileType.PLAYABLE);
            var breakPointsPlayedByOpponent = ComputeStat(PlayerStatistic.StatisticType.BreakPointPlayed, stepLog, ProfileType.NONPLAYABLE);

            m_BreakPointValuePlayer.text = breakPointsWonByPlayer.ToString() + "/" + breakPointsPlayedByPlayer.ToString();
            m_BreakPointValueOpponent.text = breakPointsWonByOpponent.ToString() + "/" + breakPointsPlayedByOpponent.ToString();
        }

        void SetStatAces(MatchSimulator.StepLog stepLog)
        {
            var acesByPlayer = ComputeStat(PlayerStatistic.StatisticType.Ace, stepLog, ProfileType.PLAYABLE);
            var acesByOpponent = ComputeStat(PlayerStatistic.StatisticType.Ace, stepLog, ProfileType.NONPLAYABLE);

            m_AcesValuePlayer.text = acesByPlayer.ToString();
            m_AcesValueOpponent.text = acesByOpponent.ToString();
        }

        void SetStatDoubleFaults(MatchSimulator.StepLog stepLog)
        {
            var doubleFaultsByPlayer = ComputeStat(PlayerStatistic.StatisticType.DoubleFault, stepLog, ProfileType.PLAYABLE);
            var doubleFaultsByOpponent = ComputeStat(PlayerStatistic.StatisticType.DoubleFault, stepLog, ProfileType.NONPLAYABLE);

            m_DoubleFaultsValuePlayer.text = doubleFaultsByPlayer.ToString();
            m_DoubleFaultsValueOpponent.text = doubleFaultsByOpponent.ToString();
        }

        /// <summary>
        /// Shows first serves won as a percent of first serves counted, to one decimal. For 7 won
        /// of 9, 7/9*100 = 77.777…, rounded to 77.8 and shown as "77.8 %", with the decimal
        /// separator following the current culture.
        /// </summary>
        void SetStatPercentFirstServe(MatchSimulator.StepLog stepLog)
        {
            var firstServeWonByPlayer = ComputeStat(PlayerStatistic.StatisticType.FirstServeWon, stepLog, ProfileType.PLAYABLE);
            var firstServeWonByOpponent = ComputeStat(PlayerStatistic.StatisticType.FirstServeWon, stepLog, ProfileType.NONPLAYABLE);
            var firstServeIPlayedByPlayer= ComputeStat(PlayerStatistic.StatisticType.FirstServe, stepLog, ProfileType.PLAYABLE);
            var firstServeIPlayedByOpponent= ComputeStat(PlayerStatistic.StatisticType.FirstServe, stepLog, ProfileType.NONPLAYABLE);


            // The float cast keeps the division from truncating; as integers, 7/9 would be 0.
            m_PercentFirstServeValuePlayer.text = (System.Math.Round((firstServeWonByPlayer / (float)firstServeIPlayedByPlayer) * 100, 1)).ToString() + " %";
            m_PercentFirstServeValueOpponent.text = (System.Math.Round((firstServeWonByOpponent / (float)firstServeIPlayedByOpponent) * 100, 1)).ToString() + " %";
        }


        /// <summary>
        /// Redraws only the four stats read from the match log. Fastest serve and longest rally
        /// fall to default, so their first drawn values stay on screen instead of being redrawn
        /// every quarter second.
        /// </summary>
        void RefreshStatEvent(string statToDisplay)
        {
            switch (statToDisplay)
            {
                case "ID_STAT_BREAK_POINT":
                    SetStatBreakPoint(m_StepLog);
                    break;
                case "ID_STAT_ACES":
                    SetStatAces(m_StepLog);
                    break;
                case "ID_STAT_DOUBLE_FAULTS":
                    SetStatDoubleFaults(m_StepLog);
                    break;
                case "ID_STAT_PERCENT_FIRST_SERVE":
                    SetStatPercentFirstServe(m_StepLog);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Does nothing unless an animator is assigned; without one no text is filled and the
        /// refresh is not started.
        /// </summary>
        void DisplayStats(string statToDisplay, MatchSimulator.StepLog stepLog)
        {
            ResetAnimator();
            if (m_Animator)
            {
                m_Animator.SetTrigger(m_ShowTrigger);
                // Both view groups receive profiles on every popup, whatever stat is shown.
                UIHelpers.SetViewValue(m_PlayerViews, PlayerHelpers.GetManagedPlayerProfile()._source);
                UIHelpers.SetViewValue(m_OpponentViews, m_SimulationRunner.GetFirstProfileOf(ProfileType.NONPLAYABLE));

                m_RefreshStatEvent = true;
                m_statEventInProgress = statToDisplay;

                // An id with no case still leaves the show trigger and refresh flag set, so the
                // popup shows with no stat trigger.
                switch (statToDisplay)
                {
                    case "ID_STAT_FASTEST_SERVE":
                        m_Animator.SetTrigger(m_FastestServeTrigger);
                        SetStatFastestServe();
                        break;
                    case "ID_STAT_LONGEST_RALLY":
                        m_Animator.SetTrigger(m_LongestRallyTrigger);
                        SetStatLongestRally(stepLog);
                        break;
                    case "ID_STAT_BREAK_POINT":
                        SetStatBreakPoint(stepLog);
                        m_Animator.SetTrigger(m_BreakPointTrigger);
                        break;
                    case "ID_STAT_ACES":
                        SetStatAces(stepLog);
                        m_Animator.SetTrigger(m_AcesTrigger);
                        break;
                    case "ID_STAT_DOUBLE_FAULTS":
                        SetStatDoubleFaults(stepLog);
                        m_Animator.SetTrigger(m_DoubleFaultsTrigger);
                        break;
                    case "ID_STAT_PERCENT_FIRST_SERVE":
                        SetStatPercentFirstServe(stepLog);
                        m_Animator.SetTrigger(m_PrecentFirstServeTrigger);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Picks a stat definition by weighted random draw. The last pick is left out, and each
        /// weight is baseWeight plus alreadyTriggeredModifier for stats shown before. The weights
        /// are then turned into running sums. With weights 10, 20 and 30 the sums are 10, 30 and
        /// 60, and the draw lies in 0..59: 0–10 picks the first, 11–30 the second and 31–59 the
        /// third. Returns null when no sum reaches the draw, as with an empty list.
        /// </summary>
        MatchStatDefinition GetStatToDisplay()
        {
            var mapMatchStatDefinitionWithResultingWeight = new Dictionary<string, int>();
            var definitions = GameConfiguration.matchStatsObject.m_MatchStatDefinitionObject.definitions;

            var listMatchStatDefinition = new List<MatchStatDefinition>();
            listMatchStatDefinition.AddRange(definitions);

            // Walks backwards so RemoveAt does not shift entries not yet checked.
            for (int i = listMatchStatDefinition.Count-1; i >= 0; i--)
            {
                if(listMatchStatDefinition[i] == m_PreviousDefinition)
                {
                    listMatchStatDefinition.RemoveAt(i);
                }
            }

            for (int i = 0; i < listMatchStatDefinition.Count; i++)
            {
                var def = listMatchStatDefinition[i];
                mapMatchStatDefinitionWithResultingWeight[def.id] = def.baseWeight;
                if (AlreadyDisplayed(def.id))
                {
                    mapMatchStatDefinitionWithResultingWeight[def.id] += def.alreadyTriggeredModifier;
                }
            }

            // The loop starts at 1 and the first entry keeps its own weight. With one definition
            // left, higherBound stays 0 and the draw is 0.
            int higherBound = 0;
            for (int i = 1; i < listMatchStatDefinition.Count; i++)
            {
                var def = listMatchStatDefinition[i];
                var previousDef= listMatchStatDefinition[i - 1];

                mapMatchStatDefinitionWithResultingWeight[def.id] += mapMatchStatDefinitionWithResultingWeight[previousDef.id];

                // Takes the largest running sum rather than the last one; these differ only when
                // some weight is negative.
                if (mapMatchStatDefinitionWithResultingWeight[def.id] > higherBound)
                {
                    higherBound = mapMatchStatDefinitionWithResultingWeight[def.id] ;
                }
            }

            System.Random random = new System.Random();
            // Random.Next excludes the upper bound and throws when it is below 0; only the last of
            // these eleven draws is used.
            int indexStat = random.Next(0, higherBound);
            for (int counter = 0; counter < 10; counter++)
            {
                indexStat = random.Next(0, higherBound);
            }

            for (int i = 0; i < listMatchStatDefinition.Count; i++)
            {
                var def = listMatchStatDefinition[i];

                // The first running sum at or above the draw wins, so the first entry also takes a
                // draw equal to its own sum.
                if (indexStat <= mapMatchStatDefinitionWithResultingWeight[def.id])
                {
                    // Only a successful pick changes the excluded definition.
                    m_PreviousDefinition = def;
                    return def;
                }
            }


            return  null;
        }

        /// <summary>
        /// Ids the tracker does not know count as never shown.
        /// </summary>
        bool AlreadyDisplayed(string id)
        {
            if(m_DisplayedStatsTracker.ContainsKey(id) && m_DisplayedStatsTracker[id] != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Draws a whole number from 0 to 99 and shows when it is below the probability. A
        /// probability of 30 hits on 30 of the 100 values, 100 or more always shows, and 0 or less
        /// never does.
        /// </summary>
        bool ShowEvent(MatchSimulator.StepLog stepLog)
        {
            var probabilityToShow = ComputeShowProbability(stepLog);
            System.Random random = new System.Random();
            int numberUnifRand = random.Next(0, 100);
            if(numberUnifRand< probabilityToShow)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sums a percent chance from the first probability definition: a base, a per-set term
        /// chosen by the number of sets logged, a bonus when the player's hand is empty, and a
        /// bonus while no popup has been shown. With base 10, set2 5, weightZeroTactics 10 and
        /// noStats 20, two sets, an empty hand and no popups yet give 45.
        /// </summary>
        int ComputeShowProbability(MatchSimulator.StepLog stepLog)
        {
            // Without stat configuration the chance is 0, so ShowEvent never fires.
            if(GameConfiguration.matchStatsObject == null)
            {
                return 0;
            }

            int proba = 0;

            var matchStatProbability = GameConfiguration.matchStatsObject.m_MatchStatProbabilityObject.definitions[0];
            proba += matchStatProbability.baseProba;

            switch (stepLog.matchLog.setLogs.Count)
            {
                case 1:
                    proba += matchStatProbability.set1;
                    break;
                case 2:
                    proba += matchStatProbability.set2;
                    break;
                case 3:
                    proba += matchStatProbability.set3;
                    break;
                // Zero sets and more than three sets both use set3.
                default:
                    proba += matchStatProbability.set3;
                    break;
            }

            if(m_PlayerHand.cardsInHand.Count == 0)
            {
                proba += matchStatProbability.weightZeroTactics;
            }

            if(numberOfMatchStatsdisplayed == 0)
            {
                proba += matchStatProbability.noStats;
            }

            return proba;
        }

        /// <summary>
        /// Draws a serve speed for one side from a linear map of a tennis level plus a random
        /// offset, held against that side's previous value. Returns it rounded to one decimal, or
        /// -1 without touching the baselines when no profile of that type exists.
        /// </summary>
        float ComputeFastestServe(ProfileType profileType)
        {
            var definition = GameConfiguration.matchStatsObject.m_FastestServeComputationVariableObject.definitions[0];
            var playerProfile = m_SimulationRunner.GetFirstProfileOf(profileType);
            if (playerProfile == null)
                return -1;

            var playerProfileView = Game.gameState.players.GetById(playerProfile.id.id, profileType);
            // Maps level 25 to minServe and level 100 to maxServe. With minServe 150 and maxServe
            // 225, coefa = 75/75 = 1 and coefb = 150 - 25 = 125, so level 60 gives 185.
            float coefa = (definition.maxServe - definition.minServe) / 75;
            float coefb = definition.minServe - 25 * coefa;
            float speed = 0.0f;
            float clampedSpeed = 0.0f;

            System.Random random = new System.Random();

            // Each call draws until the result beats the last value for that side, so the stat
            // never goes down. When the maximum cannot beat the previous value, the loop stops
            // after one draw and keeps that draw.
            if (profileType == ProfileType.PLAYABLE)
            {
                while (clampedSpeed <= m_PreviousFastestServePlayer)
                {
                    // Skills are read inside the loop, so each retry recomputes the mean and then
                    // draws a new offset.
                    var serve = playerProfileView.inventory.GetSkill(SkillType.Serve, DataModelView.PlayerProfile.Inventory.SkillContext.All, null);
                    var power = playerProfileView.inventory.GetSkill(SkillType.Power, DataModelView.PlayerProfile.Inventory.SkillContext.All, null);
                    // With powerWeight 1, serveWeight 3, power 40 and serve 80, the mean is (40 +
                    // 240) / 4 = 70.
                    var weightedMeanTL = (definition.powerWeight * power + definition.serveWeight * serve) / (definition.powerWeight + definition.serveWeight);

                    speed = coefa * weightedMeanTL + coefb;
                    double gaussianNoise = random.NextDouble();
                    // NextDouble is uniform in [0, 1), so the offset lies in [-randomRange,
                    // +randomRange); with speed 185 and randomRange 5 the result falls in [180,
                    // 190).
                    clampedSpeed = speed + (float)gaussianNoise * 2 * definition.randomRange - definition.randomRange;
                    if (speed + definition.randomRange <= m_PreviousFastestServePlayer)
                        break;
                }

                // The unrounded value becomes the new baseline, even when the loop left early with
                // a lower draw.
                m_PreviousFastestServePlayer = clampedSpeed;
            }
            else
            {
                while (clampedSpeed <= m_PreviousFastestServeOpponent)
                {
                    double gaussianNoise = random.NextDouble();
                    // The opponent uses its overall tennis level instead of the skill mean.
                    float opponentTennisLevel = PlayerHelpers.GetPlayersTennisLevel(m_SimulationRunner.GetFirstProfileOf(ProfileType.NONPLAYABLE));
                    speed = coefa * opponentTennisLevel + coefb;
                    clampedSpeed = speed + (float)gaussianNoise * 2 * definition.randomRange - definition.randomRange;
                    if (speed + definition.randomRange <= m_PreviousFastestServeOpponent)
                        break;
                }

                m_PreviousFastestServeOpponent = clampedSpeed;
            }

            // Rounded only for the return; the baseline keeps full precision.
            return (float)System.Math.Round(clampedSpeed, 1);
        }

        /// <summary>
        /// Adds one random draw per matching definition. contextKey 1 matches on surface, 2 on the
        /// level gap between the players falling in an inclusive range, and 3 counts once per used
        /// tactic card of that class. Other keys add nothing.
        /// </summary>
        int ComputeLongestRally(MatchSimulator.StepLog stepLog)
        {
            string surface = string.Empty;
            // Grinding matches take the grinding opponent's training surface; other matches take
            // the active tournament's surface.
            if (PersistentData.Instance.GrindingMatchStarted )
            {
                surface = PersistentData.Instance.GetCurrentGrindingOpponent().TrainingSurfaceId;
            }
            else
            {
                surface = Tournaments.GetActiveTournament(null).definition.surfaceId;
            }

            var playerCardsUsed = m_PlayerHand.GetUsedTactics();

            float playerLevel = PlayerHelpers.GetTennisLevel();
            float opponentLevel = PlayerHelpers.GetPlayersTennisLevel(m_SimulationRunner.GetFirstProfileOf(ProfileType.NONPLAYABLE));
            float tennisLevelDelta = MathfClass.Abs(playerLevel - opponentLevel);

            var definitions = GameConfiguration.matchStatsObject.m_LongestRallyComputationVariableObject.definitions;
            int rally = 0;

            System.Random random = new System.Random();

            for (int i = 0; i < definitions.Length; i++)
            {
                var def = definitions[i];
                switch (def.contextKey)
                {
                    case 1:
                        if(def.surfaceId == surface)
                        {
                            // Random.Next excludes rallyRangeMax, so a range of 3 to 6 adds 3, 4
                            // or 5.
                            rally += random.Next(def.rallyRangeMin, def.rallyRangeMax);
                        }
                        break;
                    case 2:
                        if (tennisLevelDelta >= def.tlRangeMin && tennisLevelDelta <= def.tlRangeMax)
                        {
                            rally += random.Next(def.rallyRangeMin, def.rallyRangeMax);
                        }
                        break;
                    case 3:
                        for (int j = 0; j < playerCardsUsed.Count; j++)
                        {
                            // A tactic used more than once adds one draw per use.
                            if (playerCardsUsed[j].value.matchTacticCardClassId == def.tacticId)
                            {
                                rally += random.Next(def.rallyRangeMin, def.rallyRangeMax);
                            }
                        }
                        break;
                }
            }

            // A lower sum returns one more than the stored value without storing it. With 12
            // stored, a sum of 9 returns 13 and 12 stays, so repeated low sums keep showing 13; a
            // sum of 15 is stored and returned as it is.
            if (rally < m_PreviousLongestRally )
            {
                rally = m_PreviousLongestRally + 1;
            }else
            {
                m_PreviousLongestRally = rally;
            }

            return rally;
        }

        /// <summary>
        /// Totals the per-game statistics of every game in every logged set with PlayerStatistics'
        /// + operator, building a fresh total on each call.
        /// </summary>
        PlayerStatistics GetCompleteStatistics(MatchSimulator.StepLog log)
        {
            PlayerStatistics playerStatistics = new PlayerStatistics();

            for (int iSetLog = 0; iSetLog < log.matchLog.setLogs.Count; iSetLog++)
            {
                for (int iGameLog = 0; iGameLog < log.matchLog.setLogs[iSetLog].gameLogs.Count; iGameLog++)
                {
                    playerStatistics += log.matchLog.setLogs[iSetLog].gameLogs[iGameLog].playerStatistics;
                }
            }

            return playerStatistics;
        }

        /// <summary>
        /// Returns the value of the first entry matching both the statistic type and that side's
        /// player index, or 0 when none matches.
        /// </summary>
        int ComputeStat(PlayerStatistic.StatisticType type, MatchSimulator.StepLog stepLog, ProfileType profileType)
        {
            PlayerStatistics playerStatistics = GetCompleteStatistics(stepLog);
            int playerIndex = m_SimulationRunner.GetPlayerIndexByType(profileType);

            for (int i = 0; i < playerStatistics.statistics.Count; i++)
            {
                var stat = playerStatistics.statistics[i];
                if (stat.type == type && stat.playerIndex == playerIndex)
                {
                    return stat.value;
                }
            }

            return 0;
        }

        /// <summary>
        /// The first draw for each side must pass 100, unless speed plus randomRange cannot exceed
        /// it.
        /// </summary>
        void Start()
        {
            m_PreviousFastestServePlayer = 100.0f;
            m_PreviousFastestServeOpponent = 100.0f;
        }

        /// <summary>
        /// Stops the display timer and the refresh; isDisplaying and the cooldown timer are left as
        /// they are.
        /// </summary>
        public void Reset()
        {
            m_Watch.Reset();
            m_Watch.Stop();

            m_RefreshStatEvent = false;
            m_TimerRefreshStatEvent = 0f;
        }

        void Update()
        {
            // A reset, stopped watch reads 0, so this fires only while a popup's timer runs.
            if(m_Watch.Elapsed.TotalSeconds >= m_TimeToDisplay)
            {
                if (m_Animator)
                {
                    m_Animator.SetTrigger(m_DismissTrigger);
                    // Reset zeroes the display watch, so this branch runs once per popup, and then
                    // the cooldown starts.
                    Reset();

                    m_CooldDownWatch.Reset();
                    m_CooldDownWatch.Start();
                }
            }

            // Runs every frame once the stored step has a winner, setting the dismiss trigger each
            // time. No cooldown starts here, so isDisplaying stays true unless a cooldown is
            // already running, and no further popup opens.
            if(m_StepLog.matchLog && m_StepLog.matchLog.hasAWinner)
            {
                m_Animator.SetTrigger(m_DismissTrigger);
                Reset();
            }

            // A reset, stopped watch reads 0, so this fires only after a dismissal has started the
            // cooldown.
            if (m_CooldDownWatch.Elapsed.TotalSeconds > m_CooldownTime)
            {
                isDisplaying = false;
                m_CooldDownWatch.Reset();
                m_CooldDownWatch.Stop();
            }

            if (m_RefreshStatEvent)
            {
                // Each time the accumulated frame time passes 0.25 seconds, the current stat is
                // redrawn and the timer restarts at 0.
                m_TimerRefreshStatEvent += UnityEngine.Time.deltaTime;
                if (m_TimerRefreshStatEvent > m_CooldownRefreshStatEvent)
                {
                    RefreshStatEvent(m_statEventInProgress);
                    m_TimerRefreshStatEvent = 0f;
                }
            }
        }

        public void LaunchAudioStatsAppears()
        {
            Audio.Play("ID_AUDIO_MATCH_STAT_APPEARS");
        }

        public void LaunchAudioStatsDisappears()
        {
            Audio.Play("ID_AUDIO_MATCH_STAT_DISAPPEARS");
        }
    }
}
