/*
 * Keeps the player's achievement records in a dictionary keyed by achievement id, and moves them
 * through activation, progress, completion, failure and reward collection. The records are built
 * from the saved game state and the achievement definitions. Game code reports events through the
 * RefreshProgress overloads, which all funnel into one method. That method updates each active,
 * unfinished record whose definition has the reported validation group, marks records done at
 * progress 1, queues notifications and reports progress to the platform achievements service.
 * Daily challenges stay inactive until a weighted random draw activates them, either on the first
 * start of a day or when a collected daily is replaced. The singleton getter fills the data lazily
 * once a game state exists, and the retro-compatibility methods replay saved history through the
 * same RefreshProgress path with daily challenges held out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.SocialPlatforms;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using GameState = LorriTra.DataModel.GameState;
using StaffInstance = LorriTra.DataModelView.StaffInstance;

namespace LorriTra
{
    ///
    /// AchievementsManager handles the Achievements State 
    ///  
    public class AchievementsManager : MonoBehaviour
    {
        ///
        /// Comparer used to sort achievements
        /// 
        #region Class to sort achievements
        /// <summary>
        /// Class to sort achievements
        /// </summary>
        public class AchievementComparer : IComparer<string>
        {
            /// <summary>
            /// Chooses which display level the comparer reads: the player profile level (which can
            /// be overridden for listed ids) or the level used to order full-screen notifications.
            /// </summary>
            public enum ComparingRule
            {
                DisplayPlayerProfile,
                DisplayAllScreen
            }

            /// <summary>
            /// Default rule only; the constructor always assigns the rule it is given.
            /// </summary>
            ComparingRule m_ComparingRule = ComparingRule.DisplayPlayerProfile;
            /// <summary>
            /// Ids allowed to use displayLevelPlayerProfileOverride. When it is null, no id uses
            /// its override. GetToDisplayPlayerProfileAchievements passes its list of event-linked
            /// ids here.
            /// </summary>
            List<string> m_ListIDsThatShouldUseOverrideSorting;

            /// <summary>
            /// AchievementComparer
            /// </summary>
            /// <param name="comparingRule"> The comparing rule is DisplayPlayerProfile or DisplayAllScreen</param>
            public AchievementComparer(ComparingRule comparingRule, List<string> listIDsThatShouldUseOverrideSorting = null)
            {
                // The list is kept by reference, so ids added to it after construction are seen by
                // later comparisons.
                m_ComparingRule = comparingRule;
                m_ListIDsThatShouldUseOverrideSorting = listIDsThatShouldUseOverrideSorting;
            }

            /// <summary>
            /// Compare achievements
            /// </summary>
            /// <param name="x">achievement A</param>
            /// <param name="y">achievement B</param>
            /// <returns>A int (compare) to know which achievement should be first </returns>
            public int Compare(string x, string y)
            {
                // Ids are compared through their definitions. An id with no definition sorts
                // before any id that has one, and two such ids compare equal, so unknown ids
                // gather at the front of a sorted list.
                TopSeedAchievement definitionX = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(x);
                TopSeedAchievement definitionY = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(y);
                if (definitionX == null)
                {
                    if (definitionY == null)
                        return 0;
                    else
                        return -1;
                }
                else
                {
                    if (definitionY == null)
                        return 1;
                    else
                    {
                        // Each side's level is its displayLevelPlayerProfile unless its override
                        // is not -1 and its id is in the override list. For example, levels 5 and
                        // 3 with an override of 1 on the listed first id compare 1 against 3, so
                        // the first id moves ahead of the second instead of behind it.
                        if (m_ComparingRule == ComparingRule.DisplayPlayerProfile)
                        {
                            int levelX = definitionX.displayLevelPlayerProfile;
                            if(definitionX.displayLevelPlayerProfileOverride != -1 && m_ListIDsThatShouldUseOverrideSorting != null && m_ListIDsThatShouldUseOverrideSorting.Contains(definitionX.achievementId))
                            {
                                levelX = definitionX.displayLevelPlayerProfileOverride;
                            }

                            int levelY = definitionY.displayLevelPlayerProfile;
                            if (definitionY.displayLevelPlayerProfileOverride != -1 && m_ListIDsThatShouldUseOverrideSorting != null && m_ListIDsThatShouldUseOverrideSorting.Contains(definitionY.achievementId))
                            {
                                levelY = definitionY.displayLevelPlayerProfileOverride;
                            }
                            return levelX.CompareTo(levelY);
                        }
                        else
                            return definitionX.displayLevelAllScreen.CompareTo(definitionY.displayLevelAllScreen);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// All the achievements instance
        /// </summary>
        public Dictionary<string, GameState.AchievementData> m_AllAchievements = new Dictionary<string, GameState.AchievementData>();

        /// <summary>
        /// Validation groups whose achievements can be linked to an in-game event campaign
        /// </summary>
        public List<TopSeedAchievement.AchievementValidationGroup> achievementsGroupsToCheck = new List<TopSeedAchievement.AchievementValidationGroup>() { TopSeedAchievement.AchievementValidationGroup.EventsGetReputationXFromEvent };

        /// <summary>
        /// Component that plays the completion animations. When it is not assigned,
        /// DisplayAllScreenNotification and AllowAchievementNotifications do nothing.
        /// </summary>
        [SerializeField]
        private AchievementNotification m_AchievementNotification;

        // Singleton instance :
        private static AchievementsManager m_instance = null;

        /// <summary>
        /// Set by InitializeData only when at least one record was loaded or created. Nothing in
        /// this class sets it back to false, so it stays true through later InitializeData calls
        /// such as the one in ApplyEndOfCareer.
        /// </summary>
        private bool m_Initialized = false;

        /// <summary>
        /// Guards RetroCompatibilityAchievements for the lifetime of this component: once set,
        /// later calls return at once, whatever the save flags say.
        /// </summary>
        public bool RetroCompatibiliteDone = false;
        /// <summary>
        /// True only while RetroCompatibilityAchievements replays history. RefreshProgress then
        /// skips DailyChallenge definitions, so replayed events do not advance the current daily
        /// challenges.
        /// </summary>
        bool m_RetrocompatibilityInProgress = false;

        public bool Initialized
        {
            get { return m_Initialized; }
        }

        public static AchievementsManager Instance
        {
            // Finds the scene's component on first use and caches it. When none exists it logs an
            // error and returns null, so callers get null rather than an exception. Each access
            // retries Initialize while no data is loaded and a game state exists, so the first
            // access after a save is loaded fills the dictionary.
            get
            {
                if (m_instance == null)
                {
                    m_instance = GameObject.FindObjectOfType(typeof(AchievementsManager)) as AchievementsManager;
                    if (m_instance == null)
                    {
                        Debug.LogError("AchievementsManager> Cannot access AchievementsManager, Not created yet.");
                        return null;
                    }
                }

                // Has the data be initialized yet ?
                if (!m_instance.Initialized && Game.currentGameState != null){
                    m_instance.Initialize();
                }
                return m_instance;
            }
        }

        // --------------------------------------
        // Initialization / Validation functions
        // --------------------------------------
        #region initialization
        /// <summary>
        /// The initialize function is use to control that the AchievementsManager is correctly loaded. It calls an Initiatize Data.
        /// </summary>
        public void Initialize()
        {
            // Does nothing once initialized. The daily draw runs only when InitializeData produced
            // records, and the last-draw date is stamped after the draw, so a start without
            // achievement data does not use up the day.
            if (!m_Initialized)
            {
                InitializeData();
                // The daily achievements are drawn again on the first start of each day.
                if (m_Initialized && PlayerHelpers.IsNewDay(Game.currentGameState.dailyAchievementLastDate))
                {
                    RefreshDailyAchievements();
                    // Stored as DateTime ticks; PlayerHelpers.IsNewDay receives this value on the
                    // next start.
                    Game.currentGameState.dailyAchievementLastDate = DateTime.Now.Ticks;
                }
            }
        }
        /// <summary>
        /// The InitializeData method takes the achievement data and the top seed achievement definition and puts it into AllAchievement Dictionary.
        /// </summary>
        public void InitializeData()
        {
            // Rebuilds the dictionary from scratch on each call, so records never appear twice
            // even when this runs again, as ApplyEndOfCareer makes it do.
            m_AllAchievements.Clear();

            // Save :
            if (Game.currentGameState != null && Game.currentGameState.achievementData != null)
            {
                // Achievements
                foreach (var data in Game.currentGameState.achievementData)
                {
                    // Saved records come first. If the save holds two records with the same id,
                    // the first is kept in the dictionary and the other stays in the save list,
                    // where this manager no longer reaches it.
                    if (!m_AllAchievements.ContainsKey(data.achievementId))
                    {
                        m_AllAchievements.Add(data.achievementId, data);
                    }
                }

                // Create missing ones from top seed achievement asset:
                foreach (var def in GameConfiguration.topSeedAchievementObject.definitions)
                {
                    // A definition with no saved record gets a fresh record, which is also
                    // appended to the save list so it is written with the next save. Daily
                    // challenges created here start inactive.
                    if (!m_AllAchievements.ContainsKey(def.achievementId))
                    {
                        GameState.AchievementData data = new GameState.AchievementData();
                        ResetAchievementData(data, def);

                        Game.currentGameState.achievementData.Add(data);
                        m_AllAchievements.Add(def.achievementId, data);
                    }
                }
            }

            // With no game state, or a state without an achievement list, the dictionary stays
            // empty and the manager stays uninitialized, so the Instance getter tries again on its
            // next access.
            if (m_AllAchievements.Count > 0)
                m_Initialized = true;
        }
        #endregion


        // ----------------------
        // Main logic :
        // ----------------------

        #region RefreshProgress (overload with only one arg)
        /// <summary>
        /// Refresh the progress for a group that counts one more occurrence per call, or that reads
        /// its progress from the player profile and ignores the arg
        /// </summary>
        /// <param name="validationGroup">The validation group of the achievement</param>
        public void RefreshProgress(TopSeedAchievement.AchievementValidationGroup validationGroup)
        {
            // A default arg of 1 makes the count-based groups advance by one. The groups that read
            // the player profile ignore it.
            RefreshProgress(validationGroup, 1);
        }

        /// <summary>
        /// Refresh the progress for the achievement (if it is in the right achievement validation group)
        /// </summary>
        /// <param name="validationGroup">The validation group of the achievement</param>
        /// <param name="arg">The value of the arg</param>
        public void RefreshProgress(TopSeedAchievement.AchievementValidationGroup validationGroup, int arg)
        {
            RefreshProgress(validationGroup, new List<int>() { arg }, false);
        }

        /// <summary>
        /// Refresh the progress for the achievement (if it is in the right achievement validation group)
        /// </summary>
        /// <param name="validationGroup">The validation group of the achievement</param>
        /// <param name="arg">The value of the arg converted into an int</param>
        public void RefreshProgress(TopSeedAchievement.AchievementValidationGroup validationGroup, float arg)
        {
            // The float is truncated toward zero, so 2.9 counts as 2 and -2.9 as -2.
            RefreshProgress(validationGroup, new List<int>() { (int)arg }, false);
        }

        /// <summary>
        /// Refresh the progress for the achievement (if it is in the right achievement validation group)
        /// </summary>
        /// <param name="validationGroup">The validation group of the achievement</param>
        /// <param name="argStrings">The values of the arg of type string</param>
        /// <param name="argBool">The value of the arg of type bool</param>
        public void RefreshProgress(TopSeedAchievement.AchievementValidationGroup validationGroup, List<string> argStrings, bool argBool = false)
        {
            // Passes null for the int args. Groups that need both ints and strings, such as the
            // season-based tournament groups, are reached through the four-argument overload
            // instead.
            RefreshProgress(validationGroup, null, argStrings, argBool);
        }

        /// <summary>
        /// Refresh the progress for the achievement (if it is in the right achievement validation group)
        /// </summary>
        /// <param name="validationGroup">The validation group of the achievement</param>
        /// <param name="argInts">The values of the arg of type int</param>
        /// <param name="argBool">The value of the arg of type bool</param>
        public void RefreshProgress(TopSeedAchievement.AchievementValidationGroup validationGroup, List<int> argInts, bool argBool = false)
        {
            RefreshProgress(validationGroup, argInts, null, argBool);
        }

        #endregion

        #region Refresh Progress
        /// <summary>
        /// Refresh the progress for the achievement (if it is in the right achievement validation group)
        /// </summary>
        /// <param name="validationGroup">The validation group of the achievement</param>
        /// <param name="argInts">The values of the arg of type int</param>
        /// <param name="argStrings">The values of the arg of type string</param>
        /// <param name="argBool">The value of the arg of type bool</param>
        public void RefreshProgress(TopSeedAchievement.AchievementValidationGroup validationGroup, List<int> argInts, List<string> argStrings, bool argBool = false)
        {
            // Reads the managed player profile once per call; only the staff and training groups
            // use it.
            DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();

            // Walks every record rather than an index by group, so each call costs one definition
            // lookup per record. Each record that passes the filters below also reaches the
            // completion check at the end, whatever its group.
            foreach (KeyValuePair<string, GameState.AchievementData> kv in m_AllAchievements)
            {
                GameState.AchievementData data = kv.Value;

                // Not valid if not activated or already done or failed
                if (!data.achievementActive || data.achievementDone || data.hasFailed)
                    continue;

                // Get the TopSeedAchievement Asset
                TopSeedAchievement achievement = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(kv.Key);

                // Only records whose definition carries the reported group are changed. The others
                // go straight to the completion check unchanged.
                if (achievement != null && achievement.validationGroup == validationGroup)
                {
                    if (m_RetrocompatibilityInProgress && achievement.achievementType == TopSeedAchievement.AchievementType.DailyChallenge)
                        continue;

                    // A non-negative validationArgInt is a fixed target. A negative one means the
                    // target is the per-record dailyValidationArgInt rolled by
                    // ResetAchievementData. For example, validationArgInt -1 with a rolled value
                    // of 7 gives a target of 7.
                    int achievementTarget = (achievement.validationArgInt >= 0) ? achievement.validationArgInt : data.dailyValidationArgInt;

                    // achievements logic
                    switch (validationGroup)
                    {
                        // Count the number of Arg Value in validationArgInts
                        case TopSeedAchievement.AchievementValidationGroup.WinTournamentMatches:
                        case TopSeedAchievement.AchievementValidationGroup.WinSetWithoutLosingGame:
                        case TopSeedAchievement.AchievementValidationGroup.WinCareerTitleNumberOfTime:
                        case TopSeedAchievement.AchievementValidationGroup.PlayGrinding:
                        case TopSeedAchievement.AchievementValidationGroup.CompleteNumberOfTimeWeeksOfSponsorship:
                        case TopSeedAchievement.AchievementValidationGroup.WinMatchesInStraightSet:
                        case TopSeedAchievement.AchievementValidationGroup.BeatHigherRankedPlayer:
                        case TopSeedAchievement.AchievementValidationGroup.WinTournamentNumberOfTimes:
                        case TopSeedAchievement.AchievementValidationGroup.ShareInterviewNumberOfTime:
                        case TopSeedAchievement.AchievementValidationGroup.PlayTacticsFavorableContext:
                        case TopSeedAchievement.AchievementValidationGroup.WinTieBreakInTournamentMatches:
                            {
                                // Adds the first int to the running total, so one call can add
                                // more than one occurrence. Progress is total over target: with
                                // target 10 and a total of 4, an arg of 1 gives 5/10 = 0.5. A
                                // target of 0 or less leaves progress untouched while the total
                                // still grows.
                                if (argInts != null && argInts.Count > 0)
                                {
                                    data.savedArgInt += argInts[0];
                                    if (achievementTarget > 0)
                                        data.achievementProgress = Util.Clamp(data.savedArgInt / (float)achievementTarget, 0f, 1f);
                                }
                            }
                            break;

                        // Count the number of unique Arg Value in validationArgInts
                        case TopSeedAchievement.AchievementValidationGroup.QualifyMtfNumberOfTimes:
                            // savedArgsInt[0] remembers the last value seen, seeded with -1, and
                            // the count rises only when the new value differs from it. Repeats in
                            // a row count once, but a value that comes back after another counts
                            // again: 5, 5, 6, 5 gives 3.
                            if (argInts != null && argInts.Count > 0 && achievementTarget > 0)
                            {
                                if (data.savedArgsInt.Count == 0)
                                    data.savedArgsInt.Add(-1);

                                if (data.savedArgsInt[0]!= argInts[0])
                                {
                                    data.savedArgsInt[0] = argInts[0];
                                    ++data.savedArgInt;
                                    data.achievementProgress = Util.Clamp(data.savedArgInt / (float)achievementTarget, 0f, 1f);
                                }

                            }
                            break;    

                        // Keep the lowest value reached, valid when it is lower than or equal to the target
                        case TopSeedAchievement.AchievementValidationGroup.BreakThroughRank:
                            {
                                if (argInts != null && argInts.Count > 0)
                                {
                                    // A saved value below 1, including the 0 left by
                                    // ResetAchievementData, means no rank yet. It is replaced by
                                    // int.MaxValue so that the first reported rank always becomes
                                    // the best.
                                    if (data.savedArgInt < 1)
                                        data.savedArgInt = int.MaxValue;
                                    // Keeps the lowest rank reported so far, and the record is
                                    // complete as soon as that rank is at or below the target. For
                                    // example, target 50 with ranks 120 then 45 gives progress 0
                                    // then 1.
                                    if (data.savedArgInt > argInts[0])
                                        data.savedArgInt = argInts[0];
                       
                                    if (data.savedArgInt <= achievementTarget)
                                        data.achievementProgress = 1f;
                                    else
                                        data.achievementProgress = 0f;

                                    // savedArgsString[0] mirrors the best rank as text, padded
                                    // into existence on first use.
                                    if (data.savedArgsString.Count == 0)
                                        data.savedArgsString.Add(string.Empty);
                                    data.savedArgsString[0] = data.savedArgInt.ToString();
                                }
                            }
                            break;

                        // Compare the saved number with the arg number
                        case TopSeedAchievement.AchievementValidationGroup.ServeSpeed:
                            {
                                if (argInts != null && argInts.Count > 0)
                                {
                                    // Keeps the highest value seen. Progress jumps to 1 once that
                                    // value reaches the target and is otherwise left as it was,
                                    // with no partial value.
                                    if (data.savedArgInt < argInts[0])
                                        data.savedArgInt = argInts[0];

                                    if (data.savedArgInt >= achievementTarget)
                                        data.achievementProgress = 1f;
                                }
                            }
                            break;

                        // Count the number of Arg Value in validationArgString
                        case TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement:
                            // Counts only reports about the opponent named in the definition's
                            // first validation string; an empty id never matches.
                            if (
                                argStrings != null && argStrings.Count > 0 && 
                                achievement.achievementId == data.achievementId &&
                                argStrings[0] != string.Empty &&
                                achievement.validationArgsString.Count > 0 && 
                                achievement.validationArgsString[0] == argStrings[0]
                                ) 
                            {
                                // Pads the text slots to three: slot 0 holds the opponent's last
                                // name, slot 1 the win count and slot 2 the loss count, both kept
                                // as decimal text.
                                while (data.savedArgsString.Count <= 2)
                                    data.savedArgsString.Add(string.Empty);

                                // The opponent is looked up among non-playable profiles. If it is
                                // not found, no count changes, but progress is still recomputed
                                // below from the saved win count.
                                DataModel.PlayerProfile playerprofile = Game.currentGameState.playerProfileDB.GetPlayerProfile(argStrings[0], ProfileType.NONPLAYABLE);

                                if (playerprofile != null)
                                {
                                    data.savedArgsString[0] = playerprofile.personal.lastName;

                                    if (data.savedArgsString[1] == string.Empty)
                                        data.savedArgsString[1] = "0";
                                    if (data.savedArgsString[2] == string.Empty)
                                        data.savedArgsString[2] = "0";

                                    try
                                    {
                                        // argBool true records a win, which raises both the text
                                        // win count and savedArgInt; false records only a loss. A
                                        // slot holding text that int.Parse rejects is logged and
                                        // left unchanged.
                                        if (argBool)
                                        {
                                            data.savedArgsString[1] = (int.Parse(data.savedArgsString[1]) + 1).ToString();
                                            ++data.savedArgInt;
                                        }
                                        else
                                            data.savedArgsString[2] = (int.Parse(data.savedArgsString[2]) + 1).ToString();
                                    }
                                    catch (Exception e)
                                    {
                                        Debug.LogError(data.savedArgsString[1] + " - " + data.savedArgsString[2] + " - " + e);
                                    }
                                }

                                // Progress counts wins only: target 3 with two wins gives 2/3 ≈
                                // 0.67, however many losses were recorded.
                                if (achievementTarget > 0)
                                    data.achievementProgress = Util.Clamp(data.savedArgInt / (float)achievementTarget, 0f, 1f);
                            }
                            break;

                        // Save bigger value
                        case TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSet:
                        case TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSetTop10:
                        case TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSet:
                        case TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSetTop10:
                        case TopSeedAchievement.AchievementValidationGroup.ActivateFacebookAutoSave:
                            // Keeps the highest value reported, so a later lower value never
                            // lowers progress. For ActivateFacebookAutoSave, an arg of 1 against a
                            // target of 1 completes the record at once.
                            if (argInts != null && argInts.Count > 0)
                            {
                                if(data.savedArgInt < argInts[0])
                                    data.savedArgInt = argInts[0];
                                if (achievementTarget > 0)
                                    data.achievementProgress = Util.Clamp(data.savedArgInt / (float)achievementTarget, 0f, 1f);

                            }
                            break;

                        // Is true if the given arg int is <= validation arg int and if the given arg string is one of the validation arg strings
                        case TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge:
                            // The first int is an age and the first string a tournament category.
                            // An age at or under the target keeps the record alive and completes
                            // it only when the category is in the definition's list. An age over
                            // the target marks the record failed, which removes it from later
                            // refreshes.
                            if(argInts[0]<= achievementTarget)
                            {
                                if (achievement.validationArgsString.Contains(argStrings[0]))
                                    data.achievementProgress = 1f;
                                else
                                    data.achievementProgress = 0f;

                                data.hasFailed = false;
                            }
                            else
                            {
                                data.achievementProgress = 0f;
                                data.hasFailed = true;
                            }
                            // savedArgInt mirrors the outcome as 1 or 0.
                            data.savedArgInt = (int)data.achievementProgress;
                            break;

                        // Is true if the first given arg int is <= validation arg int and if the second given arg int is <= 100, fails if the first is above
                        case TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge:
                            // Needs two ints, an age and a rank; the age is stored in savedArgInt.
                            // A rank of 100 or better at or before the age limit completes the
                            // record, and an age past the limit fails it. With target 20, (19, 87)
                            // completes the record and (21, 50) fails it.
                            if(argInts != null && argInts.Count > 1)
                            {
                                data.savedArgInt = argInts[0];
                            
                                if (data.savedArgInt <= achievementTarget)
                                {
                                    data.hasFailed = false;
                                    if (argInts[1] <= 100)
                                        data.achievementProgress = 1f;

                                    else
                                        data.achievementProgress = 0f;
                                }
                                else
                                {
                                    data.achievementProgress = 0f;
                                    data.hasFailed = true;
                                }

                                if (data.savedArgsString.Count == 0)
                                    data.savedArgsString.Add(string.Empty);
                                // savedArgsString[0] holds the latest reported rank as text,
                                // whatever the outcome.
                                data.savedArgsString[0] = argInts[1].ToString();
                            }
                            break;

                        // Count the number of validation arg string in arg string unique to count the number of tournament in a certain type
                        case TopSeedAchievement.AchievementValidationGroup.WinTournamentOnSurfaceType:
                            // On first use, copies the definition's listed surfaces into
                            // savedArgsString and grows savedArgsInt with zeros. This gives two
                            // parallel lists: the win count for the surface at savedArgsString[i]
                            // sits at savedArgsInt[i].
                            if (data.savedArgsString.Count < achievement.validationArgsString.Count)
                            {
                                for (int i = 0; i < achievement.validationArgsString.Count; i++)
                                {
                                    if (data.savedArgsString.Count < i + 1)
                                        data.savedArgsString.Add(string.Empty);

                                    data.savedArgsString[i] = achievement.validationArgsString[i];
                                    if (data.savedArgsInt.Count < i + 1)
                                        data.savedArgsInt.Add(0);
                                }
                            }
                            // The reported surface's counter rises, then savedArgInt becomes the
                            // lowest counter, so progress measures wins on every listed surface.
                            // With counts 3, 2 and 2 and a target of 2, progress is 1; with 2, 1
                            // and 0 it is 0.
                            int min = int.MaxValue;
                            for (int i = 0; i < data.savedArgsString.Count; i++)
                            {
                                if (data.savedArgsString[i] == argStrings[0])
                                    data.savedArgsInt[i]++;

                                if (data.savedArgsInt[i] < min)
                                    min = data.savedArgsInt[i];
                            }
                            data.savedArgInt = min;

                            if (achievementTarget > 0)
                                data.achievementProgress = Util.Clamp(data.savedArgInt / (float)achievementTarget, 0f, 1f);
                            break;

                        // Count the number of validation arg string in arg string to count the number of tournament in certain categories
                        case TopSeedAchievement.AchievementValidationGroup.WinMatchesOnSurfaceType:
                            // Each string in the args that appears in the definition's list adds
                            // one, so a call carrying two matching strings adds two.
                            if(argStrings != null && argStrings.Count > 0 && achievement.validationArgsString != null && achievement.validationArgsString.Count>0)
                            {
                                for (int i = 0; i < argStrings.Count; i++)
                                {
                                    if (achievement.validationArgsString.Contains(argStrings[i]))
                                        data.savedArgInt++;
                                }
                            }
                            if (achievementTarget > 0)
                                data.achievementProgress = Util.Clamp(data.savedArgInt / (float)achievementTarget, 0f, 1f);
                            break;

                        // Win participation
                        case TopSeedAchievement.AchievementValidationGroup.WinTournamentOnTournamentId:
                            // Counts wins of the single tournament named by the first validation
                            // string; other ids are ignored.
                            if (achievement.validationArgsString.Count > 0 && achievement.validationArgsString[0] == argStrings[0])
                            {
                                data.savedArgInt++;
                                if (achievementTarget > 0)
                                    data.achievementProgress = Util.Clamp(data.savedArgInt / (float)achievementTarget, 0f, 1f);
                            }
                            break;

                        // Count the number of validation arg string in arg string unique to count the number of tournament wined in a certain type
                        case TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIds:
                            // Builds a set of the distinct listed tournament ids won. Progress is
                            // that count over the length of the definition's list, not over the
                            // target: three of four gives 0.75. A definition with an empty list is
                            // complete at the first call.
                            if (achievement.validationArgsString.Contains(argStrings[0]) && !data.savedArgsString.Contains(argStrings[0]))
                                data.savedArgsString.Add(argStrings[0]);

                            if (achievement.validationArgsString.Count <= data.savedArgsString.Count)
                                data.achievementProgress = 1.0f;
                            else if (achievement.validationArgsString.Count > 0)
                                data.achievementProgress = Util.Clamp(data.savedArgsString.Count / (float)achievement.validationArgsString.Count, 0f, 1f);
                            break;

                        // Count the number of validation arg string in arg string unique to count the number of tournament wined in a certain types
                        // Only in one season
                        case TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIdsInTheSameYear:
                            // savedArgInt holds the season being tracked. A report from another
                            // season clears the ids gathered so far and switches to that season.
                            // Progress is the distinct listed ids won this season over the target,
                            // for example 2/3 ≈ 0.67 after two of them.
                            if (argInts[0] != data.savedArgInt)
                            {
                                data.savedArgsString.Clear();
                                data.savedArgInt = argInts[0];
                            }

                            if (achievement.validationArgsString.Contains(argStrings[0]) && !data.savedArgsString.Contains(argStrings[0]))
                                data.savedArgsString.Add(argStrings[0]);

                            if(achievementTarget > 0)
                                data.achievementProgress = Util.Clamp(data.savedArgsString.Count / (float)achievementTarget, 0f, 1f);
                            break;

                        // Count the number of unique season where the validation arg string are found in the arg string to count the number of tournament won in certain types
                        case TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason:
                            // savedArgsInt[0] holds the tracked season, seeded with 0, and a new
                            // season clears the list. A non-empty id is then appended even if it
                            // is already present, so winning the same tournament twice counts
                            // twice. An empty id only moves the season tracker.
                            if (data.savedArgsInt.Count == 0)
                            {
                                data.savedArgsInt.Add(0);
                            }
                            if (argInts[0] != data.savedArgsInt[0])
                            {
                                data.savedArgsString.Clear();
                                data.savedArgsInt[0] = argInts[0];
                            }
                        
                            if (argStrings[0] != string.Empty)
                               data.savedArgsString.Add(argStrings[0]);
                     
                            if (achievementTarget > 0)
                            {
                                // savedArgInt and progress change only when the target is
                                // positive.
                                data.savedArgInt = data.savedArgsString.Count;
                                data.achievementProgress = Util.Clamp(data.savedArgsString.Count / (float)achievementTarget, 0f, 1f);
                            }
                            break;

                        // Count the number of validation arg string in arg string to count chance win
                        case TopSeedAchievement.AchievementValidationGroup.WinAnyTournamentIdsNumberOfTime:
                            // Counts every win of any listed tournament, repeats included.
                            if (achievement.validationArgsString.Contains(argStrings[0]))
                            {
                                ++data.savedArgInt;
                            }
                            data.achievementProgress = Util.Clamp(data.savedArgInt / (float)achievementTarget, 0f, 1f);
                            break;

                        // Save all unique Arg string in validationArgsString
                        case TopSeedAchievement.AchievementValidationGroup.GetMoneyFromNumberOfTimeDifferentFriends:
                        case TopSeedAchievement.AchievementValidationGroup.PlayGrindingWithDifferentOpponents:
                            // Keeps a set of distinct non-empty ids. savedArgInt is the size of
                            // the set, and progress rises only when a new id is added.
                            if (argStrings != null && argStrings.Count > 0 && !string.IsNullOrEmpty(argStrings[0]))
                            {
                                if (data.savedArgsString != null && !data.savedArgsString.Contains(argStrings[0]))
                                {
                                    data.savedArgsString.Add(argStrings[0]);
                                    data.savedArgInt = data.savedArgsString.Count;
                                    if (achievementTarget > 0)
                                        data.achievementProgress = Util.Clamp(data.savedArgInt / (float)achievementTarget, 0f, 1f);
                                }
                            }
                            break;

                        // Detection of the number of staffs that have reached a particular level
                        case TopSeedAchievement.AchievementValidationGroup.AssembleFullStaffOfLevel:
                            {
                                // Ignores the args and reads the inventory: the number of staff
                                // categories with a member at exactly the target level, out of
                                // five. The highest count ever seen is kept, so progress never
                                // falls; 3 categories give 0.6.
                                int numberOfCategory = 5;
                                int imax = playerProfile.inventory.GetCategoryStaffNumberOfExactStaffLevel(achievementTarget);
                                data.savedArgInt = Math.Max(imax, data.savedArgInt);
                                data.achievementProgress = Util.Clamp(data.savedArgInt / (float)numberOfCategory, 0f, 1f);

                                // The portrait list is rebuilt from the inventory on each call,
                                // with one entry per category returned and an empty string where a
                                // category has no staff of that level.
                                data.savedArgsString.Clear();

                                Dictionary<StaffCategory, StaffInstance> staffInstances = playerProfile.inventory.GetStaffInstanceEachCategoryWithLevel(achievementTarget);
                                foreach(var staffEntry in staffInstances)
                                {
                                    if (staffEntry.Value == null)
                                        data.savedArgsString.Add(string.Empty);
                                    else
                                        data.savedArgsString.Add(staffEntry.Value.staffClass.portraitId);
                                }
                            }
                            break;

                        // Step-2 : Detection of the number of trainings that have reached a particular level per category
                        case TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge:
                            // Failing
                            if (playerProfile._source.personal.age >= achievementTarget)
                            {
                               // Here the target is an age limit. At or above it the record is
                               // failed, which takes effect only for ShortLived definitions.
                               FailAchievement(data.achievementId);
                            }
                            else
                            {
                                try
                                {
                                    if (achievement.validationArgsString != null && achievement.validationArgsString.Count > 0 && !string.IsNullOrEmpty(achievement.validationArgsString[0]))
                                    {
                                        int numberOfTrainingEffectLevel6ToValidate = 6;

                                        // The category name comes from the first validation string
                                        // and is parsed without regard to case. A name that is not
                                        // a TrainingCategory throws and is logged by the catch
                                        // below.
                                        TrainingCategory trainingCategory = (TrainingCategory)Enum.Parse(typeof(TrainingCategory), achievement.validationArgsString[0], true);
                                        // Progress is the number of maxed trainings in that
                                        // category out of six, and the best count seen is kept: 4
                                        // gives 4/6 ≈ 0.67.
                                        int imax = playerProfile.inventory.GetNumberOfMaxTrainingFromCategory(trainingCategory);
                                        data.savedArgInt = Math.Max(imax, data.savedArgInt);
                                        data.achievementProgress = Util.Clamp(data.savedArgInt / (float)numberOfTrainingEffectLevel6ToValidate, 0f, 1f);
                                    }
                                }
                                catch (Exception e)
                                {
                                    Debug.LogError("AchievementsManager> Exception " + e);
                                }
                            }
                            break;

                        // Step-2 : Detection of the number of categories in which a train has reached a certain level
                        case TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel:
                            // Failing
                            if (playerProfile._source.personal.age >= achievementTarget)
                            {
                                // The age check fails the record, but unlike the per-category
                                // group the progress below is still computed in the same call.
                                FailAchievement(data.achievementId);
                            }
                            // The list of fully trained category names is rebuilt from scratch on
                            // each call.
                            data.savedArgsString.Clear();

                            int cmax = 0;
                            int trainingEffectLevel6 = 0;
                            // Eighteen is three categories times six trainings. For example,
                            // Physical 6, Technical 4 and Mental 2 give 12/18 ≈ 0.67, and only
                            // Physical is listed as complete.
                            int maxReachToValidate = 18;

                            trainingEffectLevel6 = playerProfile.inventory.GetNumberOfMaxTrainingFromCategory(TrainingCategory.Physical);
                            if (trainingEffectLevel6 == 6)
                                data.savedArgsString.Add(TrainingCategory.Physical.ToString());
                            cmax += trainingEffectLevel6;

                            trainingEffectLevel6 = playerProfile.inventory.GetNumberOfMaxTrainingFromCategory(TrainingCategory.Technical);
                            if (trainingEffectLevel6 == 6)
                                data.savedArgsString.Add(TrainingCategory.Technical.ToString());
                            cmax += trainingEffectLevel6;

                            trainingEffectLevel6 = playerProfile.inventory.GetNumberOfMaxTrainingFromCategory(TrainingCategory.Mental);
                            if (trainingEffectLevel6 == 6)
                                data.savedArgsString.Add(TrainingCategory.Mental.ToString());
                            cmax += trainingEffectLevel6;

                            // savedArgInt keeps the highest sum seen, while progress follows the
                            // current sum.
                            data.savedArgInt = Math.Max(cmax, data.savedArgInt);
                            data.achievementProgress = Util.Clamp(cmax / (float)maxReachToValidate, 0f, 1f);
                            break;

                        // Count the number of unique Arg Value in validationArgInt (could be used for wildcards)
                        case TopSeedAchievement.AchievementValidationGroup.BecomeNumber1WithNumberOfTimeDifferentPlayers:
                            // Collects distinct ints. The retro-compatibility path passes career
                            // numbers here, so the count is the number of different careers
                            // reported. Progress is that count over the target.
                            if (!data.savedArgsInt.Contains(argInts[0]))
                                data.savedArgsInt.Add(argInts[0]);

                            if (achievementTarget > 0)
                            {
                                data.savedArgInt = data.savedArgsInt.Count;
                                data.achievementProgress = Util.Clamp(data.savedArgsInt.Count / (float)achievementTarget, 0f, 1f);
                            }
                            break;

                        #region Events
                        case TopSeedAchievement.AchievementValidationGroup.EventsGetReputationXFromEvent:
                        case TopSeedAchievement.AchievementValidationGroup.EventsCollectXRewardFromEvent:
                        {
                            // Applies only when the first string equals the campaign id in the
                            // definition's first validation string and the reported value beats
                            // the saved one. Progress is value over target, so 250 of 500 gives
                            // 0.5. Lower or equal values leave the record untouched.
                            if (argStrings != null && argStrings.Count > 0 && !string.IsNullOrEmpty(argStrings[0]) && achievement.validationArgsString != null && achievement.validationArgsString.Count > 0 && achievement.validationArgsString[0] == argStrings[0] && argInts != null && argInts.Count > 0 && argInts[0] > data.savedArgInt)
                            {
                                data.savedArgInt = argInts[0];
                                data.achievementProgress = Util.Clamp(data.savedArgInt / (float)achievementTarget, 0f, 1f);
                            }
                        }
                        break;
                    
                        case TopSeedAchievement.AchievementValidationGroup.EventsWinAllEventsFromList:
                        {
                            // Runs only when the events manager exists and the reported campaign
                            // is one of the listed campaigns. The count is then rebuilt from the
                            // events manager over all listed campaigns, not only the reported one.
                            if (argStrings != null && argStrings.Count > 0 && !string.IsNullOrEmpty(argStrings[0]) && InGameEventsManager.Instance != null && achievement.validationArgsString != null && achievement.validationArgsString.Contains(argStrings[0]))
                            {
                                InGameEventsManager instance = InGameEventsManager.Instance;

                                int nbTargets = achievement.validationArgsString.Count;
                                int nbFinded = 0;
                                for(int i=0; i< achievement.validationArgsString.Count;++i)
                                {
                                    List<GameState.InGameEventTournamentResult> eventCampaignResults = instance.GetResultsForCampaignTournament(achievement.validationArgsString[i]);
                                    int numPlayerWins, numPlayerLosses, numChampionWins, numChampionLosses, numRoundsToWin;
                                    instance.GetBestNumberOfRoundsWon(eventCampaignResults, out numPlayerWins, out numPlayerLosses, out numChampionWins, out numChampionLosses, out numRoundsToWin);
                                    // A campaign counts as won in full when its best result has at
                                    // least one player win and as many wins as rounds to win.
                                    if(numPlayerWins > 0 && numPlayerWins == numRoundsToWin)
                                        nbFinded++;
                                }
                                // Progress only moves up: it changes when the recount exceeds the
                                // saved count. Two of three campaigns give 2/3 ≈ 0.67.
                                if(data.savedArgInt < nbFinded)
                                {
                                    data.savedArgInt = nbFinded;
                                    data.achievementProgress = Util.Clamp(nbFinded/ (float)nbTargets, 0f, 1f);
                                }
                            }
                        }
                        break;

                        case TopSeedAchievement.AchievementValidationGroup.WinXTournamentsFromEvents:
                        {
                            if (argStrings != null && argStrings.Count > 0 && !string.IsNullOrEmpty(argStrings[0]) && InGameEventsManager.Instance != null && achievement.validationArgsString != null && achievement.validationArgsString.Contains(argStrings[0]))
                            {
                                InGameEventsManager instance = InGameEventsManager.Instance;

                                // The target comes straight from validationArgInt, not from the
                                // daily random target. The total is the tournaments won
                                // (numChampionWins) summed over the campaigns that were won in full.
                                int nbTargets = achievement.validationArgInt;
                                int nbFinded = 0;
                                for(int i=0; i< achievement.validationArgsString.Count;++i)
                                {
                                    List<GameState.InGameEventTournamentResult> eventCampaignResults = instance.GetResultsForCampaignTournament(achievement.validationArgsString[i]);
                                    int numPlayerWins, numPlayerLosses, numChampionWins, numChampionLosses, numRoundsToWin;
                                    instance.GetBestNumberOfRoundsWon(eventCampaignResults, out numPlayerWins, out numPlayerLosses, out numChampionWins, out numChampionLosses, out numRoundsToWin);
                                    if(numPlayerWins > 0 && numPlayerWins == numRoundsToWin)
                                        nbFinded+= numChampionWins;
                                }
                                // Progress only moves up, as in the previous group. For example,
                                // two full campaigns with 3 and 2 tournaments won, against a
                                // target of 10, give 0.5.
                                if(data.savedArgInt < nbFinded)
                                {
                                    data.savedArgInt = nbFinded;
                                    data.achievementProgress = Util.Clamp(nbFinded/ (float)nbTargets, 0f, 1f);
                                }
                            }
                        }
                        break;
                        #endregion
                        // Groups without a case leave the record unchanged.
                        default:
                            break;

                    }
                }
                // Runs for each record that passed the filters, whatever its group, so a progress
                // of exactly 1 completes the record here. Completing one record queues full-screen
                // notifications for all finished records whose animation has not played, when a
                // notification component is set.
                if (data.achievementProgress == 1f && !data.achievementDone)
                {
                    data.achievementDone = true;
                    Instance.DisplayAllScreenNotification();

                    // The analytics call sends the definition's id and family level with the
                    // current screen name.
                    AppAnalytics.achievementCompleted(achievement.achievementId, achievement.familyLevel, Game.gameState.screenName.ToString());
                }
            }
            // The progress goes to the platform's achievements service.
            SendProgressOfAllAchievements();
        }

        /// <summary>
        /// Logs the state of an achievement after a refresh
        /// </summary>
        private void LogAchievement(TopSeedAchievement.AchievementValidationGroup validationGroup, List<int> argInts, List<string> argStrings, bool argBool, GameState.AchievementData data, TopSeedAchievement definition)
        {
            // Builds three pipe-separated sections: the call args, the definition's group and
            // arguments, and the saved counters. It then adds a summary in the form "[id] : saved
            // / validationArgInt -> progress". For dailies with a random target, the summary shows
            // the negative validationArgInt rather than the rolled target.
            string args = string.Empty;
            if (argInts != null && argInts.Count > 0)
            {
                args += "| int: ";
                foreach (int argInt in argInts)
                    args = args + argInt + ",";
            }
            if (argStrings != null && argStrings.Count > 0)
            {
                args += "| str: ";
                foreach (string argString in argStrings)
                    args = args + argString + ",";
            }
            args = args + "| bool: " + argBool + " ";

            string definitionLog = definition.achievementId + " | validation : " + definition.validationGroup;
            definitionLog = definitionLog + "| int: " + definition.validationArgInt;
            if (definition.validationArgsString != null && definition.validationArgsString.Count > 0)
            {
                definitionLog += "| str: ";
                foreach (string validationString in definition.validationArgsString)
                    definitionLog = definitionLog + validationString + ",";
            }

            string datasLog = "| int: " + data.savedArgInt;
            if (data.savedArgsInt != null && data.savedArgsInt.Count > 0)
            {
                datasLog += "| ints: ";
                foreach (int savedInt in data.savedArgsInt)
                    datasLog = datasLog + savedInt + ",";
            }
            if (data.savedArgsString != null && data.savedArgsString.Count > 0)
            {
                datasLog += "| strings: ";
                foreach (string savedString in data.savedArgsString)
                    datasLog = datasLog + savedString + ",";
            }

            string details = " definition = " + definitionLog + "\nargs = " + args + " \ndatas = " + datasLog;
            string summary = "[" + data.achievementId + "] : " + data.savedArgInt + " / " + definition.validationArgInt + " -> " + data.achievementProgress + "\n";

            // Reports Completed only while progress is 1 and the done flag is still false. A call
            // made after RefreshProgress has set the flag reports In Progress instead.
            if (data.achievementProgress == 1f && !data.achievementDone)
                LogManager.DebugLog("AchievementsManager> Achievement Completed : " + summary + details, "Achievements");
            else if (data.hasFailed)
                LogManager.DebugLog("AchievementsManager> Achievement Failed : " + summary + details, "Achievements");
            else
                LogManager.DebugLog("AchievementsManager> Achievement In Progress : " + summary + details, "Achievements");
        }
        #endregion

        #region FailAchievement (for all achievements with the right validation group)
        /// <summary>
        /// Succeed for the moment, fail only if it respect one of the conditions
        /// </summary>
        /// <param name="validationGroup">The right validation group</param>
        /// <param name="argStrings">The argument strings to compare with</param>
        /// <param name="argInts">The argument ints to compare with </param>
        public void FailAchievement(TopSeedAchievement.AchievementValidationGroup validationGroup, List<string> argStrings, List<int> argInts = null)
        {
            // Walks the definitions rather than the records. It acts only on ShortLived
            // definitions of the given group whose record exists and is active, not done and not
            // failed.
            if (GameConfiguration.topSeedAchievementObject != null)
            {
                foreach (var achievement in GameConfiguration.topSeedAchievementObject.definitions)
                {
                    if (achievement != null && achievement.validationGroup == validationGroup && achievement.achievementType == TopSeedAchievement.AchievementType.ShortLived)
                    {
                        if (!m_AllAchievements.ContainsKey(achievement.achievementId))
                            continue;

                        GameState.AchievementData data = m_AllAchievements[achievement.achievementId];
                        if (data != null && data.achievementActive && !data.achievementDone && !data.hasFailed)
                        {
                            switch (validationGroup)
                            {
                                // Fail if the given string is the first validation arg string
                                case TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement:
                                    {
                                        // Fails when the reported id is the opponent named in the
                                        // definition's first validation string.
                                        if (argStrings[0] == achievement.validationArgsString[0])
                                        {
                                            FailAchievement(data.achievementId);
                                        }
                                    }
                                    break;

                                // Fail if the given age is above the validation arg int
                                case TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge:
                                    {
                                        // Fails when the reported age is over the age limit held
                                        // in validationArgInt.
                                        if(argInts[0]>achievement.validationArgInt)
                                        {
                                            FailAchievement(data.achievementId);
                                        }
                                    }
                                    break;

                                // The player didn't succeed 
                                case TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge:
                                    {
                                        if (argInts[0] > achievement.validationArgInt)
                                        {
                                            FailAchievement(data.achievementId);
                                        }
                                        // savedArgInt is set to the record's progress, as 0 or 1,
                                        // whether or not the record failed.
                                        data.savedArgInt = (int)data.achievementProgress;
                                    }
                                    break;

                                // Problem there
                                default:
                                    // Any other group that reaches here is logged and ignored.
                                    Debug.LogError("Cant find " + validationGroup);
                                    break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Fail Achievement (only for one achievement)
        /// <summary>
        /// Fails one short-lived achievement
        /// </summary>
        /// <param name="achievementId">The wanted achievement</param>
        public void FailAchievement(string achievementId)
        {
            // Unknown ids are ignored. Only ShortLived definitions can fail; for any other type
            // the call only writes a log line, so the age-limited groups in RefreshProgress never
            // fail records of other types.
            if (m_AllAchievements.ContainsKey(achievementId))
            {
                GameState.AchievementData data = m_AllAchievements[achievementId];
                TopSeedAchievement achievement = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId);

                if (achievement.achievementType == TopSeedAchievement.AchievementType.ShortLived)
                {
                    // RefreshProgress and FailAchievement skip a failed record, and
                    // GetToDisplayPlayerProfileAchievements places it last. Only
                    // ResetAchievementData clears the flag.
                    data.hasFailed = true;
                    LogManager.DebugLog("AchievementsManager> Fail Achievement : " + achievementId + " FAILED!", "Achievements");
                }
                else
                {
                    LogManager.DebugLog("AchievementsManager> Error, can not fail : " + achievementId + ", this is not a SHORT-LIVED achievement!", "Achievements");
                }
            }
        }
        #endregion

        #region GooglePlay or Game Center

        /// <summary>
        /// This calls for all achievements in the achievementsManager and sends their progress to the platform achievements service
        /// </summary>
        public void SendProgressOfAllAchievements()
        {
            if (GameConfiguration.topSeedAchievementObject == null)
            {
                Debug.LogError("No game configuration");
                return;
            }

            // Nothing is sent unless the local user is signed in to the platform service.
            if (Social.localUser.authenticated)
            {
                foreach (GameState.AchievementData achievementData in m_AllAchievements.Values)
                {
                    string idAchievement = achievementData.achievementId;
                    // Progress is kept from 0 to 1, but Social.ReportProgress takes a percentage,
                    // so 0.45 is sent as 45.
                    float progressAchievement = achievementData.achievementProgress * 100;

                    TopSeedAchievement achievementDefinition = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(idAchievement);

                    // A missing definition logs an error and ends the whole pass, so records after
                    // it are not reported in that call.
                    if (achievementDefinition == null)
                    {
                        Debug.LogError("Unable to find Achievement Definition: " + idAchievement);
                        return;
                    }

                    // The id sent is achievementdIdANDROID. Records whose id is empty or the text
                    // TBD are skipped.
                    if (achievementDefinition.achievementdIdANDROID != string.Empty && achievementDefinition.achievementdIdANDROID != "TBD")
                    {
                        Social.ReportProgress(achievementDefinition.achievementdIdANDROID, progressAchievement, CallBackProgressReported);
                    }
                }
            }
        }
        /// <summary>
        /// This call gets all achievement instances from the Game Center
        /// It uses the Social.LoadAchievements function to retrieve the Game Center achievements
        /// </summary>
        public void GetAchievementsFromGameCenter()
        {
            // Loads asynchronously. The callback only logs each achievement's id, percentage,
            // completion flag and last report date, and changes no manager state.
            Social.LoadAchievements(achievements =>
            {
                if (achievements != null && achievements.Length > 0)
                {
                    Debug.Log("Got " + achievements.Length + " achievement instances");

                    string myAchievements = "My achievements:\n";
                    foreach (IAchievement achievement in achievements)
                    {
                        myAchievements +=
                            "\t" + achievement.id +
                            " " + achievement.percentCompleted + /* floating number from 0 to 100 */
                            " " + achievement.completed + /* bool */
                            " " + achievement.lastReportedDate + "\n"; /* DateTime */
                    }

                    Debug.Log(myAchievements);
                }
                else
                    Debug.LogError("No achievements returned");
            });
        }

        /// <summary>
        /// The result of each progress report is ignored.
        /// </summary>
        private void CallBackProgressReported(bool result) { }
        #endregion

        // -----------------------------
        // Notification and claim logic
        // -----------------------------

        #region Credit achievements
        /// <summary>
        /// Crediting the player if the achievement is done and if the achievement is active too
        /// </summary>
        /// <param name="achievementId">The wanted achievement</param>
        public void CreditAchievement(string achievementId) 
        {
            // Requires a managed profile, a known id and loaded definitions; otherwise it returns
            // without logging.
            DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();

            if (player == null || !m_AllAchievements.ContainsKey(achievementId) || GameConfiguration.topSeedAchievementObject == null)
                return;

            GameState.AchievementData data = m_AllAchievements[achievementId];
            TopSeedAchievement achievement = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId);

            // Only a finished, active, unfailed record whose reward is still unclaimed can be
            // credited. A second call for the same record stops here instead of paying twice.
            if (!data.achievementDone || data.hasFailed || !data.achievementActive || data.achievementRewardCollected)
            {
                LogManager.DebugLog("AchievementsManager> CreditAchievement : Failed, invalid state for " + achievementId , "Achievements");
                return;
            }

            // Analytics is recorded before the reward is applied, so it is sent even when the
            // reward below cannot be parsed or its type has no case.
            AppAnalytics.achievementRewardCollected(achievement.achievementId, achievement.familyLevel);

            int amount = 0;
            bool res = false;
            // Reward types without a case credit nothing and leave the record uncollected.
            switch (achievement.rewardType)
            {
                case EffectTypes.HC:
                    // The numeric reward types parse rewardValue as an int. On failure an error is
                    // logged and the record stays uncollected, so the claim can be tried again. On
                    // success the record is marked collected before the game state is saved.
                    res = int.TryParse(achievement.rewardValue, out amount);
                    if (res)
                    {
                        player.inventory.CreditHC(amount);
                        data.achievementRewardCollected = true;

                        LogManager.DebugLog("AchievementsManager> CreditAchievement : HC : " + amount, "Achievements");
                        Game.SaveGameState();
                    }
                    else
                        Debug.LogError("Achievement : Collect : unable to parse Achievement definition for " + achievementId);
                    break;

                case EffectTypes.SC:
                    res = int.TryParse(achievement.rewardValue, out amount);
                    if (res)
                    {
                        player.inventory.CreditSC(amount);
                        data.achievementRewardCollected = true;

                        LogManager.DebugLog("AchievementsManager> CreditAchievement : SC : " + amount, "Achievements");
                        Game.SaveGameState();
                    }
                    else
                        Debug.LogError("Achievement : Collect : unable to parse Achievement definition for " + achievementId);
                    break;

                case EffectTypes.UNLIMITED_ENERGY:
                    res = int.TryParse(achievement.rewardValue, out amount);
                    if (res)
                    {
                        player.inventory.CreditUnlimitedEnergyMatch(amount);
                        // Besides crediting unlimited energy matches, this reward also credits the
                        // configured base energy.
                        player.inventory.CreditEnergy(GameConfiguration.energyConfiguration.baseEnergy);
                        data.achievementRewardCollected = true;

                        LogManager.DebugLog("AchievementsManager> CreditAchievement : Unlimited Energy : " + amount, "Achievements");
                        Game.SaveGameState();
                    }
                    else
                        Debug.LogError("Achievement : Collect : unable to parse Achievement definition for " + achievementId);
                    break;

                case EffectTypes.ENERGY_DRINK:
                    res = int.TryParse(achievement.rewardValue, out amount);
                    if (res)
                    {
                        player.inventory.buyEnergyDrink(amount);
                        data.achievementRewardCollected = true;

                        LogManager.DebugLog("AchievementsManager> CreditAchievement : Energy Drink : " + amount, "Achievements");
                        Game.SaveGameState();
                    }
                    else
                        Debug.LogError("Achievement : Collect : unable to parse Achievement definition for " + achievementId);
                    break;

                case EffectTypes.CHEST:
                    // rewardValue is a chest id, which GetChestIDAfterRank turns into the chest
                    // for the player's current rank.
                    BankManager.Instance.CreditChest(GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(achievement.rewardValue, Game.currentGameState.playerProfileDB.player.gameplay.rank), false);
                    data.achievementRewardCollected = true;
                    LogManager.DebugLog("AchievementsManager> CreditAchievement : Chest : " + achievement.rewardValue, "Achievements");
                    Game.SaveGameState();
                    break;

                case EffectTypes.RANDOM_CHEST:
                    // Uses the chest rolled when the daily was activated. If none was stored, the
                    // first configured chest is used instead; with no chest at all, an error is
                    // logged and the record stays uncollected.
                    string randomChest = data.dailyAchievementRandomChest;
                    if (string.IsNullOrEmpty(randomChest) && achievement.randomChestRewardIds.Count > 0)
                    {
                        // Use default chest if not found
                        randomChest = achievement.randomChestRewardIds[0].chestId;
                    }
                    if(!string.IsNullOrEmpty(randomChest))
                    {
                        BankManager.Instance.CreditChest(GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(randomChest, Game.currentGameState.playerProfileDB.player.gameplay.rank), false);
                        data.achievementRewardCollected = true;
                        LogManager.DebugLog("AchievementsManager> CreditAchievement : Chest : " + achievement.rewardValue, "Achievements");
                        Game.SaveGameState();
                    }
                    else
                        Debug.LogError("Achievement : Collect : cannot find Random Chest for " + achievementId);

                    break;
            }  
        }
        #endregion

        #region Daily achievements
        /// <summary>
        /// Resets the daily achievements and activates new ones picked at random with their weights
        /// </summary>
        /// <returns>True if there were daily achievements to pick from</returns>
        public bool RefreshDailyAchievements()
        {
            // The pending count is rebuilt by the loop below. It ends up as the number of finished
            // dailies whose reward is still unclaimed.
            Game.currentGameState.dailyAchievementNotCredited = 0;

            List<string> potentialDailies = new List<string>();
            foreach (KeyValuePair<string, GameState.AchievementData> kv in m_AllAchievements)
            {
                string achievementId = kv.Key;
                GameState.AchievementData data = kv.Value;

                TopSeedAchievement achievement = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId);
                // Only DailyChallenge definitions are touched; records of other types keep their
                // state.
                if (achievement != null && achievement.achievementType == TopSeedAchievement.AchievementType.DailyChallenge)
                {
                    // Nothing left to gain when already first
                    if (achievement.validationGroup == TopSeedAchievement.AchievementValidationGroup.BeatHigherRankedPlayer && Game.currentGameState.playerProfileDB.player.gameplay.rank == 1)
                    {
                        // The reset leaves the record inactive, and it is not added to the draw.
                        ResetAchievementData(data, achievement);
                    }
                    else
                    {
                        bool reset = false;
                        // A finished daily with an unclaimed reward stays active and counts as
                        // pending, keeping its slot. A finished and claimed daily is reset, and it
                        // goes back into the draw only when allowDailyReappear is 1 and it is
                        // unlocked.
                        if (data.achievementActive && data.achievementDone)
                        {
                            if (!data.achievementRewardCollected)
                            {
                                Game.currentGameState.dailyAchievementNotCredited++;
                            }
                            else
                            {
                                reset = true;
                                if (achievement.allowDailyReappear == 1)
                                {
                                    if (Game.currentGameState.currentSeason > 1 || Game.currentGameState.currentCareer > 1 || Game.currentGameState.currentWeek >= achievement.dailyAchievementStartingWeek)
                                    {
                                        potentialDailies.Add(achievementId);
                                    }
                                }
                            }
                        }
                        else if (Game.currentGameState.currentSeason > 1 || Game.currentGameState.currentCareer > 1 || Game.currentGameState.currentWeek >= achievement.dailyAchievementStartingWeek)
                        {
                            // An unfinished or inactive daily is reset and drawable once it is
                            // unlocked: from the second season or career on, or in the first ones
                            // from dailyAchievementStartingWeek onward. A daily that is still
                            // locked keeps its state.
                            reset = true;
                            potentialDailies.Add(achievementId);
                        }

                        if (reset)
                            ResetAchievementData(data, achievement);
                    }
                }
            }

            // With no candidate, the method returns false without activating anything, even when
            // pending dailies exist.
            if (potentialDailies.Count <= 0)
                return false;

            // Sum all the weights
            int sumOfWeights = 0;
            for (int i = 0; i < potentialDailies.Count; i++)
            {
                TopSeedAchievement dailyDefinition = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(potentialDailies[i]);
                sumOfWeights += dailyDefinition.dailyAchievementWeight;
            }

            LogManager.DebugLog("AchievementsManager> Daily Achievement : Queue : " + Game.currentGameState.dailyAchievementNotCredited, "Achievements");

            // The number of dailies to show comes from a configuration text; a value that is not
            // an integer falls back to 1.
            string dailyNumberInformation = GameConfiguration.achievementInformationsObject.GetAchievementInformation("ID_ACHIEVEMENT_DAILY_CHALLENGES_NUMBER");
            int dailyNumber = 1;
            if (!int.TryParse(dailyNumberInformation, out dailyNumber))
                dailyNumber = 1;

            // Pending dailies use up slots first: with 2 slots and 1 pending daily, one new daily
            // is drawn; with 2 pending, none is drawn.
            if (Game.currentGameState.dailyAchievementNotCredited < dailyNumber)
            {
                for (int n = Game.currentGameState.dailyAchievementNotCredited; n < dailyNumber; n++)
                {
                    if (potentialDailies.Count > 0)
                    {
                        // Pick a daily achievement with its weight
                        float randomValueBetween = UnityEngine.Random.Range(0f, (float)sumOfWeights);
                        // This is a weighted draw without replacement. A roll in [0, total] picks
                        // the first candidate whose running weight sum reaches it; that weight
                        // then leaves the total and the candidate leaves the list. With weights 1,
                        // 3 and 6, a roll of 2.5 passes 1 and stops at 4, picking the second
                        // candidate, and the total becomes 7.
                        int pickedIndex = 0;
                        int cumuleValue = 0;
                        for (int i = 0; i < potentialDailies.Count; i++)
                        {
                            TopSeedAchievement dailyDefinition = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(potentialDailies[i]);
                            cumuleValue += dailyDefinition.dailyAchievementWeight;
                            if (randomValueBetween <= cumuleValue)
                            {
                                pickedIndex = i;
                                sumOfWeights -= dailyDefinition.dailyAchievementWeight;
                                break;
                            }
                        }

                        string pickedId = potentialDailies[pickedIndex];
                        if (m_AllAchievements.ContainsKey(pickedId))
                        {
                            GameState.AchievementData pickedData = m_AllAchievements[pickedId];
                            TopSeedAchievement pickedDefinition = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(pickedId);
                            // Resetting again rerolls any random target before activation. A
                            // reward chest is then rolled for the newly active daily.
                            ResetAchievementData(pickedData, pickedDefinition);
                            pickedData.achievementActive = true;
                            PickRandomChestForDailyAchievement(pickedData.achievementId);
                            LogManager.DebugLog("AchievementsManager> Daily Achievement : ACTIVATING : " + pickedId, "Achievements");
                        }
                        potentialDailies.RemoveAt(pickedIndex);
                    }
                    else
                        break;
                }
            }
            // True means candidates existed, even if no slot was free.
            return true;
        }
        #endregion

        #region social features : show / notify
        /// <summary>
        /// Display the achievement if is had something to be collected
        /// </summary>
        /// <param name="source">The 'Source' of the click on the button</param>
        /// <param name="toDoAfterClosing">What we should do after the login</param>
        public void DisplayAchievementsUI(string source, Action toDoAfterClosing)
        {
            if (Social.localUser.authenticated && PersistentData.Instance.InternetAvailability)
                Social.ShowAchievementsUI();
            else
                GameCenterPopupManager.Instance.OpenPopupSignInToGameCenter(toDoAfterClosing);
        }
        /// <summary>
        /// Allow the achievement notification animation to be displayed
        /// </summary>
        public void AllowAchievementNotifications()
        {
            // Sets the notification component's AllowNotifications flag; nothing in this class
            // clears it.
            if (m_AchievementNotification != null)
                m_AchievementNotification.AllowNotifications = true;
        }
        #endregion

        #region User Helpers
        /// <summary>
        /// Displays all the achievement that we missed (while we were not in the game)
        /// </summary>
        public void DisplayAllScreenNotification()
        {
            // Without a notification component the method returns before touching any record, so
            // finished records keep their unplayed flag for a later call.
            if (m_AchievementNotification == null)
                return;

            List<string> listIds = new List<string>();
            foreach (KeyValuePair<string, GameState.AchievementData> data in m_AllAchievements)
            {
                // Each finished record is flagged as played when it is queued, so it is shown only
                // once. ResetAchievementData clears the flag.
                if (data.Value.achievementDone && !data.Value.allScreenAnimationPlayed)
                {
                    data.Value.allScreenAnimationPlayed = true;
                    listIds.Add(data.Value.achievementId);
                }
            }

            // The queue is ordered by displayLevelAllScreen, lowest first.
            AchievementComparer comparer = new AchievementComparer(AchievementComparer.ComparingRule.DisplayAllScreen);
            listIds.Sort(comparer);

            foreach (string achievementId in listIds)
                m_AchievementNotification.RequestDisplayAchievement(achievementId);
        }

        /// <summary>
        /// Debug function : 
        /// Reset achievement (daily : reset with new one, regular : reset progress)
        /// </summary>
        /// <param name="achievementId">The String of the wanted achievement to reset</param>
        public void DebugResetAchievement(string achievementId)
        {
            // Resets the record through ResetAchievementData. A daily becomes inactive with a new
            // random target, while other types restart active at zero. Unknown ids do nothing.
            TopSeedAchievement achievement = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId);
            if (m_AllAchievements.ContainsKey(achievementId))
                ResetAchievementData(m_AllAchievements[achievementId], achievement);
        }

        /// <summary>
        /// The function to reset the achievement data
        /// </summary>
        /// <param name="achievementData">The achievement data</param>
        /// <param name="topSeedAchievementDefinition">The definition of the achievement's data</param>
        void ResetAchievementData(GameState.AchievementData achievementData, TopSeedAchievement topSeedAchievementDefinition)
        {
            // Dailies stay inactive until a draw activates them; every other type is active from
            // creation or reset.
            achievementData.achievementActive = topSeedAchievementDefinition.achievementType == TopSeedAchievement.AchievementType.DailyChallenge ? false : true;

            achievementData.achievementDone = false;
            achievementData.achievementId = topSeedAchievementDefinition.achievementId;
            achievementData.achievementProgress = 0f;
            achievementData.achievementRewardCollected = false;
            achievementData.allScreenAnimationPlayed = false;
            achievementData.hasFailed = false;
            // All counters and both argument lists are cleared. dailyValidationArgInt changes only
            // if a new target is rolled below, and dailyAchievementRandomChest is left as it is.
            achievementData.savedArgInt = 0;

            achievementData.savedArgsString.Clear();
            achievementData.savedArgsInt.Clear();

            // If there is a value to randomize for target, then daily achievements are changed to have a new target value
            if (topSeedAchievementDefinition.achievementType == TopSeedAchievement.AchievementType.DailyChallenge)
            {
                  if (topSeedAchievementDefinition.validationArgInt < 0)
                  {
                    // UnityEngine.Random.Range with ints excludes the maximum, so a min of 3 and a
                    // max of 8 yield 3 to 7.
                    int value = UnityEngine.Random.Range(topSeedAchievementDefinition.validationArgIntRandomMin, topSeedAchievementDefinition.validationArgIntRandomMax);
                    achievementData.dailyValidationArgInt = value;
                  }
            }
        }
        /// <summary>
        /// Get all achievements in Achievements Manager that aren't done or done but not collected
        /// </summary>
        /// <returns>List string of achievementId</returns>
        List<string> GetAllAchievementsWithIncrementalRegrouped()
        {
            // Lists active records. Incremental records with a family id other than -1 are
            // gathered per family and reduced to one representative per family. The result is not
            // sorted; callers sort it.
            List<string> returnList = new List<string>();
            
            // Get all info for families
            Dictionary<int, List<string>> infoFamilies = new Dictionary<int, List<string>>();
            foreach (KeyValuePair<string, GameState.AchievementData> data in m_AllAchievements)
            {
                GameState.AchievementData achievementData = data.Value;
                TopSeedAchievement achievement = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(data.Key);

                // For all active achievements
                if (achievementData.achievementActive && achievement != null)
                {
                    // Incremental achievements with a family are collapsed to one entry per family. Every
                    // other active achievement is listed as it is.
                    if (achievement.achievementType == TopSeedAchievement.AchievementType.Incremental && achievement.familyId != -1)
                    {
                        // If the family does not exist, the family are put into the local dictionary name infoFamilies
                        if (!infoFamilies.ContainsKey(achievement.familyId))
                            infoFamilies.Add(achievement.familyId, new List<string>());

                        infoFamilies[achievement.familyId].Add(achievement.achievementId);
                    }
                    else
                    {
                        returnList.Add(achievementData.achievementId);
                    }
                }
            }

            // Take the first achievement in order to collect, if no achievements claimable, the first not done is taking, if no achievements left the last is taken
            foreach (KeyValuePair<int, List<string>> kv in infoFamilies) { 
                // Three passes pick each family's representative. First comes the lowest-level
                // record that is finished but unclaimed; failing that, the lowest-level record
                // that is neither finished nor claimed, failed ones included; failing that, the
                // highest-level record that is finished and claimed. With level 1 claimed, level 2
                // finished and unclaimed, and level 3 unfinished, level 2 is shown.
                string bestId = null;

                // Keep done and claimable left (min done level)
                foreach (string achievementId in kv.Value)
                {
                    GameState.AchievementData currentData = m_AllAchievements[achievementId];
                    TopSeedAchievement currentDefinition = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId);
                    TopSeedAchievement bestDefinition = bestId != null ? GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(bestId) : null;

                    if (currentData.achievementDone && !currentData.achievementRewardCollected)
                    {
                        if (bestDefinition == null || currentDefinition.familyLevel < bestDefinition.familyLevel)
                        {
                            bestId = achievementId;
                        }
                    }
                }
                if (bestId != null)
                {
                    returnList.Add(bestId);
                    continue;
                }

                // Keep undone
                foreach (string achievementId in kv.Value)
                {
                    GameState.AchievementData currentData = m_AllAchievements[achievementId];
                    TopSeedAchievement currentDefinition = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId);
                    TopSeedAchievement bestDefinition = bestId != null ? GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(bestId) : null;

                    if (!currentData.achievementDone && !currentData.achievementRewardCollected)
                    {
                        if (bestDefinition == null || currentDefinition.familyLevel < bestDefinition.familyLevel)
                        {
                            bestId = achievementId;
                        }
                    }
                }
                if (bestId != null)
                {
                    returnList.Add(bestId);
                    continue;
                }

                // Keep done and claimed
                foreach (string achievementId in kv.Value)
                {
                    GameState.AchievementData currentData = m_AllAchievements[achievementId];
                    TopSeedAchievement currentDefinition = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId);
                    TopSeedAchievement bestDefinition = bestId != null ? GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(bestId) : null;

                    if (currentData.achievementDone && currentData.achievementRewardCollected)
                    {
                        if (bestDefinition == null || currentDefinition.familyLevel > bestDefinition.familyLevel)
                        {
                            bestId = achievementId;
                        }
                    }
                }
                if (bestId != null)
                {
                    returnList.Add(bestId);
                    continue;
                }

                // Reached only when no record of the family fits any of the three passes; the
                // family is then left out.
                Debug.LogError("Impossible to get a current achievement for the family : " + kv.Key);
            }

            return returnList;
        }
        #endregion

        #region Retro compatibility : reset achievement / add new ones / migration of save
        /// <summary>
        /// Calls all the retro compatibility functions
        /// </summary>
        public void RetroCompatibilityAchievements()
        {
            // Needs a loaded game state. Without one it logs and returns before setting the
            // session flag, so it can run later.
            if (Game.currentGameState == null)
            {
                Debug.LogError("Error : cant retro compatibility if no save");
                return;
            }

            if (RetroCompatibiliteDone)
                return;
            // The flag is set before any work, so even a run that returns early is not repeated in
            // this session.
            RetroCompatibiliteDone = true;

            // Specific : do it before everything
            if (Game.currentGameState.achievementsRetrocompatibilityReputationDone == false)
            {
                // Converts the event reputation records once per save, so that each holds a raw
                // value out of validationArgInt.
                if (m_AllAchievements != null && GameConfiguration.topSeedAchievementObject != null)
                {
                    Dictionary<int, int> valuesOfReputationByFamily = new Dictionary<int, int>();
                    foreach (KeyValuePair<string, GameState.AchievementData> kv in m_AllAchievements)
                    {

                        if (kv.Value == null)
                            continue;

                        GameState.AchievementData data = kv.Value;
                        TopSeedAchievement achievement = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(kv.Key);
                        if (achievement != null)
                        {
                            if (achievement.validationGroup == TopSeedAchievement.AchievementValidationGroup.EventsGetReputationXFromEvent)
                            {
                                // With validationArgInt 2000 and progress 0.5, the step is 20 and
                                // the value is 50 × 20 = 1000, clamped to 0..2000.
                                int newValue = achievement.validationArgInt / 100;
                                int oldValue = (int)(data.achievementProgress * 100) * (newValue);
                                int finalValue = Util.Clamp(oldValue, 0, achievement.validationArgInt);

                                if (!valuesOfReputationByFamily.ContainsKey(achievement.familyId))
                                    valuesOfReputationByFamily.Add(achievement.familyId, 0);

                                // Within a family, each record receives the largest value reached
                                // so far in that family during this pass, so records visited later
                                // share the family's best value.
                                if (valuesOfReputationByFamily[achievement.familyId] < finalValue)
                                {
                                    valuesOfReputationByFamily[achievement.familyId] = finalValue;
                                }

                                data.savedArgInt = valuesOfReputationByFamily[achievement.familyId];
                            }
                        }
                    }
                    // The save flag is set only when the dictionary and definitions were
                    // available; otherwise the conversion is tried again on a later run.
                    Game.currentGameState.achievementsRetrocompatibilityReputationDone = true;
                }
            }

            // The event progress sync runs on every pass that gets past the session flag, before
            // the once-per-save check below.
            RetroCompatibilityEvents();

            if (Game.currentGameState.achievementsRetroCompatibilteDone)
                return;

            // From here to the end, RefreshProgress skips DailyChallenge definitions, so history
            // replayed below does not advance current dailies.
            m_RetrocompatibilityInProgress = true;


            // Replays saved history through RefreshProgress in this order: calendar results, rank
            // logs, career history and match facts.
            RetrocompatibilityCalendarSave();
            RetrocompatibilityRankEvolution();
            RetrocompatibilityEndOfCareer();
            RetrocompatibilityMatchFacts();

            // In progress
            {
                // For the normal tournament now in progress, each match the player took part in
                // that already has a winner is replayed for the face-to-face group.
                Tournament activeTournament = Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, null);
                if (activeTournament != null)
                {
                    PlayerProfileId playerId = Game.currentGameState.playerProfileDB.player.id;

                    foreach (TournamentTurn turn in activeTournament.turns)
                    {
                        foreach (TournamentMatch match in turn.matches)
                        {
                            if (match.IsParticipant(playerId))
                            {
                                PlayerProfileId winnerId = match.GetWinner();
                                if (winnerId != null)
                                {
                                    // The player won when the winner's profile type is PLAYABLE. The
                                    // first non-player participant is taken as the opponent.
                                    bool playerWon = winnerId.type == ProfileType.PLAYABLE;
                                    string npcId = string.Empty;
                                    
                                    for (int i = 0; i < match.participants.Count; ++i)
                                    {
                                        if (match.participants[i].profileId.type != ProfileType.PLAYABLE)
                                        {
                                            npcId = match.participants[i].profileId.id;
                                            break;
                                        }
                                    }

                                    // A match with no non-playable participant is logged instead
                                    // of replayed.
                                    if (npcId != string.Empty)
                                    {
                                        List<string> argString = new List<string>() { npcId };
                                        RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement, argString, playerWon);
                                    }
                                    else
                                        Debug.LogError("Error retro compatibility activeTournament");
                                }
                            }
                        }
                    }
                }
            }


            // Facebook Cloud Auto Save achievement
            if (Game.currentGameState != null && Game.currentGameState.socialInfo != null)
            {
                // An enabled cloud auto-save is reported as 1, which meets a target of 1.
                if (Game.currentGameState.socialInfo.facebookCloudAutoSave)
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.ActivateFacebookAutoSave, 1);

                // Count friend reward received
                if (Game.currentGameState.socialInfo.friendRewardLastGiftIndexes != null && Game.currentGameState.socialInfo.friendRewardLastGiftIndexes.Count > 0)
                {
                    // friendRewardLastGiftIndexes and friendRewardFriendIds are read as parallel
                    // lists: a positive index at position i reports the friend id at the same
                    // position.
                    for (int i = 0; i < Game.currentGameState.socialInfo.friendRewardLastGiftIndexes.Count; i++)
                    {
                        int index = Game.currentGameState.socialInfo.friendRewardLastGiftIndexes[i];
                        if (index > 0)
                        {
                            string id = Game.currentGameState.socialInfo.friendRewardFriendIds[i];
                            RefreshProgress(TopSeedAchievement.AchievementValidationGroup.GetMoneyFromNumberOfTimeDifferentFriends, new List<string> { id });
                        }
                    }
                }
            }

            // Staff & training level
            RefreshProgress(TopSeedAchievement.AchievementValidationGroup.AssembleFullStaffOfLevel, 0);
            // These groups read the current inventory and age and ignore the arg.
            RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge, 0);
            RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel, 0);
            // The once-per-save flag is set only after every replay step, and the daily skip is
            // lifted right after.
            Game.currentGameState.achievementsRetroCompatibilteDone = true;
      
            m_RetrocompatibilityInProgress = false;

        }

        void RetrocompatibilityMatchFacts()
        {
            // Each recorded match reports the player's fastest serve, and the ServeSpeed group
            // keeps the highest value.
            if (Game.currentGameState != null && Game.currentGameState.matchFactsCareer != null && Game.currentGameState.matchFactsCareer.Count > 0)
            {
                for (int i = 0; i < Game.currentGameState.matchFactsCareer.Count; i++)
                {
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.ServeSpeed, Game.currentGameState.matchFactsCareer[i].fastestServePlayer);
                }
            }
        }

        void RetrocompatibilityEndOfCareer()
        {
            if (Game.currentGameState != null && Game.currentGameState.careerHistory != null && Game.currentGameState.careerHistory.Count > 0)
            {
                for (int i = 0; i < Game.currentGameState.careerHistory.Count; i++)
                {
                    // Each career whose best rank was 1 reports its 1-based career number, so the
                    // distinct-value group counts careers that reached first place. Careers 1 and
                    // 3 give a count of 2.
                    if (Game.currentGameState.careerHistory[i].bestRank == 1)
                        RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BecomeNumber1WithNumberOfTimeDifferentPlayers, i + 1);

                }
            }
        }

        void RetrocompatibilityRankEvolution()
        {
            // Runs only when the ranking holds entries and the save is past the first week of the
            // first season.
            if (Game.currentGameState != null && Game.currentGameState.ranking != null && Game.currentGameState.ranking.entries.Count > 0)
            {
                // save state contains ranking section with information about player evolution (seasons, rank)
                if (Game.currentGameState.currentSeason > 1 || Game.currentGameState.currentWeek > 1)
                {
                    RankingModel rankingModel = Game.currentGameState.ranking;
                    DataModelView.PlayerProfile.Id playerId = PlayerHelpers.GetManagedPlayerProfile().id;

                    foreach (RankingWeekLog weekLog in rankingModel.weekLogs)
                    {
                          // Each of the player's weekly logs reports the age for that season
                          // together with the rank, then the rank alone. Once a record finishes or
                          // fails, later logs no longer change it, so log order matters for the
                          // age-limited group.
                          if (weekLog.profileId == playerId)
                          {
                              RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge, new List<int>() { PlayerHelpers.GetAgeFromSeason(weekLog.seasonNumber), weekLog.rank }, false);

                              RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BreakThroughRank, weekLog.rank);
                          }
                    }
                }
            }
        }

        void RetroCompatibilityEvents()
        {
            // Without event or achievement configuration, it logs and returns.
            if (GameConfiguration.inGameEventConfigurationObject == null || GameConfiguration.topSeedAchievementObject == null)
            {
                Debug.LogError("Null configuration");
                return;
            }
            foreach (InGameEventConfiguration eventConfiguration in GameConfiguration.inGameEventConfigurationObject.definitions)
            {
                // Hands each configured event to three InGameEventsManager methods, in this order.
                InGameEventsManager.Instance.SetProgressForAchievementItemsUnlocked(eventConfiguration);
                InGameEventsManager.Instance.SetProgressForAchievementReputation(eventConfiguration);
                InGameEventsManager.Instance.SetProgressForAchievementWinTournament(eventConfiguration);
            }
        }

        void RetrocompatibilityCalendarSave()
        {
            #region OpenRankingOldSteam
            // save state contains calendar of already played tournament. 
            // Parse them to update open ranking for rank 0 achievement
            foreach (TournamentCalendarSave tournamentSave in Game.currentGameState.calendarTournaments)
            {
                // The tournament definition is looked up by season and id; its surface and
                // category feed the tournament-level groups below.
                TournamentDefinition activeTournament = Tournaments.GetTournament(tournamentSave.seasonNumber, tournamentSave.tournamentDefinitionId);

                // iterate over player calendar
                bool isAllMatchWon = true;
                // Every saved match reports the opponent and the result to the face-to-face group,
                // and a win also counts as a match won.
                foreach (TournamentMatchCalendarSave matchSave in tournamentSave.playerTournamentMatchs)
                {
                    // refresh match win for common faces
                    List<string> argString = new List<string>();
                    argString.Add(matchSave.npc.id);
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement, argString, matchSave.playerWon);

                    if (matchSave.playerWon)
                    {
                        RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinTournamentMatches, 1);

                        //count perfect match (15-0 15-0)
                        bool isPerfect = true;
                        // A won match counts as perfect when every one of the opponent's scores is
                        // 0.
                        foreach (int score in matchSave.npcScore)
                        {
                            if (score != 0)
                            {
                                isPerfect = false;
                                break;
                            }
                        }

                        if (isPerfect)
                        {
                            RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinSetWithoutLosingGame, 1);
                        }
                            
                    }
                    else
                    {
                        // One lost match is enough to stop the tournament from counting as won. A
                        // tournament with no saved match stays counted as won.
                        isAllMatchWon = false;
                    }
                }

                // A fully won tournament is reported to each tournament-level group in turn, with
                // its surface, id, season, and the player's age for that season along with the
                // category. Otherwise only the season is reported with an empty id, which can
                // reset the season count without adding a win.
                if (isAllMatchWon)
                {
                    // progress 14
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinTournamentOnSurfaceType, new List<string>() { activeTournament.surfaceId });

                    // progress 15
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinTournamentOnTournamentId, new List<string>() { tournamentSave.tournamentDefinitionId });

                    // progress 16
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIds, new List<string>() { tournamentSave.tournamentDefinitionId });

                    // progress 17 
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIdsInTheSameYear, new List<int>() { tournamentSave.seasonNumber }, new List<string>() { tournamentSave.tournamentDefinitionId });

                    // progress 20 
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason, new List<int>() { tournamentSave.seasonNumber }, new List<string>() { tournamentSave.tournamentDefinitionId });

                    // progress 18
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinAnyTournamentIdsNumberOfTime, new List<string>() { tournamentSave.tournamentDefinitionId });

                    // progress 12
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge, new List<int>() { PlayerHelpers.GetAgeFromSeason(tournamentSave.seasonNumber) }, new List<string>() { activeTournament.categoryId }, false);

                    // progress 19 
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinCareerTitleNumberOfTime, 1);

                }
                else
                    RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason, new List<int>() { tournamentSave.seasonNumber }, new List<string>() { string.Empty });
            }
            #endregion
        }

        /// <summary>
        /// An Achievement can be collected (Done and active)
        /// </summary>
        /// <returns>True if can Collected</returns>
        public bool HasPlayerAnAchievementToCollect()
        {
            // Stops at the first active, finished record with an unclaimed reward; this is the
            // same test GetNumberOfNotificationsToCollect counts.
            foreach (GameState.AchievementData data in m_AllAchievements.Values)
            {
                if (data.achievementDone && data.achievementActive && !data.achievementRewardCollected)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the next achievement to be collected after having collected has achievement
        /// </summary>
        /// <param name="idCollectedAchievement">The collected achievement</param>
        /// <returns>The achievement to be collected after</returns>
        public AchievementDataDefinitionContainer GetNextAchievementAfterCollect(string idCollectedAchievement)
        {
            // Expected to run after CreditAchievement: the id must name an active record whose
            // reward is already collected, otherwise it logs and returns null.
            AchievementDataDefinitionContainer nextAchievement = null;

            if (GameConfiguration.topSeedAchievementObject != null)
            {
                // 1) check achievement exist and is into achievementactivated current list

                #region 1) check achievement exist and is into achievementactivated current list
                if (m_AllAchievements == null || !m_AllAchievements.ContainsKey(idCollectedAchievement) || m_AllAchievements[idCollectedAchievement] == null)
                {
                    Debug.LogError("Cant find " + idCollectedAchievement);
                    return nextAchievement;
                }
                else
                {
                    if (!m_AllAchievements[idCollectedAchievement].achievementActive)
                    {
                        Debug.LogError("Problem : " + idCollectedAchievement + " inactive");
                        return nextAchievement;
                    }
                }
                #endregion

                TopSeedAchievement achievementCollected = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(idCollectedAchievement);
                GameState.AchievementData achievementDataCollected = m_AllAchievements[idCollectedAchievement];

                // 2) check reward is done
                #region 2) check reward is done

                if (!achievementDataCollected.achievementRewardCollected)
                {
                    Debug.LogError("Not collected ? " + idCollectedAchievement);
                    return nextAchievement;
                }

                #endregion


                // 3) if success achievement (type 1), get nextachivement in the family
                #region 3) if success achievement (type 1), get nextachivement in the family
                if (achievementCollected.familyId != -1 && achievementCollected.achievementType == TopSeedAchievement.AchievementType.Incremental)
                {
                    // For an Incremental family member, returns the active record one family level
                    // higher. If none qualifies, the collected record itself is returned.
                    foreach (TopSeedAchievement definition in GameConfiguration.topSeedAchievementObject.definitions)
                    {
                        if (achievementCollected.familyId == definition.familyId && achievementCollected.familyLevel + 1 == definition.familyLevel)
                        {
                            string id = definition.achievementId;

                            if (!m_AllAchievements.ContainsKey(id) || m_AllAchievements[id] == null)
                            {
                                Debug.LogError("Cant find " + id);
                            }
                            else if (!m_AllAchievements[id].achievementActive)
                            {
                                Debug.LogError("Problem : " + id + " inactive");
                            }
                            else
                            {
                                return new AchievementDataDefinitionContainer(m_AllAchievements[id], definition);
                            }
                        }
                    }
                    nextAchievement = new AchievementDataDefinitionContainer(achievementDataCollected , achievementCollected);
                }
                #endregion

                // 4) if daily allowDailyReappear -> activated
                else if (achievementCollected.achievementType == TopSeedAchievement.AchievementType.DailyChallenge)
                {
                    // A daily is replaced only while dailyAchievementNotCredited is above zero. At
                    // zero, the collected daily is returned as it is and stays active.
                    if (Game.currentGameState.dailyAchievementNotCredited == 0)
                    {
                        nextAchievement = new AchievementDataDefinitionContainer(achievementDataCollected, achievementCollected);
                    }
                    else
                    {
                        // Otherwise the collected daily is reset, which deactivates it and rerolls
                        // its target, before a replacement is drawn.
                        ResetAchievementData(achievementDataCollected, achievementCollected);

                        // 7) else spawn value of all daily achievement in catalog - the achievements activated/done/notdone)+ the collected achievement (if this one permit reappear)
                        List<string> potentialReactivated = new List<string>();
                        foreach (TopSeedAchievement asset in GameConfiguration.topSeedAchievementObject.definitions)
                        {
                            if (asset.achievementType == TopSeedAchievement.AchievementType.DailyChallenge)
                            {
                                if (!m_AllAchievements.ContainsKey(asset.achievementId) || m_AllAchievements[asset.achievementId] == null)
                                {
                                    Debug.LogError("Cant find " + asset.achievementId);
                                }
                                else
                                {
                                    GameState.AchievementData data = m_AllAchievements[asset.achievementId];
                                    // Candidates are inactive, unfinished dailies with progress
                                    // under 1. The unlock test here reads
                                    // dailyAchievementStartingWeek from the collected definition
                                    // for every candidate.
                                    if (!data.achievementActive && !data.achievementDone && data.achievementProgress < 1f)
                                    {
                                        if (Game.currentGameState.currentSeason > 1 || Game.currentGameState.currentCareer > 1 || Game.currentGameState.currentWeek >= achievementCollected.dailyAchievementStartingWeek)
                                        {
                                            potentialReactivated.Add(data.achievementId);
                                        }
                                    }
                                }
                            }
                        }

                        // 8) add the id of the collected achievement if needed
                        if (achievementCollected.allowDailyReappear == 1)
                        {
                            // The collected daily joins the candidates again only when
                            // allowDailyReappear is 1.
                            if (Game.currentGameState.currentSeason > 1 || Game.currentGameState.currentCareer > 1 || Game.currentGameState.currentWeek >= achievementCollected.dailyAchievementStartingWeek)
                            {
                                potentialReactivated.Add(achievementCollected.achievementId);
                            }
                        }

                        // 9) if no daily achievement replaced : show same collected achievement
                        if (potentialReactivated.Count == 0)
                        {
                            nextAchievement = new AchievementDataDefinitionContainer(achievementDataCollected, achievementCollected);
                        }
                        else
                        {
                            // deduce number of achievement remaining to collect -1
                            Game.currentGameState.dailyAchievementNotCredited--;

                            // 10) take the wildcard value before to activate a daily achivement (sum all values)
                            int valueOfTheWild = 0;
                            // The pending count drops by one before the draw. The draw uses the
                            // same running-sum rule as RefreshDailyAchievements, but it picks a
                            // single daily and rolls no chest for it, so its
                            // dailyAchievementRandomChest keeps whatever was stored before.
                            for (int i = 0; i < potentialReactivated.Count; i++)
                            {
                                TopSeedAchievement dailyDefToView = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(potentialReactivated[i]);
                                valueOfTheWild += dailyDefToView.dailyAchievementWeight;
                            }

                            // 11) get a value between 0 and above, the get the daily achievement corresponding to such a value in the sum
                            float randomValueBetween = UnityEngine.Random.Range(0f, (float)valueOfTheWild);
                            int indexOfWild = 0;
                            int cumuleValue = 0;

                            for (int i = 0; i < potentialReactivated.Count; i++)
                            {
                                TopSeedAchievement dailyDefToView = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(potentialReactivated[i]);
                                cumuleValue += dailyDefToView.dailyAchievementWeight;

                                if (randomValueBetween <= cumuleValue)
                                {
                                    indexOfWild = i;
                                    break;
                                }
                            }

                            // 12) activate this daily achivement in user data (and deactivte it in the asset)
                            string testxxx = potentialReactivated[indexOfWild];
                            GameState.AchievementData achievementDataCollectedx = m_AllAchievements[testxxx];
                            TopSeedAchievement achievementCollectedx = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(testxxx);
                            
                            ResetAchievementData(achievementDataCollectedx, achievementCollectedx);
                            // The newly activated record is returned.
                            m_AllAchievements[testxxx].achievementActive = true;
                            nextAchievement = new AchievementDataDefinitionContainer(achievementDataCollectedx, achievementCollectedx);
                        }
                    }
                }
                else
                {
                    // Other types return the collected record.
                    nextAchievement = new AchievementDataDefinitionContainer(achievementDataCollected, achievementCollected);
                }
            }

            return nextAchievement;
        }

        /// <summary>
        /// Debug function :
        /// Debug a new chosen Daily Achievement
        /// </summary>
        /// <param name="achievementID">The string of the chosen achievement</param>
        public void DebugSetActiveDailyAchievement(string achievementID)
        {
            // Resets every daily to inactive, then activates the given record and rolls its chest.
            // The given id is not checked to be a daily.
            foreach (KeyValuePair<string, GameState.AchievementData> kv in m_AllAchievements)
            {
                string achievementId = kv.Key;
                GameState.AchievementData data = kv.Value;

                TopSeedAchievement achievement = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId);
                if (achievement != null && achievement.achievementType == TopSeedAchievement.AchievementType.DailyChallenge)
                    ResetAchievementData(data, achievement);
            }

            if (m_AllAchievements.ContainsKey(achievementID))
            {
                GameState.AchievementData data = m_AllAchievements[achievementID];
                data.achievementActive = true;
                PickRandomChestForDailyAchievement(data.achievementId);
            }
        }

        /// <summary>
        /// Get all the Achievements to display 
        /// </summary>
        /// <returns>A sorted list of achievements</returns>
        public List<string> GetToDisplayPlayerProfileAchievements()
        {
            // Starts from the family-collapsed list of active records.
            List<string> basicReturnList = GetAllAchievementsWithIncrementalRegrouped();


            List<string> returnList = new List<string>();
            
            // order : (done not collected > in progress > done and collected > failed)
            List<string> progressList = new List<string>();
            List<string> failedList = new List<string>();
            List<string> collectedList = new List<string>();
            List<string> claimedList = new List<string>();
            List<string> eventList = new List<string>();

            // eventList collects the ids tied to current in-game events. It holds the ids the
            // event definitions list, plus ids whose group is in achievementsGroupsToCheck and
            // whose validation strings name a current event's campaign config id. The comparer
            // uses it to decide which records sort by their override level.
            List<InGameEvent> inGameEvents = InGameEventsManager.Instance.GetCurrentInGameEvents();
            foreach (InGameEvent inGameEvent in inGameEvents)
            {
                eventList.AddRange(inGameEvent.definition.achievementsIDS);
            }

            foreach (string id in basicReturnList)
            {
                GameState.AchievementData data = m_AllAchievements[id];
                TopSeedAchievement def = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(id);

                if (achievementsGroupsToCheck.Contains(def.validationGroup) &&
                    !eventList.Contains(id))
                {
                    for (int i = 0; i < inGameEvents.Count; i++)
                    {
                        if (def.validationArgsString.Contains(inGameEvents[i].definition.eventCampaignConfigID))
                        {
                            eventList.Add(id);
                            break;
                        }
                    }
                }

                // There are four buckets: claimedList holds finished records with unclaimed
                // rewards, progressList unfinished ones, collectedList claimed ones and failedList
                // failed ones. They are joined in that order, each sorted by player profile level.
                if (data.achievementDone)
                {
                    if (!data.achievementRewardCollected)
                    {
                       claimedList.Add(id);
                    }
                    else
                    {
                        collectedList.Add(id);
                    }
                }
                else
                { 
                    if (!data.hasFailed)
                    {
                        progressList.Add(id);
                    }
                    else
                    {
                        failedList.Add(id);
                    }
                }
            }

            AchievementComparer comparer = new AchievementComparer(AchievementComparer.ComparingRule.DisplayPlayerProfile, eventList);
            claimedList.Sort(comparer);
            progressList.Sort(comparer);
            collectedList.Sort(comparer);
            failedList.Sort(comparer);
            
            // Create the full list
            returnList.AddRange(claimedList);
            returnList.AddRange(progressList);
            returnList.AddRange(collectedList);
            returnList.AddRange(failedList);

           return returnList;
        }
        /// <summary>
        /// Get the number of achievement in the third state 
        /// </summary>
        /// <returns>Number of Achievements displayed in the notification</returns>
        public int GetNumberOfNotificationsToCollect()
        {
            // Uses the same test as HasPlayerAnAchievementToCollect, but counts every match
            // instead of stopping at the first.
            int nb = 0;
            foreach (KeyValuePair<string, GameState.AchievementData> item in m_AllAchievements)
            {
                if (item.Value.achievementActive && item.Value.achievementDone && !item.Value.achievementRewardCollected)
                {
                    nb++;
                }
            }
            return nb;
        }

        public List<AchievementDataDefinitionContainer> GetToDisplayDailyAchievement()
        {
            List<AchievementDataDefinitionContainer> returnList = new List<AchievementDataDefinitionContainer>();

            // Returns null, not an empty list, when definitions are not loaded.
            if (GameConfiguration.topSeedAchievementObject == null)
                return null;

            List<string> completeList = GetAllAchievementsWithIncrementalRegrouped();
            foreach (string id in completeList)
            {
                GameState.AchievementData data = m_AllAchievements[id];
                TopSeedAchievement def = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(id);
                
                // Returns only active dailies with unclaimed rewards, finished or not; dailies
                // pass through the family collapse unchanged.
                if (data.achievementActive && def.achievementType == TopSeedAchievement.AchievementType.DailyChallenge && !data.achievementRewardCollected)
                    returnList.Add(new AchievementDataDefinitionContainer(data, def));
            }

            return returnList;
        }

        void PickRandomChestForDailyAchievement(string achievementId)
        {
            if (m_AllAchievements.ContainsKey(achievementId))
            {
                GameState.AchievementData data = m_AllAchievements[achievementId];
                TopSeedAchievement def = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId);

                if (def != null && def.randomChestRewardIds != null && def.randomChestRewardIds.Count > 0)
                {
                    // Chest weights are floats. The roll lies in [0, total], and the first chest
                    // whose running total reaches it is stored: weights 2 and 1 give a total of 3,
                    // and a roll of 2.4 picks the second chest. logRandomChest records each
                    // chest's range for the debug log.
                    float sumOfWeights = 0;
                    string logRandomChest = "0-";
                    for (int i = 0; i < def.randomChestRewardIds.Count; ++i)
                    {
                        sumOfWeights += def.randomChestRewardIds[i].chestWeight;
                        logRandomChest += sumOfWeights + " => " + def.randomChestRewardIds[i].chestId + " | " + sumOfWeights + "-"; 
                    }
                    float randomValueBetween = UnityEngine.Random.Range(0, sumOfWeights);

                    sumOfWeights = 0;
                    for (int i = 0; i < def.randomChestRewardIds.Count; ++i)
                    {
                        sumOfWeights += def.randomChestRewardIds[i].chestWeight;

                        if (randomValueBetween <= sumOfWeights)
                        {
                            data.dailyAchievementRandomChest = def.randomChestRewardIds[i].chestId;
                            LogManager.DebugLog("AchievementsManager> Random Chest : " + data.dailyAchievementRandomChest + "(rand :" + randomValueBetween + ")\n" + logRandomChest, "Achievements");
                            break;
                        }
                    }

                    // If nothing is stored after the draw, the first configured chest is used and
                    // an error is logged.
                    if (string.IsNullOrEmpty(data.dailyAchievementRandomChest) && def.randomChestRewardIds.Count > 0)
                    {
                        data.dailyAchievementRandomChest = def.randomChestRewardIds[0].chestId;
                        Debug.LogError("Achievement: could not find chest for Daily random chest for " + def.achievementId + ", using default : " + def.randomChestRewardIds[0].chestId);
                    }
                }
            }
        }
        #endregion

        #region Switch & Apply Career

        /// <summary>
        /// Rebuilds the achievements for a new career, keeping the ones persistent with career from the old save
        /// </summary>
        /// <param name="oldGameState">The save of the ended career</param>
        public void ApplyEndOfCareer(GameState oldGameState)
        {
            // Save :
            m_AllAchievements.Clear();
            // Without a game state or achievement list, the dictionary stays empty and only
            // InitializeData runs.
            if (Game.currentGameState != null && Game.currentGameState.achievementData != null)
            {
                // The new save's list is rebuilt from the definitions, with one record per
                // definition in definition order.
                Game.currentGameState.achievementData.Clear();
                
                foreach (var topSeedAchievementDefinition in GameConfiguration.topSeedAchievementObject.definitions)
                {
                    bool found = false;
                    // permanent, try get it in old list
                    if (topSeedAchievementDefinition.persistentWithCareer == 1 &&
                        oldGameState.achievementData != null)
                    {
                        // A definition with persistentWithCareer 1 takes the old save's record
                        // with the same id, and that same object is added to the new save with its
                        // progress intact. Other definitions, and persistent ones with no old
                        // record, get a fresh reset record.
                        GameState.AchievementData data = oldGameState.achievementData.Find((x) => { return x.achievementId == topSeedAchievementDefinition.achievementId; });
                        if (data != null)
                        {
                            Game.currentGameState.achievementData.Add(data);
                            m_AllAchievements.Add(topSeedAchievementDefinition.achievementId, data);

                            found = true;
                        }
                    }

                    // not found or temporary, make a new instance
                    if (!found)
                    {
                        GameState.AchievementData data = new GameState.AchievementData();
                        ResetAchievementData(data, topSeedAchievementDefinition);
                        Game.currentGameState.achievementData.Add(data);
                        m_AllAchievements.Add(topSeedAchievementDefinition.achievementId, data);
                    }
                }
            }

            // InitializeData then rebuilds the dictionary from the new save list, so it ends up
            // holding the same record objects added above.
            InitializeData();
        }

        /// <summary>
        /// Resets the face to face achievements
        /// </summary>
        public void ResetRankingLinkedAchievements()
        {
            // Resets every face-to-face record, clearing opponent names and win and loss counts.
            // Non-daily records become active again.
            foreach (KeyValuePair<string, GameState.AchievementData> kv in m_AllAchievements)
            {
                GameState.AchievementData data = kv.Value;
                TopSeedAchievement achievement = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(kv.Key);

                if (achievement != null && achievement.validationGroup == TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement)
                    ResetAchievementData(data, achievement);
            }
        }

        /// <summary>
        /// Debug : 
        /// Force complete the daily challenges
        /// </summary>
        public void DebugForceCompleteDaily()
        {
            // Marks every daily as finished at progress 1, active or not, without notifications,
            // analytics or a platform report.
            foreach (KeyValuePair<string, GameState.AchievementData> kv in m_AllAchievements)
            {
                GameState.AchievementData achievementData = kv.Value;
                TopSeedAchievement achievementDefinition = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(kv.Key);

                if (achievementDefinition.achievementType == TopSeedAchievement.AchievementType.DailyChallenge)
                {
                    achievementData.achievementProgress = 1.0f;
                    achievementData.achievementDone = true;
                }
            }
        }
        #endregion
    }
}
