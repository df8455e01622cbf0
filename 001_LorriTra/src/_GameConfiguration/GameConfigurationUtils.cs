/*
 * Lists the configuration bundles as LiveOpsConfigurationBundle and the two target operating
 * systems, and declares the contract through which the game reads its configuration. That contract
 * has four parts: get-only properties exposing each configuration object or array; lookups by
 * string key, by city or by match count; Load methods that each take a UnityEngine AssetBundle;
 * and Add methods that insert single offer, gift, discount or event entries at runtime. Many
 * loader names echo enum members, such as LoadStaff for Staff.
 */
using System;
using System.Linq;
using LorriTra.DataModel;
using LorriTra.Tennis;
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.UI;

namespace LorriTra._GameConfiguration {
    //What bundle to GET from the server.
    public enum LiveOpsConfigurationBundle{
        /// <summary>
        /// Because Invalid comes first it has value 0, so a field or array element of this type
        /// that was never assigned reads as Invalid, which tells an unset bundle apart from a real
        /// one.
        /// </summary>
        Invalid, 
        /// <summary>
        /// No member has an explicit value, so each takes its position: Datasources is 1, I18N 2,
        /// Bank 3, Economics 4, Version 5. Inserting or reordering a member shifts the number of
        /// every member after it, which matters wherever a bundle is stored or compared as an int
        /// rather than by name.
        /// </summary>
        Datasources, I18N,Bank, Economics, Version,
        /// <summary>
        /// AdRewardedVideo through Emoji are 6 to 11; these names, like many on the next lines,
        /// have a Load method of the same name in IGameConfiguration, for example LoadAdsUnit and
        /// LoadEmoji.
        /// </summary>
        AdRewardedVideo, AdsUnit, AppRating, Audio, DailyRewards, Emoji,
        EndOfCareer, FacebookLikePopup, Grinding, LoadingQuotes, Locations,
        MatchFacts, MatchSimulation, MatchStats, PlayerPortrait, PlayerProfile, Players, PushNotifications,
        ReminderSystem, Settings, ShareImage, SocialFacebook,
        /// <summary>
        /// Tournament (31) follows TournamentBracketGuiParameters (30) here, while the interface
        /// declares LoadTournament first; the numbers come from this enum's order alone.
        /// </summary>
        Staff, Tactics, TournamentBracketGuiParameters, Tournament, Trainings, Twister, UnlockPlaythrough, 
        /// <summary>
        /// Uiux and EmergencySprites have no Load method of that name in IGameConfiguration, and
        /// Code and InGameNotificationConfiguration pair only loosely with LoadCodeContent and
        /// LoadNotificationConfiguration, so enum names cannot be turned into loader names by plain
        /// string matching.
        /// </summary>
        Uiux, CommunityGifts, EmergencySprites, Code, Backup, GameCenter,InGameNotificationConfiguration,
        /// <summary>
        /// AllBundles (42) and AllCompleted (45) sit among ordinary bundles rather than at the
        /// ends; for example, a test such as value &lt; AllBundles would leave out SaveParameters
        /// (43) and everything after it.
        /// </summary>
        AllBundles, SaveParameters, Achievements, AllCompleted, InGameEventsConfiguration, EventBundle, PersistentSprites, GDPR,
        /// <summary>
        /// FUOIPopup is last, at 51, so the enum has 52 members; adding new bundles after it keeps
        /// every existing value unchanged.
        /// </summary>
        FTUE, FUOIPopup
    }

    public enum LiveOpsOS
    {
        /// <summary>
        /// ANDROID is 0 and IOS is 1 by position, so an unassigned LiveOpsOS reads as ANDROID.
        /// </summary>
        ANDROID, IOS
    }

    /**
     * Interface that contains all the methods to access configuration available from a server.
     */
    public interface IGameConfiguration {
        //ai 
        DataModel.ContextualBehaviour[] contextualBehaviours { get; }
        /// <summary>
        /// Like every property in this interface, these are get-only, so callers can read
        /// configuration through the interface but not reassign it; changes go through the Load and
        /// Add methods at the end.
        /// </summary>
        DataModel.AIBehaviour[] aiBehaviours { get; }
        DataModel.AIDeck[] aiDecks { get; }
        DataModel.SkillInterpolationObject skillInterpolation { get; }

        NPCDefinition[] startingPlayers { get; }

        _Players.PlayerProfileConfiguration playerProfileConfiguration { get; }

        Tennis.TennisRules tennisRules { get; }
        Tennis.PointSimulationConfiguration pointSimulationConfiguration { get; }
        Tennis.TimeSimulationConfiguration timeSimulationConfiguration { get; }
        Tennis.GameEventSimulator.EventDefinitions gameEventDefinitions { get; }
        Tennis.GameRulesSimulator.GameSimulationConfiguration gameSimulationConfiguration { get; }

        Tennis.EnergySimulator.EnergySimulationConfiguration energyConfiguration { get; }
        /// <summary>
        /// Exposes RankingSimulationConfiguration.Step entries as an array, the same Step[] type
        /// that IRanking.SimulateNPCRankingWithoutPlayerInterference takes as an optional argument
        /// defaulting to null.
        /// </summary>
        DataModel.RankingSimulationConfiguration.Step[] rankingSimulationConfiguration { get; }
        DataModel.RankingConfiguration rankingPointsConfiguration { get; }
        DataModel.RankingGeneralConfiguration rankingGeneralConfiguration { get; }
        DataModel.RankingCorrectionConfiguration[] rankingCorrectionConfigurationDefinitions { get; }
        NPCConfigurationObject npcConfiguration { get; }
        GameEventSimulator.EventDecisions pointWonDecisionConfiguration { get; }
        EnergyRecoveryConfiguration energyRecoveryConfiguration { get; }
        CountryDefinition[] countryDefinitions { get; }

        TournamentFirstSeasonPreviousWinner[] firstSeasonPreviousWinners { get; }

        DataModel.StaffClass[] staffClasses { get; }
        DataModel.TrainingClass[] trainingClasses { get; }

        //MentalSkill
        DataModel.MatchMentalSkillLevel[] mentalSkillLevels { get; }

        //Tactics
        DataModel.MatchTacticCardClass[] matchTacticCardClasses { get; }

        MatchTacticCardDeckConfigurationObject tacticCardDeckConfiguration { get; }

        MatchSimulationDifficultyConfigurationObject matchSimulationDifficultyConfiguration { get; }

        MatchTacticCardSkinsObject matchTacticCardSkin { get; }

        MatchGameplayConfigurationObject matchGameplayConfigurationObject { get; }

        //Game State
        GameStateGenerator.Builder.PlayerBuilder initialPlayerBuilder { get; }

        //Economics
        EconomicsConfigurationObject economicsConfigurationObject { get; }
        
        MatchTacticCardClassObject matchTacticCardClassObject { get; }

        //Version
        DataModel.ConfigurationVersion[] configurationVersion { get; }

        //Push Notification
        DataModel.LocalPushNotificationDefinition[] localPushNotificationDefinitions { get; }
        DataModel.PushNotifReminderLoop[] pushNotifReminderLoops { get; }
        DataModel.LocalPushNotification[] localPushNotifications { get; }
        DataModel.AuthorizeLocalPushNotificationSpam[] authorizeLocalPushNotificationSpam { get; }
        DataModel.EnergyThreshold[] energyThresholds { get; }
        DataModel.OpponentEnergyRange[] opponentEnergyRanges { get; }
        DataModel.BankPurchasesDefinition[] bankPurchases { get; }
        DataModel.EnergyPopupLayout[] energyPopupLayouts { get; }
        DataModel.BankCategoryOrderDefinition[] bankCategoryOrder { get; }
        DataModel.EnergyEconomics[] energyEconomics { get; }
        DataModel.LoadingQuote[] loadingQuotes { get; }
        DataModel.FirstOpponent[] firstOpponent { get; }
        DataModel.LocalPopupNotification[] localPopupNotification { get; }

        //Audio
        DataModel.TacticCardClassAudio[] tacticsAudio { get; }

        //Match Stats
        DataModel.MatchStatSerializeObject matchStatsObject { get; }

        DataModel.GrindingOpponentsRandomDefinition[] grindingOpponentsRandom { get; }
        DataModel.GrindingEnergyUsageDefinition[] grindingEnergyUsage { get; }

        DataModel.AppRatingObject appRatingObject { get; }
        SectionUnlockPlaythroughObject sectionUnlockPlaythrough { get; }
        BetaOnOffObject betaOnOffObject { get; }
        EmojiObject emojiObject { get; }
        
        AutoBalancingAITennisLevelObject autoBalancingAITennisLevelObject { get; }
        DailyRewardsClassObject dailyRewardsObject { get; }
        TwisterObject twisterObject { get; }

        //Player portrait
        PlayerPortraitObject playerPortraitObject { get; }
        PlayerPortraitNotificationObject playerPortraitNotificationObject { get; }
        PlayerPortraitButtonObject playerPortraitButtonObject { get; }
        PlayerPortraitSlotInformationsObject playerPortraitSlotInformationsObject { get; }
        AudioConfigurationObject audioConfObj { get; }
        GrindingTacticsObject grindingTactics { get; }
        SocialConfigurationObject socialConfigurationObject { get; }
        SocialRewardsObject socialRewardsObject { get; }
        EnergyPerRankObject energyPerRankObject { get; }
        AdRewardedVideoObject adRewardedVideoObject { get; }
        SpecialOfferObject specialOfferObject { get; }
        DataModel.TacticsCraftingDefinition[] tacticsCraftingDefinitions { get; }
        ReminderConditionObject reminderConditionObject { get; }
        MatchFactsFactorsObject matchFactsFactors { get; }
        PlayerProfileParametersObject playerProfileParametersObject { get; }
        TournamentBracketGUIParametersObject tournamentBracketGUIParametersObject { get; }
        EndOfCareerParametersObject endOfCareerParameters { get; }
        ShareImageObject shareImageObject { get; }
        TrainingLimitsObject trainingLimitsObject { get; }
        TrainingDisplayDecimalsObject trainingDisplayDecimalsObject { get; }
        SettingsConfigObject settingsConfigObject { get; }
        DataModel.FacebookLikePopupObject facebookLikePopupObject { get; }
        BaseFUOIPopupProbabilitiesObject baseFUOIPopupProbabilitiesObject { get; }
        FUOILayoutObject fuoiLayoutObject { get; }
        AdsUnitObject adsUnitObject { get; }
        MatchSimulationSpeedChoiceObject matchSimulationSpeedChoiceObject { get; }
        SettingsSendSaveConfigObject settingsSendSaveConfigObject { get; }
        CommunityGiftObject communityGiftObject { get; }
        SocialFriendsLimitationObject socialFriendsLimitationObject { get; }
        CodeContentObject codeContentObject { get; }
        CodeConfigurationObject codeConfigurationObject { get; }
        /// <summary>
        /// The property shares its type's exact name, as do several later members such as
        /// DiscountHCObject and GDPRPopupsObject; C# allows this and resolves each use of the name
        /// to the property or the type from context, so static members of the type stay reachable.
        /// </summary>
        NPCResultsEstimObject NPCResultsEstimObject { get; }
        SpecialOfferLayoutObject specialOfferLayoutObject { get; }
        RankTopSeedPointsObject rankTopSeedPointsObject { get; }
        InGameNotificationConfigurationObject inGameNotificationConfigurationObject { get; }
        PushNotifDelayObject pushNotifDelayObject { get; }
        BackupSaveObject backupSaveObject { get; }
        BankExtraItemInformations bankExtraItemInformations { get; }
        StaffClassLocalizedObject staffClassLocalizedObject { get; }
        TournamentCategorySpecificRulesObject tournamentCategorySpecificRulesObject { get; }
        SaveParametersObject saveParametersObject { get; }
        GroupNamesConfigurationObject groupNamesConfigurationObject { get; }
        TopSeedAchievementObject topSeedAchievementObject { get; }
        AchievementInformationsObject achievementInformationsObject { get; }
        ChestInBankObject chestInBankObject { get; }
        ChestPerPurchaseAndRankObject chestPerPurchaseAndRankObject { get; }
        ChestInBankPremiumCampaignObject chestInBankPremiumCampaignObject { get; }
        ChestRemainingScoreObject chestRemainingScoreObject { get; }
        InGameEventConfigurationObject inGameEventConfigurationObject { get; }
        InGameEventLayoutConfigurationObject inGameEventLayoutConfigurationObject { get; }
        InGameEventTextConfigurationObject inGameEventTextConfigurationObject { get; }
        InGameEventContentConfigurationObject inGameEventContentConfigurationObject { get; }
        LootPiecesConfigurationObject lootPiecesConfigurationObject { get; }
        InGameEventsChestsObject inGameEventsChestsObject { get; }
        InGameEventReputationConfigurationObject inGameEventReputationConfigurationObject { get; }
        InGameEventCurrencyConfigurationObject inGameEventCurrencyConfigurationObject { get; }
        NPCEventPortraitObject NPCEventPortraitObject { get; }
        NPCEventObject NPCEventObject { get; }
        NPCEventTennisLevelObject NPCEventTennisLevelObject { get; }
        /// <summary>
        /// Returns a single TournamentDefinitionObject despite the plural name, whereas
        /// ITournaments.GetAllTournaments returns an array of that type.
        /// </summary>
        TournamentDefinitionObject EventTournamentsDefinitionsObject {get;}
        DuplicateTacticSellingObject DuplicateTacticSellingObject {get;}
        DynamicDifficultyParticipantDistributionObject dynamicDifficultyParticipantDistributionObject {get;}
        MultipleTacticsSellingObject multipleTacticSelling {get;}
        OfferwallCampaignObject offerwallCampaignObject {get;}
        TacticFinalSetObject TacticFinalSetObject{get;}
        ToolsConfigObject ToolsConfigObject{get;}
        FTUEMatchScriptObject FTUEMatchScriptObject{get;}
        RecommendationEligibilityTacticsObject RecommendationEligibilityTacticsObject{get;}
        RecommendationEligibilityScoreObject RecommendationEligibilityScoreObject{get;}
        RecommendationEligibilityDisplayParamsObject RecommendationEligibilityDisplayParamsObject{get;}
        DiscountHCObject DiscountHCObject{get;}
        GDPRPopupsObject GDPRPopupsObject{get;}
        SettingsBlocksMailingListObject SettingsBlocksMailingListObject{get;}
        SettingsBlocksObject SettingsBlocksObject{get;}
        TournamentLayoutObject TournamentLayoutObject{get;}

        /// <summary>
        /// Surfaces come either as a whole set or one at a time by string key through
        /// GetSurfaceSkin.
        /// </summary>
        TournamentSurfaceSkin[] GetAllSurfaces();
        TournamentSurfaceSkin GetSurfaceSkin(string key);

        CountryDefinition GetCountry(string key);
        /// <summary>
        /// Takes a CityDefinition rather than a key, so a caller that holds only a city key first
        /// resolves it with GetCity and passes the result here.
        /// </summary>
        CountryDefinition GetCountryOfCity(CityDefinition city);
        CityDefinition GetCity(string key);

        /// <summary>
        /// Looked up by an int count of matches played rather than by an id, so the result follows
        /// the player's progress in matches.
        /// </summary>
        DataModel.MatchDifficultyConfiguration GetMatchDifficultyConfiguration(int matchPlayedCount);

        //Loading
        void LoadDatasourcesBundle(AssetBundle bundle);
        /// <summary>
        /// Each Load method takes one UnityEngine AssetBundle and returns void, so the signature
        /// reports no success or failure.
        /// </summary>
        void LoadEconomicsBundle(AssetBundle bundle);

        void LoadBankBundle(AssetBundle bundle);

        void LoadVersionBundle(AssetBundle bundle);

        void LoadAdRewardedVideo(AssetBundle bundle);
        void LoadAdsUnit(AssetBundle bundle);
        void LoadAppRating(AssetBundle bundle);
        void LoadAudio(AssetBundle bundle);
        void LoadDailyReward(AssetBundle bundle);
        void LoadEmoji(AssetBundle bundle);
        void LoadEndOfCareer(AssetBundle bundle);
        void LoadFacebookLikePopup(AssetBundle bundle);
        void LoadCodeContent(AssetBundle bundle);
        void LoadNotificationConfiguration(AssetBundle bundle);
        void LoadGrinding(AssetBundle bundle);
        void LoadLoadingQuotes(AssetBundle bundle);
        void LoadLocations(AssetBundle bundle);
        void LoadMatchSimulation(AssetBundle bundle);
        void LoadMatchStats(AssetBundle bundle);
        void LoadMatchFacts(AssetBundle bundle);
        void LoadPlayerPortrait(AssetBundle bundle);
        void LoadPlayerProfile(AssetBundle bundle);
        void LoadPlayers(AssetBundle bundle);
        void LoadPushNotifications(AssetBundle bundle);
        void LoadReminderSystem(AssetBundle bundle);
        void LoadSettings(AssetBundle bundle);
        void LoadShareImage(AssetBundle bundle);
        void LoadSocialFacebook(AssetBundle bundle);
        void LoadStaff(AssetBundle bundle);
        void LoadTactics(AssetBundle bundle);
        void LoadTournament(AssetBundle bundle);
        void LoadTournamentBracketGuiParameters(AssetBundle bundle);
        void LoadTrainings(AssetBundle bundle);
        void LoadTwister(AssetBundle bundle);
        void LoadUnlockPlaythrough(AssetBundle bundle);
        void LoadCommunityGifts(AssetBundle bundle);
        void LoadBackup(AssetBundle bundle);
        void LoadGameCenter(AssetBundle bundle);
        /// <summary>
        /// LoadOfferwall has no counterpart in LiveOpsConfigurationBundle, though
        /// offerwallCampaignObject is exposed among the properties.
        /// </summary>
        void LoadOfferwall(AssetBundle bundle);
        void LoadSaveParameters(AssetBundle bundle);
        /// <summary>
        /// The only method in the loading group that returns a value: a bool for whether the
        /// loading-quote object is initialized, separate from reading the loadingQuotes array.
        /// </summary>
        bool IsLoadingQuoteObjectInitialized();

        //Modify in application. Adds an external source of configuration based in json.
        void AddBankPurchasesDefinition(BankPurchasesDefinition bankPurchase);
        /// <summary>
        /// A special offer and its layout are added by two separate calls taking different types,
        /// so adding one does not add the other.
        /// </summary>
        void AddSpecialOffer(DataModel.SpecialOffer specialOffer);
        void AddSpecialOfferLayout(DataModel.SpecialOfferLayoutConfig specialOfferLayout);
        
        //In-Game Events
        void LoadInGameEvents(AssetBundle bundle);
        
        // FTUE
        void LoadFTUEConfiguration(AssetBundle bundle);

        // GDPR
        void LoadGDPRBundle(AssetBundle bundle);

        // FUOI
        void LoadFUOIProbabilitesConfiguration(AssetBundle bundle);
        
        /// <summary>
        /// Like the Add methods above, each takes a single DataModel entry and returns void, so the
        /// signature reports neither duplicates nor rejected entries.
        /// </summary>
        void AddDiscountHC(DataModel.DiscountHC discountHC);
        void AddCommunityGift(DataModel.CommunityGift communityGift);
        void AddInGameEvent(DataModel.InGameEventConfiguration inGameEvent);
    }
}
