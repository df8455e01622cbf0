/*
 * Holds the game's configuration as a set of serialized data objects, lets Load methods replace
 * selected objects with ones taken from an AssetBundle, and hands them out through properties and
 * lookup methods declared by IGameConfiguration. Each Load method passes a fixed asset name and a
 * field by ref to Util.LoadAssetFromBundle, so a field keeps its serialized value until a load
 * assigns it. Getters either return the held object, unwrap an inner array or configuration from
 * it, or fall back to null or a fresh default when it is missing. Lookup methods scan those arrays
 * for the first matching id, and the Add methods grow selected arrays by copying them into a
 * longer array. Getters that dereference a field without a check need that field filled before
 * they are read.
 */
using System;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra._Trainings;
using LorriTra.Tennis;
using static LorriTra.Tennis.EnergySimulator;
using static LorriTra.Tennis.GameEventSimulator;
using static LorriTra.Tennis.GameRulesSimulator;
using LorriTra._Players;

namespace LorriTra._GameConfiguration
{
    /// <summary>
    /// Marked serializable so an instance can be stored inside other Unity-serialized data. With
    /// [SerializeField] on the private fields, their starting object references come from that
    /// serialized data, not from code.
    /// </summary>
    [Serializable]
    public class GameConfigurationImpl : IGameConfiguration
    {
        /// <summary>
        /// Assigned by LoadTwister and returned unchanged by twisterObject, so a missing asset
        /// reaches callers as null rather than as an exception.
        /// </summary>
        [SerializeField]
        TwisterObject m_TwisterObject;

        /// <summary>
        /// The global:: prefix binds this field to the BetaOnOffObject type in the global
        /// namespace. LoadUnlockPlaythrough loads it together with the section-unlock data.
        /// </summary>
        [SerializeField]
        global::BetaOnOffObject m_BetaOnOffObject;

        [SerializeField]
        EmojiObject m_EmojiObject;

        /// <summary>
        /// The full LorriTra.DataModel qualification fixes which AppRatingObject type this field
        /// uses. LoadAppRating assigns it and appRatingObject returns it as is.
        /// </summary>
        [SerializeField]
        private LorriTra.DataModel.AppRatingObject m_AppRatingObject;

        [SerializeField]
        SettingsConfigObject m_SettingsConfigObject;
        [SerializeField]
        LorriTra.DataModel.MatchStatSerializeObject m_matchStatsObject;
        /// <summary>
        /// tacticsAudio reads this object's definitions without a null check, so LoadTactics or the
        /// serialized data must supply it before that property is used.
        /// </summary>
        [SerializeField]
        private global::TacticCardClassAudioObject m_TacticCardClassAudioObject;
        /// <summary>
        /// localPopupNotification dereferences this field directly. It is filled by
        /// LoadPushNotifications together with the other notification tables.
        /// </summary>
        [SerializeField]
        private LocalPopupNotificationsObject m_LocalPopupNotificationsObject;
        [SerializeField]
        private FirstOpponentObject m_FirstOpponentObject;

        /// <summary>
        /// This is the only field with its own presence test, IsLoadingQuoteObjectInitialized.
        /// Callers can use that test before reading loadingQuotes, which dereferences the field
        /// without a guard.
        /// </summary>
        [SerializeField]
        LoadingQuotesObject m_LoadingQuotesObject;
        /// <summary>
        /// The field name and its type, EnergyEconomicsConfiguration, differ. LoadEconomicsBundle
        /// assigns it and energyEconomics exposes its definitions array.
        /// </summary>
        [SerializeField]
        private EnergyEconomicsConfiguration m_EnergyConfigurationObject;
        [SerializeField]
        private EnergyPopupObject m_EnergyPopupLayouts;
        /// <summary>
        /// opponentEnergyRanges unwraps this without a guard. It is loaded with the match
        /// simulation data, not with the economics data.
        /// </summary>
        [SerializeField]
        private OpponentEnergyRangesObject m_OpponentEnergyRanges;
        /// <summary>
        /// The getter for this object reads its energyThresholds member instead of a definitions
        /// array. LoadMatchSimulation fills it.
        /// </summary>
        [SerializeField]
        private EnergyThresholdsObject m_EnergyThresholdsObject;

        [SerializeField]
        private PushNotifReminderLoopsObject m_PushNotifReminderLoopsObject;

        [SerializeField]
        private LocalPushNotificationDefinitionsObject m_LocalPushNotificationDefinitionsObject;

        [SerializeField]
        private LocalPushNotificationsObject m_LocalPushNotificationsObject;

        [SerializeField]
        private AuthorizeLocalPushNotificationSpamObject m_AuthorizeLocalPushNotificationSpamObject;

        /// <summary>
        /// Filled only by LoadVersionBundle. configurationVersion returns its configurationVersion
        /// array with no null check, so the table must be present before version data is read.
        /// </summary>
        [SerializeField]
        ConfigurationVersionTable m_ConfigurationVersionTable;

        /// <summary>
        /// This field and the next three back getters that use the object's truth test. They return
        /// null instead of throwing when the object is absent. Three of them are loaded in
        /// LoadMatchSimulation and m_StartingPlayers is loaded in LoadPlayers.
        /// </summary>
        [SerializeField]
        ContextualBehaviourAITacticObject m_ContextualBehaviourAITacticObject;

        [SerializeField]
        AIBehaviourDefinitionObject m_AIBehaviour;

        [SerializeField]
        AIDeckDefinitionObject m_AIDecks;

        [SerializeField]
        NPCDefinitionObject m_StartingPlayers;
        
        [SerializeField]
        LorriTra.DataModel.SkillInterpolationObject m_SkillInterpolation;

        /// <summary>
        /// playerProfileConfiguration unwraps only the inner configuration member of this object,
        /// and falls back to null when the object is missing.
        /// </summary>
        [SerializeField]
        LorriTra.Tennis.PlayerProfileConfigurationObject m_PlayerProfileConfiguration;

        /// <summary>
        /// A missing rules object does not yield null: tennisRules builds a new TennisRules on each
        /// read instead.
        /// </summary>
        [SerializeField]
        LorriTra.Tennis.TennisRulesObject m_TennisRules;

        /// <summary>
        /// One object feeds four getters: pointSimulationConfiguration,
        /// gameSimulationConfiguration, energyConfiguration and pointWonDecisionConfiguration.
        /// Replacing it in LoadMatchSimulation changes what all four return at once.
        /// </summary>
        [SerializeField]
        LorriTra.Tennis.MatchSimulationConfigurationObject m_MatchConfigurationSimulation;
        /// <summary>
        /// timeSimulationConfiguration unwraps its timeConfiguration member, or returns null when
        /// the object is absent.
        /// </summary>
        [SerializeField]
        private LorriTra.Tennis.TimeSimulationConfigurationObject m_TimeSimulationConfigurationObject;

        /// <summary>
        /// No Load method in this class assigns this field. gameEventDefinitions can only see the
        /// serialized value, or it falls back to a new EventDefinitions.
        /// </summary>
        [SerializeField]
        private LorriTra.Tennis.GameEventDefinitionObject m_GameEventDefinitionObject;

        /// <summary>
        /// Four ranking objects start here, and LoadMatchSimulation loads each of them. Their
        /// getters unwrap different members (definitions, configuration, definitions,
        /// generalConfiguration) and return null when an object is missing.
        /// </summary>
        [SerializeField]
        RankingSimulationConfigurationObject m_RankingSimulationConfigurationObject;
        [SerializeField]
        RankingConfigurationObject m_RankingPointsConfiguration;
        [SerializeField]
        RankingCorrectionConfigurationObject m_RankingCorrectionConfiguration;
        [SerializeField]
        RankingGeneralConfigurationObject m_RankingGeneralConfiguration;

        /// <summary>
        /// Unlike most match objects, npcConfiguration returns this object itself, not an inner
        /// member.
        /// </summary>
        [SerializeField]
        NPCConfigurationObject m_NPCConfigurationObject;

        /// <summary>
        /// GetSurfaceSkin searches this object and GetAllSurfaces returns its array. None of the
        /// Load methods here assign it, so surface skins come only from the serialized data.
        /// </summary>
        [SerializeField]
        LorriTra.Tennis.TournamentSurfaceSkinDefinitionObject m_TournamentSurfaceSkinDefinitionObject;

        /// <summary>
        /// energyRecoveryConfiguration tests this field with != null instead of the truth test that
        /// most neighbouring getters use. LoadEconomicsBundle loads it.
        /// </summary>
        [SerializeField]
        LorriTra.Tennis.EnergyRecoveryConfigurationObject m_EnergyRecoveryConfiguration;

        /// <summary>
        /// GetCountry, GetCountryOfCity and countryDefinitions all read this field. LoadLocations
        /// loads it right after the city table.
        /// </summary>
        [SerializeField]
        CountryDefinitionObject m_CountryDefinitionObject;
        /// <summary>
        /// Only GetCity reads this table, by linear search on id.
        /// </summary>
        [SerializeField]
        CityDefinitionObject m_CityDefinitionObject;

        /// <summary>
        /// Loaded from an asset whose name starts with Year0 in LoadTournament.
        /// firstSeasonPreviousWinners returns its definitions, or null when absent.
        /// </summary>
        [SerializeField]
        TournamentFirstSeasonPreviousWinnersObject m_TournamentFirstSeasonPreviousWinnersObject;

        /// <summary>
        /// staffClasses returns this object's definitions. The localized staff object is a separate
        /// field, loaded in the same LoadStaff call.
        /// </summary>
        [SerializeField]
        LorriTra._Staff.StaffClassObject m_StaffClassObject;

        [SerializeField]
        LorriTra._Trainings.TrainingClassObject m_TrainingClassObject;

        [SerializeField]
        LorriTra._Trainings.MatchMentalSkillObject m_MatchMentalSkillObject;

        /// <summary>
        /// Exposed two ways: matchTacticCardClasses returns the null-guarded definitions array, and
        /// matchTacticCardClassObject returns the object itself.
        /// </summary>
        [SerializeField]
        MatchTacticCardClassObject m_MatchTacticCardClassObject;

        /// <summary>
        /// No Load method here assigns this field. matchTacticCardSkin returns the serialized
        /// reference directly.
        /// </summary>
        [SerializeField]
        MatchTacticCardSkinsObject m_MatchTacticCardSkinsObject;

        /// <summary>
        /// LoadMatchSimulation fills this field from the asset named Default.matchSimulation. The
        /// similarly named m_MatchConfigurationSimulation comes from a different asset.
        /// </summary>
        [SerializeField]
        MatchGameplayConfigurationObject m_MatchGameplayConfigurationObject;

        /// <summary>
        /// Only its playerBuilder member is exposed, through initialPlayerBuilder, which returns
        /// null when this object is absent.
        /// </summary>
        [SerializeField]
        GameStateGeneratorConfigurationObject m_GameStateGeneratorConfigurationObject;

        [SerializeField]
        EconomicsConfigurationObject m_EconomicsConfigurationObject;

        /// <summary>
        /// AddBankPurchasesDefinition grows this object by replacing its definitions array. That
        /// method and bankPurchases both dereference the field without a check, so it must be
        /// present before either is used.
        /// </summary>
        [SerializeField]
        BankPurchasesObject m_BankPurchases;

        [SerializeField]
        BankExtraItemInformations m_BankExtraItemInformations;

        [SerializeField]
        private BankCategoryOrderObject m_BankCategoryOrder;

        [SerializeField]
        GrindingOpponentsRandomObject m_GrindingOpponentsRandomObject;

        [SerializeField]
        GrindingEnergyUsageObject m_GrindingEnergyUsageObject;

        [SerializeField]
        SectionUnlockPlaythroughObject m_SectionUnlockPlaythroughObject;

        [SerializeField]
        AutoBalancingAITennisLevelObject m_AutoBalancingAITennisLevelObject;

        [SerializeField]
        DailyRewardsClassObject m_DailyRewardsObjectObject;

        [SerializeField]
        EndOfCareerParametersObject m_EndOfCareerParameters;

        [SerializeField]
        TrainingLimitsObject m_TrainingLimitsObject;

        [SerializeField]
        TrainingDisplayDecimalsObject m_TrainingDisplayDecimalsObject;

        [SerializeField]
        SettingsSendSaveConfigObject m_SettingsSendSaveConfigObject;

        [SerializeField]
        GroupNamesConfigurationObject m_GroupNamesConfigurationObject;

        [SerializeField]
        MatchTacticCardDeckConfigurationObject m_TacticCardDeckConfiguration;

        /// <summary>
        /// Returned by matchSimulationDifficultyConfiguration. The truth test of that property
        /// guards the scan in GetMatchDifficultyConfiguration.
        /// </summary>
        [SerializeField]
        LorriTra.Tennis.MatchSimulationDifficultyConfigurationObject m_MatchSimulationDifficultyConfiguration;

        [SerializeField]
        PlayerPortraitObject m_PlayerPortraitObject;

        [SerializeField]
        PlayerPortraitNotificationObject m_PlayerPortraitNotificationObject;

        [SerializeField]
        PlayerPortraitButtonObject m_PlayerPortraitButtonObject;

        [SerializeField]
        PlayerPortraitSlotInformationsObject m_PlayerPortraitSlotInfos;

        [SerializeField]
        LorriTra.DataModel.AudioConfigurationObject m_AudioConfigurationObject;

        [SerializeField]
        GrindingTacticsObject m_GrindingTacticsObject;

        [SerializeField]
        SocialConfigurationObject m_SocialConfigurationObject;

        [SerializeField]
        SocialRewardsObject m_SocialRewardsObject;

        [SerializeField]
        EnergyPerRankObject m_EnergyPerRankObject;

        [SerializeField]
        AdRewardedVideoObject m_AdRewardedVideoObject;

        /// <summary>
        /// AddSpecialOffer creates this object when it is null, so after that call it is non-null
        /// even if LoadBankBundle never ran.
        /// </summary>
        [SerializeField]
        SpecialOfferObject m_SpecialOfferObject;

        /// <summary>
        /// tacticsCraftingDefinitions dereferences this without a check. LoadTactics fills it.
        /// </summary>
        [SerializeField]
        TacticsCraftingDefinitionObject m_tacticsCraftingDefinitionObject;

        [SerializeField]
        ReminderConditionObject m_ReminderConditionObject;

        [SerializeField]
        MatchFactsFactorsObject m_matchFactsFactors;

        [SerializeField]
        PlayerProfileParametersObject m_playerProfileParametersObject;

        [SerializeField]
        TournamentBracketGUIParametersObject m_tournamentBracketGUIParametersObject;

        [SerializeField]
        ShareImageObject m_shareImageObject;

        [SerializeField]
        LorriTra.DataModel.FacebookLikePopupObject m_facebookLikePopupObject;

        [SerializeField]
        CodeContentObject m_codeContentObject;

        [SerializeField]
        InGameNotificationConfigurationObject m_notificationConfigurationObject;

        [SerializeField]
        AdsUnitObject m_adsUnitObject;

        [SerializeField]
        MatchSimulationSpeedChoiceObject m_matchSimulationSpeedChoiceObject;

        /// <summary>
        /// AddCommunityGift may create this object. LoadCommunityGifts passes the same field by
        /// ref, so if the loader assigns a new object, gifts added to the old one are not carried
        /// over.
        /// </summary>
        [SerializeField]
        CommunityGiftObject m_CommunityGiftObject;

        [SerializeField]
        SocialFriendsLimitationObject m_SocialFriendsLimitationObject;

        [SerializeField]
        global::CodeConfigurationObject m_CodeConfigurationObject;

        [SerializeField]
        BackupSaveObject m_BackupSaveObject;

        [SerializeField]
        global::NPCResultsEstimObject m_NPCResultsEstimObject;

        [SerializeField]
        SaveParametersObject m_SaveParametersObject;

        [SerializeField]
        StaffClassLocalizedObject m_StaffClassLocalizedObject;

        [SerializeField]
        RankTopSeedPointsObject m_RankTopSeedPointsObject;

        [SerializeField]
        PushNotifDelayObject m_PushNotifDelayObject;

        /// <summary>
        /// AddSpecialOfferLayout may create this object, in the same way as the special offers
        /// field.
        /// </summary>
        [SerializeField]
        SpecialOfferLayoutObject m_SpecialOfferLayoutObject;

        [SerializeField]
        TournamentCategorySpecificRulesObject m_TournamentCategorySpecificRulesObject;

        /// <summary>
        /// LoadGameCenter clears this object's m_CacheInitialized flag around each reload so the
        /// object starts again from an uninitialized cache.
        /// </summary>
        [SerializeField]
        TopSeedAchievementObject m_TopSeedAchievementObject;

        [SerializeField]
        AchievementInformationsObject m_AchievementInformationsObject;

        [SerializeField]
        ChestInBankObject m_ChestInBankObject;

        [SerializeField]
        ChestPerPurchaseAndRankObject m_ChestPerPurchaseAndRankObject;

        [SerializeField]
        ChestInBankPremiumCampaignObject m_ChestInBankPremiumCampaignObject;

        [SerializeField]
        ChestRemainingScoreObject m_ChestRemainingScoreObject;

        [SerializeField]
        NPCEventPortraitObject m_NPCEventPortraitObject;
        [SerializeField]
        NPCEventObject m_NPCEventObject;

        /// <summary>
        /// Both LoadInGameEvents, which loads the asset named default.MainInGameEvents, and
        /// AddInGameEvent, which appends to its definitions, change this field.
        /// </summary>
        [SerializeField]
        InGameEventConfigurationObject m_InGameEventConfigurationObject;

        [SerializeField]
        InGameEventLayoutConfigurationObject m_InGameEventLayoutConfigurationObject;

        [SerializeField]
        InGameEventTextConfigurationObject m_InGameEventTextConfigurationObject;

        [SerializeField]
        InGameEventContentConfigurationObject m_InGameEventContentConfigurationObject;

        [SerializeField]
        InGameEventReputationConfigurationObject m_InGameEventReputationConfigurationObject;

        [SerializeField]
        NPCEventTennisLevelObject m_NPCEventTennisLevelObject;

        /// <summary>
        /// Loaded from the asset named Events.tournamentDefinition in LoadTournament and exposed as
        /// EventTournamentsDefinitionsObject.
        /// </summary>
        [SerializeField]
        TournamentDefinitionObject m_EventTournamentsDefinitionsObject;

        [SerializeField]
        DynamicDifficultyParticipantDistributionObject m_DynamicDifficultyParticipantDistributionObject;

        [SerializeField]
        LootPiecesConfigurationObject m_LootPiecesConfigurationObject;

        [SerializeField]
        InGameEventsChestsObject m_InGameEventsChestsObject;

        [SerializeField]
        InGameEventCurrencyConfigurationObject m_InGameEventCurrencyConfigurationObject;

        [SerializeField]
        DuplicateTacticSellingObject m_DuplicateTacticSellingObject;

        [SerializeField]
        MultipleTacticsSellingObject m_MultipleTacticSelling;

        /// <summary>
        /// No Load method in this class assigns this field. ToolsConfigObject returns whatever the
        /// serialized data holds.
        /// </summary>
        [SerializeField]
        ToolsConfigObject m_ToolsConfigObject;

        [SerializeField]
        FTUEMatchScriptObject m_FTUEMatchScriptObject;

        [SerializeField]
        OfferwallCampaignObject m_OfferwallCampaignObject;

        [SerializeField]
        BaseFUOIPopupProbabilitiesObject m_baseFUOIPopupProbabilitiesObject;

        [SerializeField]
        FUOILayoutObject m_FUOILayoutObject;

        [SerializeField]
        RecommendationEligibilityTacticsObject m_RecommendationEligibilityTacticsObject;

        [SerializeField]
        RecommendationEligibilityScoreObject m_RecommendationEligibilityScoreObject;

        [SerializeField]
        RecommendationEligibilityDisplayParamsObject m_RecommendationEligibilityDisplayParamsObject;

        /// <summary>
        /// AddDiscountHC may create this object when it is missing. LoadBankBundle loads it from
        /// the bank bundle.
        /// </summary>
        [SerializeField]
        DiscountHCObject m_DiscountHCObject;

        [SerializeField]
        GDPRPopupsObject m_GDPRPopupsObject;

        [SerializeField]
        TacticFinalSetObject m_TacticFinalSetObject;

        [SerializeField]
        SettingsBlocksObject m_SettingsBlocksObject;
        [SerializeField]
        SettingsBlocksMailingListObject m_SettingsBlocksMailingListObject;
        [SerializeField]
        TournamentLayoutObject m_TournamentLayoutObject;

        /// <summary>
        /// Each Load method passes a field by ref so Util.LoadAssetFromBundle can assign the loaded
        /// object straight into that field. The class keeps no other record of which bundles were
        /// loaded. This method fills only the send-save settings object.
        /// </summary>
        public void LoadDatasourcesBundle(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.SettingsSendSave", ref m_SettingsSendSaveConfigObject);
        }

        public void LoadAdRewardedVideo(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.AdRewardedVideoObject.asset", ref m_AdRewardedVideoObject);
        }

        public void LoadAdsUnit(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.AdsUnitObject", ref m_adsUnitObject);
        }

        public void LoadAppRating(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "AppRatingObject.asset", ref m_AppRatingObject);
        }

        public void LoadAudio(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.Audio.asset", ref m_AudioConfigurationObject);
        }
        
        public void LoadDailyReward(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.dailyRewards.asset", ref m_DailyRewardsObjectObject);
        }

        public void LoadEmoji(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.EmojiList.asset", ref m_EmojiObject);
        }

        public void LoadEndOfCareer(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.EndOfCareerParameters", ref m_EndOfCareerParameters);
        }

        public void LoadFacebookLikePopup(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "FacebookLikePopupObject.asset", ref m_facebookLikePopupObject);
        }

        /// <summary>
        /// Fills two objects from one bundle. codeContentObject and codeConfigurationObject later
        /// return these fields unchanged.
        /// </summary>
        public void LoadCodeContent(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "CodeContentObject.asset", ref m_codeContentObject);
            Util.LoadAssetFromBundle(bundle, "default.codeConfiguration.asset", ref m_CodeConfigurationObject);
        }

        public void LoadNotificationConfiguration(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.notificationConfiguration.asset", ref m_notificationConfigurationObject);
        }

        /// <summary>
        /// Loads three grinding tables. grindingOpponentsRandom and grindingEnergyUsage dereference
        /// the first two without a check, and grindingTactics returns the third as a whole object.
        /// </summary>
        public void LoadGrinding(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.GrindingOpponentsRandom.asset", ref m_GrindingOpponentsRandomObject);
            Util.LoadAssetFromBundle(bundle, "default.GrindingEnergyUsage.asset", ref m_GrindingEnergyUsageObject);
            Util.LoadAssetFromBundle(bundle, "default.GrindingTacticsUse.asset", ref m_GrindingTacticsObject);
        }

        public void LoadLoadingQuotes(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.LoadingQuotes.asset", ref m_LoadingQuotesObject);
        }

        /// <summary>
        /// Cities load before countries. The lookup methods read each field when they are called,
        /// so this order does not affect their results.
        /// </summary>
        public void LoadLocations(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "Default.CityDefinition.asset", ref m_CityDefinitionObject);
            Util.LoadAssetFromBundle(bundle, "Default.CountryDefinition.asset", ref m_CountryDefinitionObject);
        }

        /// <summary>
        /// The largest loader, with twenty assets covering AI, energy limits, ranking, decks,
        /// rules, match and time simulation, difficulty and NPC configuration. It sets up nothing
        /// further; energyConfiguration runs Initialize on the match configuration object when it
        /// is read.
        /// </summary>
        public void LoadMatchSimulation(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.AIConfig.asset", ref m_AIBehaviour);
            Util.LoadAssetFromBundle(bundle, "default.AutoBalancingAITennisLevel.asset", ref m_AutoBalancingAITennisLevelObject);
            Util.LoadAssetFromBundle(bundle, "default.ContextualBehaviourAITactics.asset", ref m_ContextualBehaviourAITacticObject);
            Util.LoadAssetFromBundle(bundle, "default.EnergyThresholds.asset", ref m_EnergyThresholdsObject);
            Util.LoadAssetFromBundle(bundle, "default.FirstOpponentFTUE.asset", ref m_FirstOpponentObject);
            // This asset goes into the gameplay configuration field. The similarly named Default
            // Match Configuration asset, loaded a few calls below, fills
            // m_MatchConfigurationSimulation.
            Util.LoadAssetFromBundle(bundle, "Default.matchSimulation.asset", ref m_MatchGameplayConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "default.MatchSimulationSpeedChoices", ref m_matchSimulationSpeedChoiceObject);
            Util.LoadAssetFromBundle(bundle, "Default.mentalSkills.asset", ref m_MatchMentalSkillObject);
            Util.LoadAssetFromBundle(bundle, "default.OpponentEnergyRange.asset", ref m_OpponentEnergyRanges);
            Util.LoadAssetFromBundle(bundle, "Default.ranking.asset", ref m_RankingSimulationConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "default.rankingConfiguration.asset", ref m_RankingPointsConfiguration);
            Util.LoadAssetFromBundle(bundle, "default.rankingCorrectionConfiguration.asset", ref m_RankingCorrectionConfiguration);
            Util.LoadAssetFromBundle(bundle, "default.rankingGeneralConfiguration.asset", ref m_RankingGeneralConfiguration);
            Util.LoadAssetFromBundle(bundle, "Default.tacticCardDeckConfiguration.asset", ref m_TacticCardDeckConfiguration);
            Util.LoadAssetFromBundle(bundle, "default.tacticDeck.asset", ref m_AIDecks);
            // The tennisRules getter reads this object; if it is still missing after this call,
            // that getter returns a new default TennisRules.
            Util.LoadAssetFromBundle(bundle, "Blitz Tennis Rules.asset", ref m_TennisRules);
            Util.LoadAssetFromBundle(bundle, "Default Match Configuration.asset", ref m_MatchConfigurationSimulation);
            Util.LoadAssetFromBundle(bundle, "Time Configuration.asset", ref m_TimeSimulationConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "MatchDifficultyConfiguration.asset", ref m_MatchSimulationDifficultyConfiguration);
            Util.LoadAssetFromBundle(bundle, "NPCConfigurationObject.asset", ref m_NPCConfigurationObject);
        }

        public void LoadMatchStats(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "MatchStatsObject.asset", ref m_matchStatsObject);
        }

        public void LoadBackup(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.Backup.asset", ref m_BackupSaveObject);
        }

        public void LoadMatchFacts(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.MatchFactsFactors.asset", ref m_matchFactsFactors);
        }

        /// <summary>
        /// Fills the four portrait objects. Their getters return each object unchanged, so callers
        /// must handle null themselves.
        /// </summary>
        public void LoadPlayerPortrait(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.PlayerPortrait.asset", ref m_PlayerPortraitObject);
            Util.LoadAssetFromBundle(bundle, "default.playerPortraitNotification.asset", ref m_PlayerPortraitNotificationObject);
            Util.LoadAssetFromBundle(bundle, "default.PlayerPortraitButtons.asset", ref m_PlayerPortraitButtonObject);
            Util.LoadAssetFromBundle(bundle, "default.PlayerPortraitSlotInfos.asset", ref m_PlayerPortraitSlotInfos);
        }

        public void LoadPlayerProfile(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.PlayerProfileParameters.asset", ref m_playerProfileParametersObject);
        }

        /// <summary>
        /// Loads the starting NPC definitions, skill interpolation, profile configuration,
        /// game-state generator data and NPC result estimates from one bundle.
        /// </summary>
        public void LoadPlayers(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "Default.NPCDefinition.asset", ref m_StartingPlayers);
            Util.LoadAssetFromBundle(bundle, "Default.skillInterpolation.asset", ref m_SkillInterpolation);
            Util.LoadAssetFromBundle(bundle, "Default PlayerProfileConfiguration.asset", ref m_PlayerProfileConfiguration);
            Util.LoadAssetFromBundle(bundle, "GameStateGeneratorConfiguration.asset", ref m_GameStateGeneratorConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "default.NPCResultsEstim.asset", ref m_NPCResultsEstimObject);
        }
        /// <summary>
        /// Loads six notification objects, including the popup notifications and the delay
        /// restriction. Several getters dereference these objects without a null check.
        /// </summary>
        public void LoadPushNotifications(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.PushNotifReminderLoops.asset", ref m_PushNotifReminderLoopsObject);
            Util.LoadAssetFromBundle(bundle, "default.LocalPushNotificationDefinitions.asset", ref m_LocalPushNotificationDefinitionsObject);
            Util.LoadAssetFromBundle(bundle, "default.LocalPushNotifications.asset", ref m_LocalPushNotificationsObject);
            Util.LoadAssetFromBundle(bundle, "default.AuthorizeLocalPushNotificationSpam.asset", ref m_AuthorizeLocalPushNotificationSpamObject);
            Util.LoadAssetFromBundle(bundle, "default.LocalPopupNotifications.asset", ref m_LocalPopupNotificationsObject);
            Util.LoadAssetFromBundle(bundle, "default.DelayRestriction.asset", ref m_PushNotifDelayObject);
        }

        public void LoadReminderSystem(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.ReminderCondition.asset", ref m_ReminderConditionObject);
        }

        /// <summary>
        /// The change-language asset fills m_SettingsConfigObject, which settingsConfigObject
        /// returns. The other two assets fill the settings block objects.
        /// </summary>
        public void LoadSettings(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.SettingsBlockMailingList", ref m_SettingsBlocksMailingListObject);
            Util.LoadAssetFromBundle(bundle, "default.SettingsExtraBlocks", ref m_SettingsBlocksObject);
            Util.LoadAssetFromBundle(bundle, "default.SettingsChangeLanguage", ref m_SettingsConfigObject);
        }

        public void LoadSaveParameters(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.SaveParameters", ref m_SaveParametersObject);
        }

        public void LoadShareImage(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.ShareImageObject", ref m_shareImageObject);
        }

        public void LoadOfferwall(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.offerwallsCampaigns", ref m_OfferwallCampaignObject);
        }

        public void LoadSocialFacebook(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.socialConfiguration.asset", ref m_SocialConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "default.socialRewards.asset", ref m_SocialRewardsObject);
            Util.LoadAssetFromBundle(bundle, "default.socialFriendsLimitation.asset", ref m_SocialFriendsLimitationObject);
        }

        public void LoadStaff(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.staffClass.asset", ref m_StaffClassObject);
            Util.LoadAssetFromBundle(bundle, "default.staffClassLocalized.asset", ref m_StaffClassLocalizedObject);
        }
        
        /// <summary>
        /// Fills the six tactic objects, including the selling and final-set data. Only
        /// matchTacticCardClasses guards against a missing object; tacticsAudio and
        /// tacticsCraftingDefinitions do not.
        /// </summary>
        public void LoadTactics(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "Default.tacticCardClass.asset", ref m_MatchTacticCardClassObject);
            Util.LoadAssetFromBundle(bundle, "default.tacticCardClassAudio.asset", ref m_TacticCardClassAudioObject);
            Util.LoadAssetFromBundle(bundle, "default.tacticsCraftingDefinition.asset", ref m_tacticsCraftingDefinitionObject);
            Util.LoadAssetFromBundle(bundle, "default.sellTacticsDuplicate.asset", ref m_DuplicateTacticSellingObject);
            Util.LoadAssetFromBundle(bundle, "default.sellMultiplesTactics.asset", ref m_MultipleTacticSelling);
            Util.LoadAssetFromBundle(bundle, "default.tacticsFinalSet.asset", ref m_TacticFinalSetObject);
        }

        /// <summary>
        /// Loads six tournament objects. The surface skin definitions are not among them.
        /// </summary>
        public void LoadTournament(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "Year0.PreviousWinnersDefinition.asset", ref m_TournamentFirstSeasonPreviousWinnersObject);
            Util.LoadAssetFromBundle(bundle, "default.GroupNamesConfiguration", ref m_GroupNamesConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "Default.tournamentCategorySpecificRules", ref m_TournamentCategorySpecificRulesObject);
            Util.LoadAssetFromBundle(bundle, "Events.tournamentDefinition", ref m_EventTournamentsDefinitionsObject);
            Util.LoadAssetFromBundle(bundle, "Default.dynamicDifficultyParticipantDistribution", ref m_DynamicDifficultyParticipantDistributionObject);
            Util.LoadAssetFromBundle(bundle, "default.TournamentLayout.asset", ref m_TournamentLayoutObject);
        }

        /// <summary>
        /// Loads eleven in-game event objects. m_InGameEventConfigurationObject is also the array
        /// that AddInGameEvent appends to.
        /// </summary>
        public void LoadInGameEvents (AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.ContentInGameEvents", ref m_InGameEventContentConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "default.CurrencyInGameEvents", ref m_InGameEventCurrencyConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "default.InGameEventsChests", ref m_InGameEventsChestsObject);
            Util.LoadAssetFromBundle(bundle, "default.LayoutInGameEvents", ref m_InGameEventLayoutConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "default.LootPieces", ref m_LootPiecesConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "default.MainInGameEvents", ref m_InGameEventConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "default.NPCEvent", ref m_NPCEventObject);
            Util.LoadAssetFromBundle(bundle, "default.NPCEventPortrait", ref m_NPCEventPortraitObject);
            Util.LoadAssetFromBundle(bundle, "default.NPCEventTennisLevel", ref m_NPCEventTennisLevelObject);
            Util.LoadAssetFromBundle(bundle, "default.ReputationInGameEvents", ref m_InGameEventReputationConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "default.TextInGameEvents", ref m_InGameEventTextConfigurationObject);
        }

        public void LoadTournamentBracketGuiParameters(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.BracketGUIParameters", ref m_tournamentBracketGUIParametersObject);
        }

        public void LoadTrainings(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.trainingClass.asset", ref m_TrainingClassObject);
            Util.LoadAssetFromBundle(bundle, "default.TrainingLimits", ref m_TrainingLimitsObject);
            Util.LoadAssetFromBundle(bundle, "default.trainingDisplayDecimals", ref m_TrainingDisplayDecimalsObject);
        }

        public void LoadTwister(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "TwisterObject.asset", ref m_TwisterObject);
        }

        public void LoadUnlockPlaythrough(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.SectionUnlockPlaythrough.asset", ref m_SectionUnlockPlaythroughObject);
            Util.LoadAssetFromBundle(bundle, "default.BetaOnOff.asset", ref m_BetaOnOffObject);
        }
        public void LoadCommunityGifts(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.CommunityGifts.asset", ref m_CommunityGiftObject);
        }

        /// <summary>
        /// Loads the economics, energy economics and energy recovery objects. energyEconomics and
        /// energyRecoveryConfiguration read the last two.
        /// </summary>
        public void LoadEconomicsBundle(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "Default.economics.asset", ref m_EconomicsConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "Default.EnergyEconomics.asset", ref m_EnergyConfigurationObject);
            Util.LoadAssetFromBundle(bundle, "EnergyRecoveryConfiguration.asset", ref m_EnergyRecoveryConfiguration);
        }

        /// <summary>
        /// Loads fifteen bank-related objects. The special offer, special offer layout and discount
        /// fields loaded here are the same fields that the Add methods below grow.
        /// </summary>
        public void LoadBankBundle(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.BankPurchases.asset", ref m_BankPurchases);
            Util.LoadAssetFromBundle(bundle, "default.CategoryOrder.asset", ref m_BankCategoryOrder);
            Util.LoadAssetFromBundle(bundle, "default.EnergyPopupLayout.asset", ref m_EnergyPopupLayouts);
            Util.LoadAssetFromBundle(bundle, "default.energyRank.asset", ref m_EnergyPerRankObject);
            Util.LoadAssetFromBundle(bundle, "default.SpecialOffer.asset", ref m_SpecialOfferObject);
            Util.LoadAssetFromBundle(bundle, "default.BankExtraItemInformations.asset", ref m_BankExtraItemInformations);
            Util.LoadAssetFromBundle(bundle, "default.SpecialOfferLayouts.asset", ref m_SpecialOfferLayoutObject);
            Util.LoadAssetFromBundle(bundle, "default.ChestInBankContainers.asset", ref m_ChestInBankObject);
            Util.LoadAssetFromBundle(bundle, "default.ChestPerPurchaseAndRank.asset", ref m_ChestPerPurchaseAndRankObject);
            Util.LoadAssetFromBundle(bundle, "default.ChestInBankPremiumCampaign.asset", ref m_ChestInBankPremiumCampaignObject);
            Util.LoadAssetFromBundle(bundle, "default.ChestRemainingScore.asset", ref m_ChestRemainingScoreObject);

            Util.LoadAssetFromBundle(bundle, "default.RecommendationEligibilityTactics.asset", ref m_RecommendationEligibilityTacticsObject);
            Util.LoadAssetFromBundle(bundle, "default.RecommendationEligibilityScore.asset", ref m_RecommendationEligibilityScoreObject);
            Util.LoadAssetFromBundle(bundle, "default.RecommendationEligibilityDisplayParams.asset", ref m_RecommendationEligibilityDisplayParamsObject);

            Util.LoadAssetFromBundle(bundle, "default.DiscountsHC.asset", ref m_DiscountHCObject);
        }

        /// <summary>
        /// Fills the configuration version table that configurationVersion unwraps.
        /// </summary>
        public void LoadVersionBundle(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.ConfigurationVersion.asset", ref m_ConfigurationVersionTable);
        }
        /// <summary>
        /// Unlike the other loaders, this method also changes state inside a loaded object: the
        /// achievement object's cache flag.
        /// </summary>
        public void LoadGameCenter(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.RankTopSeedPoints.asset", ref m_RankTopSeedPointsObject);
            // This runs before the reload so the achievement object already held is told to
            // rebuild its cache. It is skipped when no achievement object is held yet.
            if (m_TopSeedAchievementObject != null)
                m_TopSeedAchievementObject.m_CacheInitialized = false;

            // If the bundle provides the asset, the field may now point to a different object, so
            // the reset is applied again to whatever object is held after the load.
            Util.LoadAssetFromBundle(bundle, "default.achievements.asset", ref m_TopSeedAchievementObject);            
            if (m_TopSeedAchievementObject != null)
                m_TopSeedAchievementObject.m_CacheInitialized = false;
            // Loaded after the flag reset. The achievement information object gets no such reset.
            Util.LoadAssetFromBundle(bundle, "default.achievementsInformations.asset", ref m_AchievementInformationsObject);
        }
        
        public void LoadFTUEConfiguration(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.FTUEMatchScript.asset", ref m_FTUEMatchScriptObject);
        }

        public void LoadGDPRBundle(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.GDPRPopups.asset", ref m_GDPRPopupsObject);
        }

        public void LoadFUOIProbabilitesConfiguration(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.BaseFUOIPopupProbabilities.asset", ref m_baseFUOIPopupProbabilitiesObject);
        }

        public void LoadFUOILayoutConfiguration(AssetBundle bundle)
        {
            Util.LoadAssetFromBundle(bundle, "default.FUOILayout.asset", ref m_FUOILayoutObject);
        }

        public TwisterObject twisterObject
        {
            get
            {
                return m_TwisterObject;
            }
        }

        public global::BetaOnOffObject betaOnOffObject
        {
            get
            {
                return m_BetaOnOffObject;
            }
        }

        public EmojiObject emojiObject
        {
            get
            {
                return m_EmojiObject;
            }
        }


        public LorriTra.DataModel.AppRatingObject appRatingObject
        {
            get
            {
                return m_AppRatingObject;
            }
        }

        public SettingsConfigObject settingsConfigObject
        {
            get
            {
                return m_SettingsConfigObject;
            }
        }

        public LorriTra.DataModel.MatchStatSerializeObject matchStatsObject
        {
            get
            {
                return m_matchStatsObject;
            }
        }

        /// <summary>
        /// Returns the inner definitions directly. If the audio object is missing, this throws a
        /// NullReferenceException instead of returning null.
        /// </summary>
        public TacticCardClassAudio[] tacticsAudio
        {
            get { return m_TacticCardClassAudioObject.definitions; }
        }

        public LocalPopupNotification[] localPopupNotification
        {
            get { return m_LocalPopupNotificationsObject.definitions; }
        }

        public FirstOpponent[] firstOpponent
        {
            get { return m_FirstOpponentObject.definitions; }
        }

        /// <summary>
        /// Returns false while the field is unassigned. Checking this before reading loadingQuotes
        /// avoids the exception that property throws on a missing object.
        /// </summary>
        public bool IsLoadingQuoteObjectInitialized()
        {
            return m_LoadingQuotesObject != null;
        }

        public LoadingQuote[] loadingQuotes
        {
            get { return m_LoadingQuotesObject.definitions; }
        }

        public EnergyEconomics[] energyEconomics
        {
            get { return m_EnergyConfigurationObject.definitions; }
        }

        public EnergyPopupLayout[] energyPopupLayouts
        {
            get { return m_EnergyPopupLayouts.definitions; }
        }

        public OpponentEnergyRange[] opponentEnergyRanges
        {
            get { return m_OpponentEnergyRanges.definitions; }
        }

        /// <summary>
        /// Unwraps the energyThresholds member, not a definitions array, and has no null guard.
        /// </summary>
        public EnergyThreshold[] energyThresholds
        {
            get { return m_EnergyThresholdsObject.energyThresholds; }
        }

        public PushNotifReminderLoop[] pushNotifReminderLoops
        {
            get { return m_PushNotifReminderLoopsObject.definitions; }
        }

        public LocalPushNotificationDefinition[] localPushNotificationDefinitions
        {
            get { return m_LocalPushNotificationDefinitionsObject.definitions; }
        }

        public LocalPushNotification[] localPushNotifications
        {
            get { return m_LocalPushNotificationsObject.definitions; }
        }

        public AuthorizeLocalPushNotificationSpam[] authorizeLocalPushNotificationSpam
        {
            get { return m_AuthorizeLocalPushNotificationSpamObject.definitions; }
        }

        /// <summary>
        /// No guard, so reading this before LoadVersionBundle or serialized data supplies the table
        /// throws.
        /// </summary>
        public ConfigurationVersion[] configurationVersion
        {
            get { return m_ConfigurationVersionTable.configurationVersion; }
        }

        public ContextualBehaviour[] contextualBehaviours
        { 

            // Uses the object's truth test. A missing object gives a null array, which callers
            // must check before indexing.
            get { return m_ContextualBehaviourAITacticObject ? m_ContextualBehaviourAITacticObject.definitions : null; }
        }

        public AIBehaviour[] aiBehaviours
        {
            get { return m_AIBehaviour ? m_AIBehaviour.definitions : null; }

        }

        public AIDeck[] aiDecks
        {
            get { return m_AIDecks ? m_AIDecks.definitions : null; }
        }

        public NPCDefinition[] startingPlayers
        {
            get { return m_StartingPlayers ? m_StartingPlayers.definitions : null; }
        }

        /// <summary>
        /// Returns the whole skill interpolation object, while the neighbouring player getters
        /// unwrap an inner member.
        /// </summary>
        public LorriTra.DataModel.SkillInterpolationObject skillInterpolation
        {
            get
            {
                return m_SkillInterpolation;
            }
        }

        public PlayerProfileConfiguration playerProfileConfiguration
        {
            get
            {
                return m_PlayerProfileConfiguration ? m_PlayerProfileConfiguration.configuration : null;
            }
        }

        public TennisRules tennisRules
        {
            // When the rules object is missing, each read builds a new TennisRules. Two reads then
            // return different instances, and changes made to one are not kept.
            get { return m_TennisRules ? m_TennisRules.rules : new TennisRules(); }
        }

        public PointSimulationConfiguration pointSimulationConfiguration
        {
            get
            {
                return m_MatchConfigurationSimulation ? m_MatchConfigurationSimulation.pointConfiguration : null;
            }
        }

        public GameSimulationConfiguration gameSimulationConfiguration
        {
            get
            {
                return m_MatchConfigurationSimulation ? m_MatchConfigurationSimulation.gameSimulationConfiguration : null;
            }
        }

        /// <summary>
        /// Four getters are backed by the match configuration object, and this is the only one that
        /// calls Initialize. It calls Initialize on every read, not once; the other three return
        /// their members as they stand.
        /// </summary>
        public EnergySimulationConfiguration energyConfiguration
        {
            get
            {
                if(m_MatchConfigurationSimulation != null)
                {
                    m_MatchConfigurationSimulation.Initialize();
                }

                // The check above uses != null while this line uses the truth test. A missing
                // object skips Initialize and returns null.
                return m_MatchConfigurationSimulation ? m_MatchConfigurationSimulation.energyConfiguration : null;
            }
        }

        public EventDecisions pointWonDecisionConfiguration
        {
            get
            {
                return m_MatchConfigurationSimulation ? m_MatchConfigurationSimulation.pointWonDecisions : null;
            }
        }

        public TimeSimulationConfiguration timeSimulationConfiguration
        {
            get
            {
                return m_TimeSimulationConfigurationObject ? m_TimeSimulationConfigurationObject.timeConfiguration : null;
            }
        }

        public EventDefinitions gameEventDefinitions
        {
            // Like tennisRules, a missing object gives a fresh EventDefinitions on each read
            // instead of null.
            get { return m_GameEventDefinitionObject ? m_GameEventDefinitionObject.definitions : new EventDefinitions(); }
        }

        /// <summary>
        /// Returns the Step array nested in RankingSimulationConfiguration, or null when the
        /// ranking object is absent.
        /// </summary>
        public RankingSimulationConfiguration.Step[] rankingSimulationConfiguration
        {
            get { return m_RankingSimulationConfigurationObject ? m_RankingSimulationConfigurationObject.definitions : null; }
        }

        public RankingConfiguration rankingPointsConfiguration
        {
            get { return m_RankingPointsConfiguration ? m_RankingPointsConfiguration.configuration : null; }
        }

        public RankingCorrectionConfiguration[] rankingCorrectionConfigurationDefinitions
        {
            get { return m_RankingCorrectionConfiguration ? m_RankingCorrectionConfiguration.definitions : null; }
        }

        public RankingGeneralConfiguration rankingGeneralConfiguration
        {
            get { return m_RankingGeneralConfiguration ? m_RankingGeneralConfiguration.generalConfiguration : null; }
        }

        public NPCConfigurationObject npcConfiguration
        {
            get
            {
                // Returns the field when it passes the truth test and null otherwise. For an
                // unassigned field both branches give null.
                return m_NPCConfigurationObject ?  m_NPCConfigurationObject : null;
            }
        }

        public EnergyRecoveryConfiguration energyRecoveryConfiguration
        {
            get
            {
                // Guards with != null, so the result depends only on whether a reference is held.
                return m_EnergyRecoveryConfiguration != null ? m_EnergyRecoveryConfiguration.energyRecoveryConfiguration : null;
            }
        }

        public CountryDefinition[] countryDefinitions
        {
            get
            {
                return m_CountryDefinitionObject ? m_CountryDefinitionObject.definitions : null;
            }
        }

        public TournamentFirstSeasonPreviousWinner[] firstSeasonPreviousWinners
        {
            get
            {
                return m_TournamentFirstSeasonPreviousWinnersObject ? m_TournamentFirstSeasonPreviousWinnersObject.definitions : null;
            }
        }

        public StaffClass[] staffClasses
        {
            get
            {
                return m_StaffClassObject ? m_StaffClassObject.definitions : null;
            }
        }

        public TrainingClass[] trainingClasses
        {
            get { return m_TrainingClassObject ? m_TrainingClassObject.definitions : null; }
        }

        public MatchMentalSkillLevel[] mentalSkillLevels
        {
            get { return m_MatchMentalSkillObject ? m_MatchMentalSkillObject.definitions : null; }
        }

        public MatchTacticCardClass[] matchTacticCardClasses
        {
            get { return m_MatchTacticCardClassObject ? m_MatchTacticCardClassObject.definitions : null; }
        }

        public MatchTacticCardClassObject matchTacticCardClassObject
        {
            get { return m_MatchTacticCardClassObject; }
        }

        public MatchTacticCardSkinsObject matchTacticCardSkin
        {
            get { return m_MatchTacticCardSkinsObject; }
        }

        public MatchGameplayConfigurationObject matchGameplayConfigurationObject
        {
            get
            {
                return m_MatchGameplayConfigurationObject;
            }
        }

        public GameStateGenerator.Builder.PlayerBuilder initialPlayerBuilder
        {
            get
            {
                // Returns only the playerBuilder member of the generator configuration, or null
                // when it is missing.
                return m_GameStateGeneratorConfigurationObject != null ? m_GameStateGeneratorConfigurationObject.playerBuilder : null;
            }
        }

        public EconomicsConfigurationObject economicsConfigurationObject
        {
            get
            {
                return m_EconomicsConfigurationObject;
            }
        }

        public BankPurchasesDefinition[] bankPurchases
        {
            // No guard, so this needs the bank purchases object to exist.
            get { return m_BankPurchases.definitions; }
        }

        public BankExtraItemInformations bankExtraItemInformations
        {
            get { return m_BankExtraItemInformations; }
        }

        /// <summary>
        /// Appends one definition. The existing array is copied into a new array one slot longer,
        /// and the new item goes in the last slot. Example: 3 existing definitions give a temp
        /// array of 4, indices 0 to 2 are copied, and the new item lands at index 3. Duplicates and
        /// null items are stored as given.
        /// </summary>
        public void AddBankPurchasesDefinition(BankPurchasesDefinition bankPurchase)
        {
            int i = m_BankPurchases.definitions.Length;
            BankPurchasesDefinition[] temp = new BankPurchasesDefinition[i + 1];
            for (int j = 0; j < i; j++)
                temp[j] = m_BankPurchases.definitions[j];
            temp[i] = bankPurchase;
            // The field is assigned only after the copy is complete. Arrays read through
            // bankPurchases before this call still hold the old content.
            m_BankPurchases.definitions = temp;
        }

        public BankCategoryOrderDefinition[] bankCategoryOrder
        {
            // Unwraps the category order object with no null check.
            get { return m_BankCategoryOrder.definitions; }
        }

        public GrindingOpponentsRandomDefinition[] grindingOpponentsRandom
        {
            // Unwraps the grinding opponents object with no null check.
            get { return m_GrindingOpponentsRandomObject.definitions; }
        }

        public GrindingEnergyUsageDefinition[] grindingEnergyUsage
        {
            get { return m_GrindingEnergyUsageObject.definitions; }
        }

        public SectionUnlockPlaythroughObject sectionUnlockPlaythrough
        {
            get
            {
                return m_SectionUnlockPlaythroughObject;
            }
        }

        public AutoBalancingAITennisLevelObject autoBalancingAITennisLevelObject
        {
            get
            {
                return m_AutoBalancingAITennisLevelObject;
            }
        }

        public DailyRewardsClassObject dailyRewardsObject
        {
            get
            {
                return m_DailyRewardsObjectObject;
            }
        }

        public EndOfCareerParametersObject endOfCareerParameters
        {
            get { return m_EndOfCareerParameters; }
        }

        public TrainingLimitsObject trainingLimitsObject
        {
            get { return m_TrainingLimitsObject; }
        }

        public TrainingDisplayDecimalsObject trainingDisplayDecimalsObject
        {
            get { return m_TrainingDisplayDecimalsObject; }
        }

        public SettingsSendSaveConfigObject settingsSendSaveConfigObject
        {
            get { return m_SettingsSendSaveConfigObject; }
        }

        public GroupNamesConfigurationObject groupNamesConfigurationObject
        {
            get
            {
                return m_GroupNamesConfigurationObject;
            }
        }

        /// <summary>
        /// Linear scan that returns the first skin whose surfaceId equals the argument. String ==
        /// is an ordinal, case-sensitive comparison. Returns null when the skin object is missing
        /// or no id matches, and with duplicate ids the earlier entry wins.
        /// </summary>
        public TournamentSurfaceSkin GetSurfaceSkin(string surfaceId)
        {
            if (m_TournamentSurfaceSkinDefinitionObject)
            {
                for (int i = 0; i < m_TournamentSurfaceSkinDefinitionObject.definitions.Length; i++)
                {
                    if (m_TournamentSurfaceSkinDefinitionObject.definitions[i].surfaceId == surfaceId)
                    {
                        return m_TournamentSurfaceSkinDefinitionObject.definitions[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the skin array, or null when the skin object is missing. It does not fall back
        /// to an empty array.
        /// </summary>
        public TournamentSurfaceSkin[] GetAllSurfaces()
        {
            if (m_TournamentSurfaceSkinDefinitionObject)
            {
                return m_TournamentSurfaceSkinDefinitionObject.definitions;
            }

            return null;
        }

        /// <summary>
        /// Same first-match scan as GetSurfaceSkin, on the id field. A null countryId matches only
        /// a country whose id is also null.
        /// </summary>
        public CountryDefinition GetCountry(string countryId)
        {
            if(m_CountryDefinitionObject)
            {
                for(int i = 0; i < m_CountryDefinitionObject.definitions.Length; i++)
                {
                    if(m_CountryDefinitionObject.definitions[i].id == countryId)
                    {
                        return m_CountryDefinitionObject.definitions[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Resolves a city's country through city.countryID. A null city returns null without
        /// scanning. Example: a city with countryID "FR" returns the first country whose id is
        /// "FR", or null if none has it.
        /// </summary>
        public CountryDefinition GetCountryOfCity(CityDefinition city)
        {
            if(m_CountryDefinitionObject && city != null)
            {
                for(int i = 0; i < m_CountryDefinitionObject.definitions.Length; i++)
                {
                    if(m_CountryDefinitionObject.definitions[i].id == city.countryID)
                    {
                        return m_CountryDefinitionObject.definitions[i];
                    }
                }
            }                       

            return null;
        }

        /// <summary>
        /// First-match scan of the city table by id. Returns null when the table is missing or no
        /// city has that id.
        /// </summary>
        public CityDefinition GetCity(string key)
        {
            if (m_CityDefinitionObject)
            {
                for (int i = 0; i < m_CityDefinitionObject.definitions.Length; i++)
                {
                    if (m_CityDefinitionObject.definitions[i].id == key)
                    {
                        return m_CityDefinitionObject.definitions[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the difficulty entry whose numberOfMatchesPlayed equals matchCount exactly. No
        /// entry is chosen by range or nearest value. Example: entries for 0, 1 and 2 matches with
        /// matchCount 3 return null, and matchCount 1 returns the second entry.
        /// </summary>
        public MatchDifficultyConfiguration GetMatchDifficultyConfiguration(int matchCount)
        {
            if (matchSimulationDifficultyConfiguration)
            {
                // A negative count returns null before any scan.
                if(matchCount < 0)
                {
                    return null;
                }

                // The array comes from GameConfiguration.matchSimulationDifficultyConfiguration,
                // not from this instance's field, so the entries scanned depend on what that
                // member returns.
                MatchDifficultyConfiguration[] configurations = GameConfiguration.matchSimulationDifficultyConfiguration.configurations;
                for(int i = 0; i < configurations.Length; ++i)
                {
                    if (configurations[i].numberOfMatchesPlayed == matchCount)
                    {
                        return configurations[i];
                    }
                }
            }
            return null;
        }

        public MatchTacticCardDeckConfigurationObject tacticCardDeckConfiguration
        {
            get { return m_TacticCardDeckConfiguration; }
        }

        public LorriTra.Tennis.MatchSimulationDifficultyConfigurationObject matchSimulationDifficultyConfiguration
        {
            get { return m_MatchSimulationDifficultyConfiguration; }
        }

        public PlayerPortraitObject playerPortraitObject
        {
            get { return m_PlayerPortraitObject; }
        }

        public PlayerPortraitNotificationObject playerPortraitNotificationObject
        {
            get { return m_PlayerPortraitNotificationObject; }
        }

        public PlayerPortraitButtonObject playerPortraitButtonObject
        {
            get { return m_PlayerPortraitButtonObject; }
        }

        public PlayerPortraitSlotInformationsObject playerPortraitSlotInformationsObject
        {
            get { return m_PlayerPortraitSlotInfos; }
        }

        public  LorriTra.DataModel.AudioConfigurationObject audioConfObj
        {
            get { return m_AudioConfigurationObject; }
        }

        public GrindingTacticsObject grindingTactics
        {
            get { return m_GrindingTacticsObject; }
        }

        public SocialConfigurationObject socialConfigurationObject
        {
            get { return m_SocialConfigurationObject; }
        }

        public SocialRewardsObject socialRewardsObject
        {
            get { return m_SocialRewardsObject; }
        }

        public EnergyPerRankObject energyPerRankObject
        {
            get
            {
                return m_EnergyPerRankObject;
            }
        }
        
        public AdRewardedVideoObject adRewardedVideoObject
        {
            get { return m_AdRewardedVideoObject; }
        }

        public SpecialOfferObject specialOfferObject
        {
            get { return m_SpecialOfferObject; }
        }

        /// <summary>
        /// Creates the special offer object with an empty array when none is held, then appends by
        /// copying into an array one slot longer. Example: an empty list gives a one-item array
        /// holding specialOffer at index 0.
        /// </summary>
        public void AddSpecialOffer(SpecialOffer specialOffer)
        {
            if(m_SpecialOfferObject == null)
            {
                m_SpecialOfferObject = new SpecialOfferObject();
                m_SpecialOfferObject.definitions = new SpecialOffer[0];
            }

            int i = m_SpecialOfferObject.definitions.Length;
            SpecialOffer[] temp = new SpecialOffer[i + 1];
            for (int j = 0; j < i; j++)
                temp[j] = m_SpecialOfferObject.definitions[j];
            temp[i] = specialOffer;
            m_SpecialOfferObject.definitions = temp;
        }
        /// <summary>
        /// Same append pattern as AddSpecialOffer, for layout configurations. The object is created
        /// with an empty array on first use.
        /// </summary>
        public void AddSpecialOfferLayout(SpecialOfferLayoutConfig specialOfferLayout)
        {
            if(m_SpecialOfferLayoutObject == null)
            {
                m_SpecialOfferLayoutObject = new SpecialOfferLayoutObject();
                m_SpecialOfferLayoutObject.definitions = new SpecialOfferLayoutConfig[0];
            }

            int i = m_SpecialOfferLayoutObject.definitions.Length;
            SpecialOfferLayoutConfig[] temp = new SpecialOfferLayoutConfig[i + 1];
            for (int j = 0; j < i; j++)
                temp[j] = m_SpecialOfferLayoutObject.definitions[j];
            temp[i] = specialOfferLayout;
            m_SpecialOfferLayoutObject.definitions = temp;
        }

        /// <summary>
        /// Same append pattern for discounts. No check for an already present discount is made, so
        /// calling it twice stores the entry twice.
        /// </summary>
        public void AddDiscountHC(DiscountHC discountHC)
        {
            if (m_DiscountHCObject == null)
            {
                m_DiscountHCObject = new DiscountHCObject();
                m_DiscountHCObject.definitions = new DiscountHC[0];
            }

            int i = m_DiscountHCObject.definitions.Length;
            DiscountHC[] temp = new DiscountHC[i + 1];
            for (int j = 0; j < i; j++)
                temp[j] = m_DiscountHCObject.definitions[j];
            temp[i] = discountHC;
            m_DiscountHCObject.definitions = temp;
        }

        /// <summary>
        /// Same append pattern for community gifts. communityGiftObject returns the object this
        /// creates.
        /// </summary>
        public void AddCommunityGift(CommunityGift communityGift)
        {
            if (m_CommunityGiftObject == null)
            {
                m_CommunityGiftObject = new CommunityGiftObject();
                m_CommunityGiftObject.definitions = new CommunityGift[0];
            }

            int i = m_CommunityGiftObject.definitions.Length;
            CommunityGift[] temp = new CommunityGift[i + 1];
            for (int j = 0; j < i; j++)
                temp[j] = m_CommunityGiftObject.definitions[j];
            temp[i] = communityGift;
            m_CommunityGiftObject.definitions = temp;
        }

        /// <summary>
        /// Same append pattern for in-game events. The array read by inGameEventConfigurationObject
        /// grows by one entry per call.
        /// </summary>
        public void AddInGameEvent (InGameEventConfiguration inGameEvent)
        {
            if (m_InGameEventConfigurationObject == null)
            {
                m_InGameEventConfigurationObject = new InGameEventConfigurationObject();
                m_InGameEventConfigurationObject.definitions = new InGameEventConfiguration[0];
            }

            int i = m_InGameEventConfigurationObject.definitions.Length;
            InGameEventConfiguration[] temp = new InGameEventConfiguration[i + 1];
            for (int j = 0; j < i; j++)
            {
                temp[j] = m_InGameEventConfigurationObject.definitions[j];
            }

            temp[i] = inGameEvent;
            m_InGameEventConfigurationObject.definitions = temp;
        }

        public TacticsCraftingDefinition[] tacticsCraftingDefinitions
        {
            // No null guard, so the crafting object must be loaded before this is read.
            get { return m_tacticsCraftingDefinitionObject.definitions; }
        }

        public ReminderConditionObject reminderConditionObject
        {
            get { return m_ReminderConditionObject; }
        }

        public MatchFactsFactorsObject matchFactsFactors
        {
            get { return m_matchFactsFactors; }
        }

        public PlayerProfileParametersObject playerProfileParametersObject
        {
            get { return m_playerProfileParametersObject; }
        }
        
        public TournamentBracketGUIParametersObject tournamentBracketGUIParametersObject
        {
            get { return m_tournamentBracketGUIParametersObject; }
        }

        public ShareImageObject shareImageObject
        {
            get { return m_shareImageObject; }
        }

        public LorriTra.DataModel.FacebookLikePopupObject facebookLikePopupObject
        {
            get { return m_facebookLikePopupObject; }
        }

        public CodeContentObject codeContentObject
        {
            get { return m_codeContentObject; }
        }

        public InGameNotificationConfigurationObject inGameNotificationConfigurationObject
        {
            get { return m_notificationConfigurationObject; }
        }

        public AdsUnitObject adsUnitObject
        {
            get { return m_adsUnitObject; }
        }

        public MatchSimulationSpeedChoiceObject matchSimulationSpeedChoiceObject
        {
            get { return m_matchSimulationSpeedChoiceObject; }
        }

        /// <summary>
        /// May return an object created by AddCommunityGift instead of one loaded from a bundle.
        /// </summary>
        public CommunityGiftObject communityGiftObject
        {
            get { return m_CommunityGiftObject; }
        }

        public SocialFriendsLimitationObject socialFriendsLimitationObject
        {
            get { return m_SocialFriendsLimitationObject; }
        }

        public global::CodeConfigurationObject codeConfigurationObject
        {
            get { return m_CodeConfigurationObject; }
        }

        public BackupSaveObject backupSaveObject
        {
            get { return m_BackupSaveObject; }
        }

        public global::NPCResultsEstimObject NPCResultsEstimObject
        {
            get { return m_NPCResultsEstimObject; }
        }

        public SaveParametersObject saveParametersObject
        {
            get { return m_SaveParametersObject; }
        }

        public StaffClassLocalizedObject staffClassLocalizedObject
        {
            get { return m_StaffClassLocalizedObject; }
        }

        public RankTopSeedPointsObject rankTopSeedPointsObject
        {
            get { return m_RankTopSeedPointsObject; }
        }

        public PushNotifDelayObject pushNotifDelayObject
        {
            get
            {
                return m_PushNotifDelayObject;
            }
        }

        /// <summary>
        /// May return an object created by AddSpecialOfferLayout when no layout asset was loaded.
        /// </summary>
        public SpecialOfferLayoutObject specialOfferLayoutObject
        {
            get { return m_SpecialOfferLayoutObject; }
        }

        public TournamentCategorySpecificRulesObject tournamentCategorySpecificRulesObject
        {
            get { return m_TournamentCategorySpecificRulesObject; }
        }

        /// <summary>
        /// The object returned here may have had its cache flag cleared by LoadGameCenter.
        /// </summary>
        public TopSeedAchievementObject topSeedAchievementObject
        {
            get { return m_TopSeedAchievementObject; }
        }

        public AchievementInformationsObject achievementInformationsObject
        {
            get { return m_AchievementInformationsObject; }
        }

        public ChestInBankObject chestInBankObject
        {
            get { return m_ChestInBankObject; }
        }

        public ChestPerPurchaseAndRankObject chestPerPurchaseAndRankObject
        {
            get { return m_ChestPerPurchaseAndRankObject; }
        }

        public ChestInBankPremiumCampaignObject chestInBankPremiumCampaignObject
        {
            get { return m_ChestInBankPremiumCampaignObject; }
        }

        public ChestRemainingScoreObject chestRemainingScoreObject
        {
            get { return m_ChestRemainingScoreObject; }
        }

        public NPCEventPortraitObject NPCEventPortraitObject
        {
            get { return m_NPCEventPortraitObject; }
        }

        public NPCEventObject NPCEventObject
        {
            get
            {
                return m_NPCEventObject;
            }
        }

        public InGameEventConfigurationObject inGameEventConfigurationObject
        {
            get
            {
                return m_InGameEventConfigurationObject;
            }
        }

        public InGameEventLayoutConfigurationObject inGameEventLayoutConfigurationObject
        {
            get
            {
                return m_InGameEventLayoutConfigurationObject;
            }
        }

        public InGameEventTextConfigurationObject inGameEventTextConfigurationObject
        {
            get { return m_InGameEventTextConfigurationObject; }
        }

        public InGameEventContentConfigurationObject inGameEventContentConfigurationObject
        {
            get { return m_InGameEventContentConfigurationObject; }
        }

        public InGameEventReputationConfigurationObject inGameEventReputationConfigurationObject
        {
            get { return m_InGameEventReputationConfigurationObject; }
        }

        public NPCEventTennisLevelObject NPCEventTennisLevelObject
        {
            get { return m_NPCEventTennisLevelObject; }
        }

        /// <summary>
        /// Returns the event tournament definitions loaded in LoadTournament, or the serialized
        /// value if no load ran.
        /// </summary>
        public TournamentDefinitionObject EventTournamentsDefinitionsObject
        {
            get { return m_EventTournamentsDefinitionsObject; }
        }

        public DynamicDifficultyParticipantDistributionObject dynamicDifficultyParticipantDistributionObject
        {
            get { return m_DynamicDifficultyParticipantDistributionObject; }
        }

        public LootPiecesConfigurationObject lootPiecesConfigurationObject
        {
            get { return m_LootPiecesConfigurationObject; }
        }

        public InGameEventsChestsObject inGameEventsChestsObject
        {
            get { return m_InGameEventsChestsObject; }
        }

        public InGameEventCurrencyConfigurationObject inGameEventCurrencyConfigurationObject
        {
            get { return m_InGameEventCurrencyConfigurationObject; }
        }


        public DuplicateTacticSellingObject DuplicateTacticSellingObject
        {
            get { return m_DuplicateTacticSellingObject; }
        }

        public MultipleTacticsSellingObject multipleTacticSelling
        {
            get { return m_MultipleTacticSelling; }
        }

        /// <summary>
        /// Returns only the serialized value, since no loader assigns this field.
        /// </summary>
        public ToolsConfigObject ToolsConfigObject
        {
            get { return m_ToolsConfigObject; }
        }

        /// <summary>
        /// Filled by LoadFTUEConfiguration and returned unchanged.
        /// </summary>
        public FTUEMatchScriptObject FTUEMatchScriptObject
        {
            get { return m_FTUEMatchScriptObject; }
        }

        public OfferwallCampaignObject offerwallCampaignObject
        {
            get { return m_OfferwallCampaignObject; }
        }

        public BaseFUOIPopupProbabilitiesObject baseFUOIPopupProbabilitiesObject
        {
            get { return m_baseFUOIPopupProbabilitiesObject; }
        }

        public FUOILayoutObject fuoiLayoutObject
        {
            get
            {
                return m_FUOILayoutObject;
            }
        }

        public RecommendationEligibilityTacticsObject RecommendationEligibilityTacticsObject
        {
            get { return m_RecommendationEligibilityTacticsObject;}
        }

        public RecommendationEligibilityScoreObject RecommendationEligibilityScoreObject
        {
            get { return m_RecommendationEligibilityScoreObject; }
        }

        public RecommendationEligibilityDisplayParamsObject RecommendationEligibilityDisplayParamsObject
        {
            get { return m_RecommendationEligibilityDisplayParamsObject; }
        }

        /// <summary>
        /// May return an object that AddDiscountHC created when no discount asset was loaded.
        /// </summary>
        public DiscountHCObject DiscountHCObject
        {
            get { return m_DiscountHCObject; }
        }

        public GDPRPopupsObject GDPRPopupsObject
        {
            get { return m_GDPRPopupsObject; }
        }
        public TacticFinalSetObject TacticFinalSetObject
        {
            get
            {
                return m_TacticFinalSetObject;
            }
        }

        public SettingsBlocksObject SettingsBlocksObject
        {
            get { return m_SettingsBlocksObject; }
        }
        public SettingsBlocksMailingListObject SettingsBlocksMailingListObject
        {
            get { return m_SettingsBlocksMailingListObject; }
        }
        /// <summary>
        /// Filled by LoadTournament from the tournament layout asset and returned unchanged.
        /// </summary>
        public TournamentLayoutObject TournamentLayoutObject
        {
            get { return m_TournamentLayoutObject; }
        }
    }
}
