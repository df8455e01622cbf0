/*
 * Drives one achievement card in the UI: from a player's progress record and the achievement's
 * definition, it fills the card's texts and icons and fires animator triggers that pick the card's
 * visual state. SetAchievementItemStateAndInfos is the entry point. It clears the previous state,
 * fills the fixed infos through SetInfosDefinition, then chooses the footer state, the progress
 * widget and the reward look in SetState. Each trigger fired there is also recorded in
 * m_TriggersStateItem, and the last icon list input is kept, so OnEnable can replay both.
 * Collecting runs through OnClickCollect, HasBeenCollected and SetNewItem, which reuse the cached
 * data and definition to credit the reward, play its sound and show the next achievement.
 */
namespace LorriTra
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    using LorriTra.DataModel;
    using static LorriTra.DataModel.GameState;
    using LorriTra.UI;
    using LorriTra.DataModelView;
    using ChestClass = LorriTra.DataModelView.ChestClass;

    /// <summary>
    /// Expects a LateUpdateAnimatorTrigger on the same GameObject, which the animator property
    /// fetches; all card-level state triggers go through that component.
    /// </summary>
    public class AchievementItemDisplayer : MonoBehaviour
    {
        /// <summary>
        /// Texts and images filled from the definition by SetInfosDefinition; they do not depend on
        /// the progress state.
        /// </summary>
        [Header("Generic infos")]
        [SerializeField]
        private Image m_AchievementIcon;
        [SerializeField]
        private Text m_AchievementName;
        [SerializeField]
        private Text m_AchievementDescriptionText;
        [SerializeField]
        private Image m_AchievementRewardChestIcon;
        [SerializeField]
        private Text m_AchievementRewardValueText;

        /// <summary>
        /// Footer widgets. SetState writes only the ones that match the current state and display
        /// type, so the others keep whatever they showed for an earlier achievement.
        /// </summary>
        [Header("States footer")]
        [SerializeField]
        private Text m_AchievementFailedValueText;
        [SerializeField]
        private Text m_AchievementComeBackText;
        [SerializeField]
        private Text m_AchievementAchievedText;

        [SerializeField]
        private Text m_AchievementProgressBarValueText;
        [SerializeField]
        private Image m_AchievementProgressBarImage;

        [SerializeField]
        private Text m_AchievementOpponentBodyText;
        [SerializeField]
        private Text m_AchievementOpponentValueText;

        [SerializeField]
        private Text m_AchievementRankBodyText;
        [SerializeField]
        private Text m_AchievementRankValueText;

        [SerializeField]
        private Text m_AchievementTextBodyText;
        [SerializeField]
        private Text m_AchievementTextValueText;

        /// <summary>
        /// Icon lists for the list-based display types. SetListIcons needs each list to have an
        /// instance for every entry it is given and hides the rest up to the list's item capacity.
        /// </summary>
        [SerializeField]
        private UILimitedListNoData m_ListIconsTournament;
        [SerializeField]
        private UILimitedListNoData m_ListIconsStaff;
        [SerializeField]
        private UILimitedListNoData m_ListSurfaces;
        [SerializeField]
        private UILimitedListNoData m_ListReputationIcon;

        /// <summary>
        /// One entry per training category. The Trainings branch locks or unlocks each one by
        /// comparing its category's enum name with the saved strings.
        /// </summary>
        [SerializeField]
        private List<AchievementIconTrainings> m_ListIconsTrainings;

        /// <summary>
        /// Animator trigger names, serialized so the inspector can rename them to match the
        /// controller. SetState fires exactly one reward trigger for a card that is neither failed
        /// nor collected.
        /// </summary>
        [Header("Rewards triggers")]
        [SerializeField]
        private string m_ChestRewardTrigger = "ChestReward";
        [SerializeField]
        private string m_HCReward = "HCReward";
        [SerializeField]
        private string m_SCReward = "SCReward";
        [SerializeField]
        private string m_DrinkReward = "DrinkReward";
        [SerializeField]
        private string m_UnlimitedEnergy = "UnlimitedEnergy";
        [SerializeField]
        private string m_NewReward = "NewReward";

        /// <summary>
        /// Exactly one progress trigger is fired per display type, and it picks which footer widget
        /// the animator shows.
        /// </summary>
        [Header("Triggers states")]
        [SerializeField]
        private string m_ProgressText = "ProgressText";
        [SerializeField]
        private string m_ProgressRank = "ProgressRank";
        [SerializeField]
        private string m_ProgressTournament = "ProgressTournament";
        [SerializeField]
        private string m_ProgressBar = "ProgressBar";
        [SerializeField]
        private string m_ProgressOpponent = "ProgressOpponent";
        [SerializeField]
        private string m_ProgressStaff = "ProgressStaff";
        [SerializeField]
        private string m_ProgressTraining = "ProgressTraining";
        [SerializeField]
        private string m_ProgressSurface = "ProgressSurface";
        [SerializeField]
        private string m_ProgressReputation = "ProgressReputation";

        /// <summary>
        /// Collectable marks a done but uncredited card. NotCollectable marks one still in progress
        /// or already collected. Collected marks one whose reward was credited.
        /// </summary>
        [SerializeField]
        private string m_Collectable = "Collectable";
        [SerializeField]
        private string m_NotCollectable = "NotCollectable";
        [SerializeField]
        private string m_Collected = "Collected";

        [SerializeField]
        private string m_DailyAchievement = "DailyAchievement";
        [SerializeField]
        private string m_NormalAchievement = "NormalAchievement";

        [SerializeField]
        private string m_Failed = "Failed";
        [SerializeField]
        private string m_Reset = "Reset";
        [SerializeField]
        private string m_Collect = "Collect";

        /// <summary>
        /// Transition triggers. InProgressCollectable plays when a done card is shown normally,
        /// CollectedToCollectable when it replaces a card that was just collected, and
        /// CollectableToCollect from HasBeenCollected.
        /// </summary>
        [SerializeField]
        private string m_InProgressCollectable = "InProgressCollectable";
        [SerializeField]
        private string m_CollectableToCollect = "CollectableToCollect";
        [SerializeField]
        private string m_CollectedToCollectable = "CollectedToCollectable";

        /// <summary>
        /// Indexed by a Staff achievement's validationArgInt, which is clamped to this list; every
        /// other display type uses the first entry.
        /// </summary>
        [SerializeField]
        private List<string> m_LevelTriggers = new List<string> { "Level0", "Level1", "Level2", "Level3", "Level4", "Level5" };

        [Header("Triggers Logos")]
        [SerializeField]
        private string m_Locked = "Locked";
        [SerializeField]
        private string m_Unlocked = "Unlocked";

        /// <summary>
        /// Maps a surface validation ID to the sprite ID of its icon. Surfaces missing from this
        /// map are left out of the Surfaces list.
        /// </summary>
        [SerializeField]
        private Dictionary<string, string> m_DictionnarySurfaceToIcon = new Dictionary<string, string>
        {
            {"id_SURFACE_HARD", "ID_CONTEXT_SURFACE_HARD"},
            {"id_SURFACE_INDOOR", "ID_CONTEXT_SURFACE_INDOOR"},
            {"id_SURFACE_GRASS", "ID_CONTEXT_SURFACE_GRASS"},
            {"id_SURFACE_CLAY", "ID_CONTEXT_SURFACE_CLAY"}
        };

        /// <summary>
        /// Every trigger fired on the card since the last reset, in firing order, so OnEnable can
        /// replay them.
        /// </summary>
        private List<string> m_TriggersStateItem = new List<string>();
        /// <summary>
        /// The last icon list input given to SetListIcons, with its target list. A null m_SavedList
        /// means the current state has no icon list to rebuild on enable.
        /// </summary>
        private List<string> m_SavedIconsIDs = new List<string>();
        private List<bool> m_SavedIsValid = new List<bool>();
        private UILimitedListNoData m_SavedList;

        private LateUpdateAnimatorTrigger m_Animator;

        /// <summary>
        /// Kept so the collect flow (OnClickCollect, SetNewItem, LaunchSound) can act without the
        /// caller passing them again.
        /// </summary>
        private AchievementData m_CachedData;
        private TopSeedAchievement m_CachedAchievementDefinition;

        /// <summary>
        /// Fetches the component once and caches it. The null check also fetches again if the
        /// cached component was destroyed, because Unity objects compare equal to null once
        /// destroyed.
        /// </summary>
        private LateUpdateAnimatorTrigger animator
        {
            get
            {
                if (m_Animator == null)
                {
                    m_Animator = GetComponent<LateUpdateAnimatorTrigger>();
                }

                return m_Animator;
            }

        }

        /// <summary>
        /// Replays the recorded triggers in their original order and rebuilds the saved icon list,
        /// so each time the card is enabled it shows the last state set on it.
        /// </summary>
        private void OnEnable()
        {
            foreach(string trigger in m_TriggersStateItem)
            {
                animator.SetTrigger(trigger);
            }

            if(m_SavedList != null)
            {
                SetListIcons(m_SavedIconsIDs, m_SavedIsValid, m_SavedList);
            }
        }

        /// <summary>
        /// Undoes the previous setup before a new one. Every recorded trigger is reset or removed
        /// on the animator so it cannot fire together with the new state, then the replay records
        /// are emptied. Clearing the saved lists does not touch new data, because SetState builds
        /// fresh lists on every call.
        /// </summary>
        private void ResetOnEnableTriggers()
        {
            foreach (string trigger in m_TriggersStateItem)
            {
                animator.ResetOrRemoveTrigger(trigger);
            }

            m_TriggersStateItem.Clear();
            m_SavedIconsIDs.Clear();
            m_SavedIsValid.Clear();
            m_SavedList = null;
        }


        /// <summary>
        /// The order matters here. Old triggers are cleared first, then Reset is recorded as the
        /// first replay entry, and only then does SetState add the state triggers. fromCollected is
        /// true only when the card replaces one that was just collected, which changes the
        /// transition played for a done achievement.
        /// </summary>
        public void SetAchievementItemStateAndInfos(AchievementData data, TopSeedAchievement achievementDefinition, bool fromCollected = false)
        {
            ResetOnEnableTriggers();

            m_CachedAchievementDefinition = achievementDefinition;
            m_CachedData = data;
            SetInfosDefinition(achievementDefinition);
            animator.SetTrigger(m_Reset);
            m_TriggersStateItem.Add(m_Reset);
            SetState(data, achievementDefinition, fromCollected);
        }

        private void SetInfosDefinition(TopSeedAchievement achievementDefinition)
        {
            // An empty cover image ID leaves the previous sprite in place. An ID the sprite store
            // does not know falls back to the unknown-achievement icon.
            if (achievementDefinition.coverImage != string.Empty)
            {
                if(Sprites.HasSprite(achievementDefinition.coverImage))
                {
                    m_AchievementIcon.sprite = Sprites.GetSprite(achievementDefinition.coverImage);
                }
                else
                {
                    m_AchievementIcon.sprite = Sprites.GetSprite("ID_ACHIEVEMENTS_UNKNOWN");
                }
            }

            m_AchievementName.text = I18N.GetFormat(achievementDefinition.titleLocaId);

            // The manager's table is indexed directly, so the achievement ID must be present there
            // or the lookup throws before any description is set.
            AchievementData staticAchievementData = AchievementsManager.Instance.m_AllAchievements[achievementDefinition.achievementId];

    
            // A negative validation value on the definition means the target comes from the daily
            // data instead. For example, -1 with a daily value of 3 gives 3.
            int validationArg = achievementDefinition.validationArgInt >= 0 ? achievementDefinition.validationArgInt : staticAchievementData.dailyValidationArgInt;


            string descriptionLocaId = achievementDefinition.descriptionLocaId;
            // A BigServe description key may carry a {0} slot in the key itself. It is filled with
            // the speed unit the player chose before the key is looked up, and the player settings
            // are made to exist first so that choice can be read.
            if (achievementDefinition.displayType == TopSeedAchievement.DisplayType.BigServe && descriptionLocaId.Contains("{0}"))
            {
                PlayerPreferences.SetPlayerSettingsIfNull();
                descriptionLocaId = string.Format(descriptionLocaId, (Game.currentGameState.settings.playerWantMPH) ? "MPH" : "KMH");
            }
            

            // The plural/singular token is swapped inside the key before lookup, so one definition
            // can point at two localized strings.
            if (descriptionLocaId.Contains(DorrobexConstants.TokenFindI18NPlurialSingle))
            {
                // A target above 1 takes the plural variant; 1 or less takes the singular one.
                if (validationArg > 1)
                {
                    descriptionLocaId = descriptionLocaId.Replace(DorrobexConstants.TokenFindI18NPlurialSingle, DorrobexConstants.LOCA_CONSTANT_PLURIAL);
                }
                else
                {
                    descriptionLocaId = descriptionLocaId.Replace(DorrobexConstants.TokenFindI18NPlurialSingle, DorrobexConstants.LOCA_CONSTANT_SINGULAR);
                }              
            }


            // The localized text is checked for placeholders to choose the format call; text
            // without {0} is shown as it is.
            string localaText = I18N.GetFormat(descriptionLocaId);
            if (localaText.Contains("{0}"))
            {
                
                // Two values are passed only when the text has a {1} slot and the secondary target
                // is positive. Otherwise the single target is used, and a BigServe target first
                // goes through the player's language speed conversion so the number matches the
                // unit placed in the key.
                if (localaText.Contains("{1}") && achievementDefinition.validationArgIntSecondary > 0)
                {
                    m_AchievementDescriptionText.text = I18N.Format(descriptionLocaId, validationArg, achievementDefinition.validationArgIntSecondary);
                }
                else
                {
                    int arg = validationArg;
                    if (achievementDefinition.displayType == TopSeedAchievement.DisplayType.BigServe)
                    {
                        arg = PlayerHelpers.ConvertSpeedInMphByUserLanguage(arg);
                    }
                    m_AchievementDescriptionText.text = I18N.Format(descriptionLocaId, arg);
                }
                
            }
            else
            {
                m_AchievementDescriptionText.text = I18N.GetFormat(descriptionLocaId);
            }


            // A fixed chest reward shows its configured image; an empty rewardImage keeps the
            // previous sprite.
            if (achievementDefinition.rewardImage != string.Empty && achievementDefinition.rewardType == EffectTypes.CHEST)
            {
                m_AchievementRewardChestIcon.sprite = Sprites.GetSprite(achievementDefinition.rewardImage);
            }

            // A random chest is resolved to a concrete chest for the player's current rank through
            // the economics configuration. Its icon replaces the chest sprite only if the profile,
            // configuration, chest and sprite are all found; otherwise the previous sprite stays.
            if(achievementDefinition.rewardType == EffectTypes.RANDOM_CHEST && AchievementsManager.Instance.m_AllAchievements.ContainsKey(achievementDefinition.achievementId))
            {
                
                // An empty random-chest ID in the static data only logs an error and keeps the
                // previous chest sprite.
                if(!string.IsNullOrEmpty(staticAchievementData.dailyAchievementRandomChest))
                {
                    LorriTra.DataModelView.PlayerProfile gameComputerPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
                    if (gameComputerPlayerProfile != null && gameComputerPlayerProfile.gameplay != null && GameConfiguration.economicsConfigurationObject != null)
                    {
                        string chestIdAfterRank = GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(staticAchievementData.dailyAchievementRandomChest, gameComputerPlayerProfile.gameplay.rank);
                        ChestClass chest = ChestClass.GetById(chestIdAfterRank);
                        if (chest != null)
                        {
                            Sprite chestIcon = Sprites.GetSprite(chest.iconId);
                            if (chestIcon != null)
                            {
                                m_AchievementRewardChestIcon.sprite = chestIcon;
                            }
                        }
                    }
                }
                else
                {
                    UnityEngine.Debug.LogError("AchievmeentItemDisplayer: cannot find Random Chest for " + achievementDefinition.achievementId);
                }
                
            }

            // The reward value text is set whatever the reward type.
            m_AchievementRewardValueText.text = I18N.Format(achievementDefinition.rewardLocaFormatId, achievementDefinition.rewardValue);
        }

        /// <summary>
        /// Fills list slots from parallel ID and validity lists, with optional per-slot texts.
        /// Lists of different lengths abort before any slot is touched, and a null ID leaves its
        /// slot exactly as it was. Slots from the ID count up to the item capacity are hidden; for
        /// example, three IDs on a five-slot list show slots 0 to 2 and hide slots 3 and 4.
        /// </summary>
        private void SetListIcons(List<string> iconsIDs, List<bool> isValid, UILimitedListNoData list, List<string> textsToSet = null)
        { 
            if(isValid.Count != iconsIDs.Count)
            {
                UnityEngine.Debug.LogError("CRITICAL ERROR " + iconsIDs.Count + " VS " + isValid.Count + " " + list.name);
                return;
            }

            for(int i = 0; i < iconsIDs.Count; i++)
            {
                if (iconsIDs[i] != null)
                {
                    // Slot i must have an instance carrying an Image and a
                    // LateUpdateAnimatorTrigger. A text, when given, goes to the first Text found
                    // under that instance.
                    Transform instanceDisplay = list.GetInstanceAtDataIndex(i);

                    instanceDisplay.GetComponent<Image>().sprite = Sprites.GetSprite(iconsIDs[i]);
                    if(isValid[i])
                    {
                        instanceDisplay.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_Unlocked);
                    }
                    else
                    {
                        instanceDisplay.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_Locked);
                    }

                    if (!instanceDisplay.gameObject.activeSelf)
                    {
                        instanceDisplay.gameObject.SetActive(true);
                    }

                    // If the texts list is shorter than the ID list, the remaining slots keep
                    // their old texts.
                    if (textsToSet != null && i < textsToSet.Count)
                    {
                        instanceDisplay.GetComponentInChildren<Text>().text = textsToSet[i];
                    }
                }
            }

            for (int i = iconsIDs.Count; i < list.itemCapacity; i++)
            {
                if (list.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                {
                    list.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Fires triggers in layers: the achievement kind, the staff level, then one footer state.
        /// Failed and collected cards stop after the footer. All others also get a collect state,
        /// one progress widget chosen by display type and a reward look.
        /// </summary>
        private void SetState(AchievementData data, TopSeedAchievement achievementDefinition, bool fromCollected = false)
        {
            switch(achievementDefinition.achievementType)
            {
                case TopSeedAchievement.AchievementType.DailyChallenge:
                    animator.SetTrigger(m_DailyAchievement);
                    m_TriggersStateItem.Add(m_DailyAchievement);
                    break;

                default:
                    animator.SetTrigger(m_NormalAchievement);
                    m_TriggersStateItem.Add(m_NormalAchievement);
                    break;
            }

            switch (achievementDefinition.displayType)
            {
                case TopSeedAchievement.DisplayType.Staff:

                    // The level is clamped to the trigger list. With six level triggers, 9 becomes
                    // index 5 and -2 becomes 0.
                    int index = achievementDefinition.validationArgInt;
                    if(index < 0)
                    {
                        index = 0;
                    }
                    if(index > m_LevelTriggers.Count - 1)
                    {
                        index = m_LevelTriggers.Count - 1;
                    }

                    animator.SetTrigger(m_LevelTriggers[index]);
                    m_TriggersStateItem.Add(m_LevelTriggers[index]);
                    break;     

                default:
                    animator.SetTrigger(m_LevelTriggers[0]);
                    m_TriggersStateItem.Add(m_LevelTriggers[0]);
                    break;
            }

            

            // Failed takes priority over collected, and collected over any progress. An empty loca
            // ID in the definition falls back to the generic footer text.
            if (data.hasFailed)
            {
                if (achievementDefinition.failedLocaId == string.Empty)
                {
                    m_AchievementFailedValueText.text = I18N.GetFormat("ID_ACHIEVEMENT_FOOTER_FAILED");
                }
                else
                {
                    m_AchievementFailedValueText.text = I18N.GetFormat(achievementDefinition.failedLocaId);
                }
                m_TriggersStateItem.Add(m_Failed);
                animator.SetTrigger(m_Failed);
            }
            else if (data.achievementRewardCollected)
            {
                if (achievementDefinition.achievedLocaId == string.Empty)
                {
                    m_AchievementAchievedText.text = I18N.GetFormat("ID_ACHIEVEMENT_FOOTER_ACHIEVED");
                }
                else
                {
                    m_AchievementAchievedText.text = I18N.GetFormat(achievementDefinition.achievedLocaId);
                }

                // Only daily challenges get the come-back text; other collected cards leave that
                // field as it was.
                if (achievementDefinition.achievementType == TopSeedAchievement.AchievementType.DailyChallenge)
                {
                    m_AchievementComeBackText.text = I18N.GetFormat("ID_ACHIEVEMENT_FOOTER_COME_BACK");
                }


                animator.SetTrigger(m_Collected);
                animator.SetTrigger(m_NotCollectable);
                m_TriggersStateItem.Add(m_Collected);
                m_TriggersStateItem.Add(m_NotCollectable);
            }
            else
            {
                // A done but uncredited achievement is collectable. The recorded order and the
                // firing order match, so a replay reproduces the same sequence.
                if (data.achievementDone)
                {
                    m_TriggersStateItem.Add(m_Collectable);
                    if(fromCollected)
                    {
                        m_TriggersStateItem.Add(m_CollectedToCollectable);
                    }
                    else
                    {
                        m_TriggersStateItem.Add(m_InProgressCollectable);
                    }

                    animator.SetTrigger(m_Collectable);
                    if (fromCollected)
                    {
                        animator.SetTrigger(m_CollectedToCollectable);
                    }
                    else
                    {
                        animator.SetTrigger(m_InProgressCollectable);
                    }
                    
                }
                else 
                {
                    animator.SetTrigger(m_NotCollectable);
                    m_TriggersStateItem.Add(m_NotCollectable);
                }

                // The list-based branches fill these, and the lists are then kept as the saved
                // replay input.
                List<string> iconsIds = new List<string>();
                List<bool> isValid = new List<bool>();

                switch (achievementDefinition.displayType)
                {
                    case TopSeedAchievement.DisplayType.BigServe:
                        animator.SetTrigger(m_ProgressText);
                        m_TriggersStateItem.Add(m_ProgressText);

                        // The saved speed is converted for the player's language before display,
                        // so it matches the unit placed in the format key below.
                        int arg = PlayerHelpers.ConvertSpeedInMphByUserLanguage(data.savedArgInt);

                        m_AchievementTextBodyText.text = I18N.GetFormat(achievementDefinition.progressHeaderLocaFormatId);

                        if (achievementDefinition.progressLocaFormatId != string.Empty)
                        {
                            string speedString = achievementDefinition.progressLocaFormatId;
                            if (speedString.Contains("{0}"))
                            {
                                PlayerPreferences.SetPlayerSettingsIfNull();
                                speedString = string.Format(speedString, (Game.currentGameState.settings.playerWantMPH) ? "MPH" : "KMH");
                            }
                            m_AchievementTextValueText.text = I18N.Format(speedString, arg);
                            
                        }
                        else
                        {
                            m_AchievementTextValueText.text = arg.ToString();
                        }
                        break;
                    case TopSeedAchievement.DisplayType.Tournaments:

                        // Looks up each of the achievement's tournament IDs across all tournament
                        // definitions and keeps each match at the same index as its ID. The outer
                        // loop stops once the match count equals the ID count. A shortfall is
                        // logged, and unmatched slots stay null.
                        TournamentDefinitionObject[] allTournaments = Tournaments.GetAllTournaments();
                        List<string> TournamentIDsOnAchievement = new List<string>(achievementDefinition.validationArgsString);
                        // Empty IDs are only logged; they stay in the list and never match a
                        // definition.
                        if(TournamentIDsOnAchievement.Contains(string.Empty))
                        {
                            UnityEngine.Debug.LogError("Check validationArgsString, empty strings " + achievementDefinition.achievementId);
                        }
                        TournamentDefinition[] tournamentsForAchievement = new TournamentDefinition[TournamentIDsOnAchievement.Count];
                        int foundTournaments = 0;
                        foreach (TournamentDefinitionObject tournamentObj in allTournaments)
                        {
                            foreach (TournamentDefinition tournamentDef in tournamentObj.definitions)
                            {
                                for (int i = 0; i < TournamentIDsOnAchievement.Count; i++)
                                {
                                    if (TournamentIDsOnAchievement[i] == tournamentDef.tournamentDefinitionId)
                                    {
                                        foundTournaments++;
                                        tournamentsForAchievement[i] = tournamentDef;
                                        break;
                                    }
                                }
                            }
                            if (foundTournaments == TournamentIDsOnAchievement.Count)
                            {
                                break;
                            }
                        }

                        if(foundTournaments != TournamentIDsOnAchievement.Count)
                        {
                            string ListIds = string.Empty;
                            foreach(string id in TournamentIDsOnAchievement)
                            {
                                ListIds += id + " / ";
                            }

                            UnityEngine.Debug.LogError(" Problem " + ListIds + " " + foundTournaments);
                        }

                        // Only found tournaments become icons, so a missing one shifts later icons
                        // down. An icon is unlocked when its tournament ID is among the player's
                        // saved strings.
                        for (int t = 0; t < tournamentsForAchievement.Length; t++)
                        {
                            if(tournamentsForAchievement[t] != null)
                            {
                                iconsIds.Add(tournamentsForAchievement[t].iconId);
                                isValid.Add(data.savedArgsString.Contains(tournamentsForAchievement[t].tournamentDefinitionId));
                            }
                        }
                        SetListIcons(iconsIds, isValid, m_ListIconsTournament);
                        // The new lists are kept by reference as the replay input for OnEnable.
                        m_SavedIconsIDs = iconsIds;
                        m_SavedIsValid = isValid;
                        m_SavedList = m_ListIconsTournament;

                        animator.SetTrigger(m_ProgressTournament);
                        m_TriggersStateItem.Add(m_ProgressTournament);
                        
                        break;

                    case TopSeedAchievement.DisplayType.ProgressBar:
                        // The text shows saved over target, using the same fallback to the daily
                        // value for a negative target as the description. The bar fill comes from
                        // the stored progress value; a negative progress only logs and leaves the
                        // previous fill.
                        float saved = data.savedArgInt;

        
                        AchievementData staticAchievementData = AchievementsManager.Instance.m_AllAchievements[achievementDefinition.achievementId];
                        int validationNumber = achievementDefinition.validationArgInt >= 0 ? achievementDefinition.validationArgInt : staticAchievementData.dailyValidationArgInt;

                        float validationArg = validationNumber;

                        m_AchievementProgressBarValueText.text = I18N.Format(achievementDefinition.progressLocaFormatId, saved, validationArg);

                        if (data.achievementProgress >= 0)
                        {
                            m_AchievementProgressBarImage.fillAmount = data.achievementProgress;
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Max progress " + achievementDefinition.achievementId + " " + data.achievementProgress);
                        }

                        animator.SetTrigger(m_ProgressBar);
                        m_TriggersStateItem.Add(m_ProgressBar);

                        break;

                    case TopSeedAchievement.DisplayType.Rank:

                        animator.SetTrigger(m_ProgressRank);
                        m_TriggersStateItem.Add(m_ProgressRank);


                        if(achievementDefinition.progressHeaderLocaFormatId == string.Empty)
                        {
                            m_AchievementRankBodyText.text = I18N.GetFormat("ID_ACHIEVEMENT_FOOTER_VALUE_RANK_HEADER_GENERIC");
                        }
                        else
                        {
                            m_AchievementRankBodyText.text = I18N.GetFormat(achievementDefinition.progressHeaderLocaFormatId);
                        }

                        // Takes the smallest value of the rank evolution, and the -1 start makes
                        // sure the first entry is taken. For example, [12, 5, 8] gives 5, and an
                        // empty sequence displays -1.
                        int minimum = -1;
                        int[] rankedDeltas = PlayerHelpers.GetRankEvolution().ToArray();
                        for(int i = 0; i < rankedDeltas.Length; i++)
                        {
                            if(rankedDeltas[i] < minimum || minimum < 0)
                            {
                                minimum = rankedDeltas[i];
                            }
                        }

                        m_AchievementRankValueText.text = (minimum).ToString();

                        break;

                    case TopSeedAchievement.DisplayType.Opponent:
                        animator.SetTrigger(m_ProgressOpponent);
                        m_TriggersStateItem.Add(m_ProgressOpponent);

                        string bodyFormat = "ID_ACHIEVEMENT_FOOTER_VALUE_FORMAT_OPPONENT_HEADER_GENERIC";
                        if (achievementDefinition.progressHeaderLocaFormatId != string.Empty)
                        {
                            bodyFormat = achievementDefinition.progressHeaderLocaFormatId;
                        }

                        string valueFormat = "ID_ACHIEVEMENT_FOOTER_VALUE_FORMAT_OPPONENT_GENERIC";
                        if (achievementDefinition.progressLocaFormatId != string.Empty)
                        {
                            valueFormat = achievementDefinition.progressLocaFormatId;
                        }

                        // With at least three saved strings, entry 0 is the opponent name for the
                        // header and entries 1 and 2 fill the value text. Otherwise the opponent
                        // is looked up as a non-playable profile from the first validation string,
                        // and the value shows 0 and 0. If that profile is missing, the header
                        // keeps its previous text.
                        if (data.savedArgsString != null && data.savedArgsString.Count > 2)
                        {
                            m_AchievementOpponentBodyText.text = I18N.Format(bodyFormat, Game.currentGameState.playerProfileDB.player.personal.lastName, data.savedArgsString[0]);
                            m_AchievementOpponentValueText.text = I18N.Format(valueFormat, data.savedArgsString[1], data.savedArgsString[2]);
                        }
                        else if(achievementDefinition.validationArgsString.Count > 0)
                        {
                            LorriTra.DataModel.PlayerProfile playerProfile = Game.currentGameState.playerProfileDB.GetPlayerProfile(achievementDefinition.validationArgsString[0], ProfileType.NONPLAYABLE);
                            if (playerProfile != null)
                            {
                                m_AchievementOpponentBodyText.text = I18N.Format(bodyFormat, Game.currentGameState.playerProfileDB.player.personal.lastName, playerProfile.personal.lastName);
                            }

                            m_AchievementOpponentValueText.text = I18N.Format(valueFormat, 0, 0);
                        }
                        break;
                    case TopSeedAchievement.DisplayType.Staff:
                        animator.SetTrigger(m_ProgressStaff);
                        m_TriggersStateItem.Add(m_ProgressStaff);
                        // Each saved string is a staff icon ID; an empty one shows the placeholder
                        // icon locked.
                        foreach (string id in data.savedArgsString)
                        {

                            if (id != string.Empty)
                            {
                                iconsIds.Add(id);
                                isValid.Add(true);
                            }
                            else
                            {
                                iconsIds.Add("ID_ICON_STAFF_MEMBER00");
                                isValid.Add(false);
                            }
                        }

                        // Pads the list to five entries with locked placeholders; for example, two
                        // saved staff give two unlocked and three locked icons. More than five
                        // saved entries are kept as they are.
                        for(int i = iconsIds.Count; i < 5; i++)
                        {
                            iconsIds.Add("ID_ICON_STAFF_MEMBER00");
                            isValid.Add(false);
                        }

                        
                        SetListIcons(iconsIds, isValid, m_ListIconsStaff);
                        m_SavedIconsIDs = iconsIds;
                        m_SavedIsValid = isValid;
                        m_SavedList = m_ListIconsStaff;

                        break;
                    case TopSeedAchievement.DisplayType.Trainings:

                        animator.SetTrigger(m_ProgressTraining);    
                        m_TriggersStateItem.Add(m_ProgressTraining);


                        // Keeps the categories whose enum name appears in the saved strings;
                        // strings that match no configured icon are ignored.
                        List<TrainingCategory> catFromAchievement = new List<TrainingCategory>();
                        for(int i = 0; i < data.savedArgsString.Count; i++) 
                        {
                            foreach(AchievementIconTrainings cat in m_ListIconsTrainings)
                            {
                                if(cat.m_ThisCatergory.ToString() == data.savedArgsString[i])
                                {
                                    catFromAchievement.Add(cat.m_ThisCatergory);
                                    break;
                                }
                            }
                        }

                       
                        // Every configured training icon gets a trigger, unlocked or locked, so
                        // none keeps the state of a previous card.
                        foreach(AchievementIconTrainings cat in m_ListIconsTrainings)
                        {
                            if (catFromAchievement.Contains(cat.m_ThisCatergory))
                            {
                                cat.gameObject.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_Unlocked);
                            }
                            else
                            {
                                cat.gameObject.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger(m_Locked);
                            }
                        }


                        break;
                    case TopSeedAchievement.DisplayType.Surfaces:
                        {
                            animator.SetTrigger(m_ProgressSurface);
                            m_TriggersStateItem.Add(m_ProgressSurface);


                            // Each mapped surface gets an icon, a progress text and a validity.
                            // The saved count is read at the same index i as the validation
                            // string, so an unmapped surface still uses up its index. For example,
                            // target 3 with saved 4 shows 4 of 3 and unlocked; a surface with no
                            // saved count shows 0 and stays locked.
                            List<string> texts = new List<string>();
                        
                            for(int i = 0; i < achievementDefinition.validationArgsString.Count; i++)
                            {
                                if(m_DictionnarySurfaceToIcon.ContainsKey(achievementDefinition.validationArgsString[i]))
                                {
                                    iconsIds.Add(m_DictionnarySurfaceToIcon[achievementDefinition.validationArgsString[i]]);
                                    if (i < data.savedArgsInt.Count)
                                    {
                                        texts.Add(I18N.Format(achievementDefinition.progressLocaFormatId, data.savedArgsInt[i], achievementDefinition.validationArgInt));
                                        isValid.Add(data.savedArgsInt[i] >= achievementDefinition.validationArgInt);
                                    }
                                    else
                                    {
                                        texts.Add(I18N.Format(achievementDefinition.progressLocaFormatId, 0, achievementDefinition.validationArgInt));
                                        isValid.Add(false);
                                    }
                                    
                                }
                            }

                            SetListIcons(iconsIds, isValid, m_ListSurfaces, texts);
                            m_SavedIconsIDs = iconsIds;
                            m_SavedIsValid = isValid;
                            m_SavedList = m_ListSurfaces;
                        }
                        break;
                    case TopSeedAchievement.DisplayType.Reputation:
                        {
                            animator.SetTrigger(m_ProgressReputation);
                            m_TriggersStateItem.Add(m_ProgressReputation);

                            // Sprites missing from the event configuration stay null, as do all
                            // three when no configuration is found, and they are passed to each
                            // display as null.
                            Sprite empty = null, inProgress = null, full = null;
                            InGameEventLayoutConfiguration inEvent = InGameEventsManager.Instance.GetInGameEventConfigurationFromAchievementFromConfig(achievementDefinition.achievementId);
                            if (inEvent == null)
                            {
                                UnityEngine.Debug.LogError("Cant find achievement reputation " + achievementDefinition.achievementId);                              
                            }
                            else
                            {
                                if (Sprites.HasSprite(inEvent.eventReputationIconEmpty))
                                {
                                    empty = Sprites.GetSprite(inEvent.eventReputationIconEmpty);
                                }
                                if (Sprites.HasSprite(inEvent.eventReputationIconInProgress))
                                {
                                    inProgress = Sprites.GetSprite(inEvent.eventReputationIconInProgress);
                                }
                                if (Sprites.HasSprite(inEvent.eventReputationIconFull))
                                {
                                    full = Sprites.GetSprite(inEvent.eventReputationIconFull);
                                }
                                
                            }

                            // savedArgInt is read as percent per icon across five icons. Each icon
                            // gets the remaining amount clamped to 0..1, then one is subtracted.
                            // For example, 250 gives 2.5, so the fills are 1, 1, 0.5, 0 and 0.
                            int loopCount = 5;
                            float fillCount = data.savedArgInt / 100f;
                            for (int i = 0; i < loopCount; i++)
                            {
                                if(!m_ListReputationIcon.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                                {
                                    m_ListReputationIcon.GetInstanceAtDataIndex(i).gameObject.SetActive(true);
                                }
                                m_ListReputationIcon.GetInstanceAtDataIndex(i).GetComponent<ReputationAchievementDisplay>().SetReputation(empty, inProgress, full, Mathf.Clamp(fillCount, 0f, 1f));
                                fillCount -= 1;
                            }

                            // Instances after the fifth, up to the list's data count, are hidden.
                            for(int i = loopCount; i < m_ListReputationIcon.dataCount; i++)
                            {
                                if(m_ListReputationIcon.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                                {
                                    m_ListReputationIcon.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
                                }
                            }
                            
                        }
                        break;
                    default:
                        UnityEngine.Debug.LogError("Invalid state " + achievementDefinition.displayType + " " + achievementDefinition.achievementId);
                        break;
                };

                // Starts on the HC trigger, so a reward type missing from the switch still fires
                // one reward trigger.
                string rewardTrigger = m_HCReward;
                switch (achievementDefinition.rewardType)
                {
                    case EffectTypes.HC:
                        rewardTrigger = m_HCReward;
                        break;
                    case EffectTypes.SC:
                        rewardTrigger = m_SCReward;
                        break;
                    case EffectTypes.ENERGY_DRINK:
                        rewardTrigger = m_DrinkReward;
                        break;
                    case EffectTypes.UNLIMITED_ENERGY:
                        rewardTrigger = m_UnlimitedEnergy;
                        break;
                    case EffectTypes.CHEST:
                    case EffectTypes.RANDOM_CHEST:
                        rewardTrigger = m_ChestRewardTrigger;
                        break;
                    case EffectTypes.NEW_CURRENCY:
                        rewardTrigger = m_NewReward;
                        break;
                }

                // The reward trigger is fired and recorded last, after the progress trigger.
                animator.SetTrigger(rewardTrigger);
                m_TriggersStateItem.Add(rewardTrigger);
            }
        }

        /// <summary>
        /// Credits the cached achievement through the manager, then plays the collect animation and
        /// the matching reward sound. Without cached data nothing is credited and only an error is
        /// logged.
        /// </summary>
        public void OnClickCollect()
        {
            if(m_CachedData != null)
            {
                AchievementsManager.Instance.CreditAchievement(m_CachedData.achievementId);
                animator.SetTrigger(m_Collect);
                LaunchSound();
            }
            else
            {
                UnityEngine.Debug.LogError("Collect me but nothing cached " + gameObject.name);
            }
        }

        /// <summary>
        /// Fires the collect transition. It is not recorded for replay, so enabling the card again
        /// does not play it a second time.
        /// </summary>
        public void HasBeenCollected()
        {
            animator.SetTrigger(m_CollectableToCollect);
        }

        /// <summary>
        /// Replaces the card with the achievement the manager reports as next after the cached one,
        /// passing fromCollected so a done successor plays the collected-to-collectable transition.
        /// With no successor, the same cached achievement is shown again in that mode. m_CachedData
        /// must be set before this runs, because its ID is read without a check.
        /// </summary>
        public void SetNewItem()
        {
            string ID = m_CachedData.achievementId;
            AchievementDataDefinitionContainer next = AchievementsManager.Instance.GetNextAchievementAfterCollect(ID);
            if (next != null)
            {                 
                SetAchievementItemStateAndInfos(next.achievementData, next.topSeedAchievementDefinition, true);               
            }
            else
            {
                UnityEngine.Debug.LogError("No new achievement ?! " + ID);
                SetAchievementItemStateAndInfos(m_CachedData, m_CachedAchievementDefinition, true);
            }            
        }

        

        /// <summary>
        /// Plays the sound matching the cached definition's reward type; types not listed play
        /// nothing. The guard checks the cached data, and SetAchievementItemStateAndInfos caches
        /// the definition together with it.
        /// </summary>
        public void LaunchSound()
        {
            if(m_CachedData == null)
            {
                return;
            }

            switch (m_CachedAchievementDefinition.rewardType)
            {
                case EffectTypes.HC:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_HC");
                    break;
                case EffectTypes.SC:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_SC");
                    break;
                case EffectTypes.CHEST:
                case EffectTypes.RANDOM_CHEST:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_CHEST");
                    break;
                case EffectTypes.ENERGY_DRINK:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_DRINK");
                    break;
                case EffectTypes.UNLIMITED_ENERGY:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_UNLIMITED");
                    break;
                case EffectTypes.NEW_CURRENCY:
                    Audio.Play("ID_ACHIEVEMENT_RECOLT_NEW_CURRENCY");
                    break;
            }
        }
   
    }
}
