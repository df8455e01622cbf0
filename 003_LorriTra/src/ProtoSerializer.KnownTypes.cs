/*
 * Builds a lookup that gives each of 365 types from LorriTra.DataModel a fixed integer from 0 to
 * 364, with no gaps and no repeats. All the work happens in one static constructor of the partial
 * ProtoSerializer class, which derives from protobuf-net's TypeModel. Because of that, the table
 * is complete before any instance of the class exists or any of its static members is read.
 * Entries run in order of their full type names, with letters compared without regard to case, and
 * each nested type is listed right after its containing type under a number of its own. A type's
 * number is simply its position in that order, so the list and the numbers have to change
 * together.
 */
using System;
using System.Collections.Generic;
using LorriTra.DataModel;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// The runtime runs this body at most once and holds back other threads that touch the class
    /// until it returns, so no caller can see a partly filled table. If any Add below throws, the
    /// failure surfaces as TypeInitializationException on every later use of the class, because a
    /// static constructor that failed is not run again.
    /// </summary>
    static ProtoSerializer() {
        // The initial capacity of 365 matches the count of Add calls that follow, one for each
        // number from 0 through 364. The dictionary is therefore allocated once at the right size
        // and does not grow while it is filled. When a type is added, raising this figure keeps
        // that true; leaving it unchanged still works but costs one internal resize.
        knownTypes = new Dictionary<Type, int>(365);
        // Each call uses the type as the dictionary key and its number as the value. Add throws
        // ArgumentException when the same type is added twice, which would abort the static
        // constructor. A repeated number is not caught that way, because numbers are values, so
        // keeping them unique and gapless depends only on writing them in sequence, as done here
        // from 0.
        knownTypes.Add(typeof(AdsPostMatchAdditionalReward), 0);
        knownTypes.Add(typeof(AdsPostMatchTournamentProbabilities), 1);
        knownTypes.Add(typeof(AdsPostMatchVictoryProbabilities), 2);
        knownTypes.Add(typeof(AdsSponsorLikes), 3);
        knownTypes.Add(typeof(AdsUnitConfig), 4);
        knownTypes.Add(typeof(AdsUnitCurrencyGranted), 5);
        knownTypes.Add(typeof(AdsUnitSegmentation), 6);
        knownTypes.Add(typeof(AdsUnitSkipTime), 7);
        knownTypes.Add(typeof(AdsUnitType), 8);
        knownTypes.Add(typeof(AdsWorldMaprewards), 9);
        knownTypes.Add(typeof(AIBehaviour), 10);
        knownTypes.Add(typeof(AIDeck), 11);
        knownTypes.Add(typeof(AppStatistics), 12);
        // A nested type is keyed by its own Type object, distinct from its container's, so
        // AppStatistics.FTUE gets 13 while AppStatistics keeps 12, and looking up one never yields
        // the other's number. The nested entry sits right after its container because a dot sorts
        // before any letter or digit in these names.
        knownTypes.Add(typeof(AppStatistics.FTUE), 13);
        knownTypes.Add(typeof(AudioConfiguration), 14);
        knownTypes.Add(typeof(AudioType), 15);
        knownTypes.Add(typeof(AuthorDefinition), 16);
        knownTypes.Add(typeof(AuthorizeLocalPushNotificationSpam), 17);
        knownTypes.Add(typeof(AutoBalancingAITennisLevel), 18);
        knownTypes.Add(typeof(BankCategoryOrderDefinition), 19);
        knownTypes.Add(typeof(BankExtraItemInformationDefinition), 20);
        knownTypes.Add(typeof(BankPurchasesDefinition), 21);
        knownTypes.Add(typeof(BaseAppRatingProbability), 22);
        knownTypes.Add(typeof(BaseDisplayProbability), 23);
        knownTypes.Add(typeof(BaseFBLikePopupProbability), 24);
        knownTypes.Add(typeof(BaseFUOIPopupProbability), 25);
        knownTypes.Add(typeof(BaseLikeNewRank), 26);
        knownTypes.Add(typeof(BaseLikesRank), 27);
        knownTypes.Add(typeof(BetaOnOff), 28);
        knownTypes.Add(typeof(BodyItemState), 29);
        knownTypes.Add(typeof(BundleVersionMatch), 30);
        knownTypes.Add(typeof(ChestClass), 31);
        // Nesting goes two levels deep here: ChestInstance is 39, its inner Earnings is 40, and
        // the Tactics type inside Earnings is 41. These are three separate keys handed out depth
        // first, so each inner type directly follows its parent.
        knownTypes.Add(typeof(ChestClass.ECEarning), 32);
        knownTypes.Add(typeof(ChestClass.lootItem), 33);
        knownTypes.Add(typeof(ChestClass.TacticRule), 34);
        knownTypes.Add(typeof(ChestCondition), 35);
        knownTypes.Add(typeof(ChestConditionAndOR), 36);
        knownTypes.Add(typeof(ChestInBank), 37);
        knownTypes.Add(typeof(ChestInBankPremiumCampaign), 38);
        knownTypes.Add(typeof(ChestInstance), 39);
        knownTypes.Add(typeof(ChestInstance.Earnings), 40);
        knownTypes.Add(typeof(ChestInstance.Earnings.Tactics), 41);
        knownTypes.Add(typeof(ChestPerPurchaseAndRank), 42);
        knownTypes.Add(typeof(ChestPerPurchaseAndRankItem), 43);
        knownTypes.Add(typeof(ChestPerRank), 44);
        knownTypes.Add(typeof(CodeContentDisplay), 45);
        knownTypes.Add(typeof(CodeTypesConfiguration), 46);
        knownTypes.Add(typeof(ColorPortrait), 47);
        knownTypes.Add(typeof(CommunityGift), 48);
        knownTypes.Add(typeof(CommunityGift.CommunityGiftType), 49);
        knownTypes.Add(typeof(ComparisonOperator), 50);
        knownTypes.Add(typeof(ConfigurationVersion), 51);
        knownTypes.Add(typeof(ContextualBehaviour), 52);
        knownTypes.Add(typeof(CoverMagazine), 53);
        knownTypes.Add(typeof(DailyRewards), 54);
        knownTypes.Add(typeof(DefaultEntryPortrait), 55);
        knownTypes.Add(typeof(DefaultTab), 56);
        knownTypes.Add(typeof(DiscountHC), 57);
        knownTypes.Add(typeof(DiscountHC.Discount), 58);
        knownTypes.Add(typeof(DisplayWeightAuthor), 59);
        knownTypes.Add(typeof(DisplayWeightAuthorNewRAnk), 60);
        knownTypes.Add(typeof(DontAskAgainProbability), 61);
        knownTypes.Add(typeof(DynamicDifficultyParticipantDistribution), 62);
        knownTypes.Add(typeof(EarningType), 63);
        knownTypes.Add(typeof(EffectTypes), 64);
        knownTypes.Add(typeof(EmojiDefinition), 65);
        knownTypes.Add(typeof(EndOfCareerParametersDefinition), 66);
        knownTypes.Add(typeof(EnergyEconomics), 67);
        knownTypes.Add(typeof(EnergyPerRank), 68);
        knownTypes.Add(typeof(EnergyPopupLayout), 69);
        knownTypes.Add(typeof(EnergyThreshold), 70);
        knownTypes.Add(typeof(EventCampaignIdPair), 71);
        knownTypes.Add(typeof(EventItemsUnlocked), 72);
        knownTypes.Add(typeof(EventLog), 73);
        knownTypes.Add(typeof(EventLog.EventType), 74);
        // GameState opens the longest run of inner types in the table. Its own number is 84 and
        // its 33 nested types take 85 through 117, so GameStateLogs, the next top-level name,
        // lands on 118.
        knownTypes.Add(typeof(FacebookLikeConfigurationDefinition), 75);
        knownTypes.Add(typeof(FastestServeComputationVariable), 76);
        knownTypes.Add(typeof(FirstOpponent), 77);
        knownTypes.Add(typeof(Float2FloatConfiguration), 78);
        knownTypes.Add(typeof(Float2FloatConfigurationType), 79);
        knownTypes.Add(typeof(FTUEMatchScriptStep), 80);
        knownTypes.Add(typeof(FUOILayout), 81);
        knownTypes.Add(typeof(GameLog), 82);
        knownTypes.Add(typeof(GameLog.GameType), 83);
        knownTypes.Add(typeof(GameState), 84);
        // This type at 94 is nested inside the entry just above it at 93. Both stay inside the
        // GameState run because the whole dotted name, not only its last part, decides the
        // position.
        knownTypes.Add(typeof(GameState.AchievementData), 85);
        knownTypes.Add(typeof(GameState.AdsUnitData), 86);
        knownTypes.Add(typeof(GameState.AppRatingPopupStatus), 87);
        knownTypes.Add(typeof(GameState.AssetBundleConfig), 88);
        knownTypes.Add(typeof(GameState.CareerHistory), 89);
        knownTypes.Add(typeof(GameState.ChestBoughInBank), 90);
        knownTypes.Add(typeof(GameState.ChestCampaignsSeenInBank), 91);
        knownTypes.Add(typeof(GameState.DailyRewardsInfo), 92);
        knownTypes.Add(typeof(GameState.DiscountHCInSave), 93);
        knownTypes.Add(typeof(GameState.DiscountHCInSave.DiscountsHCBought), 94);
        knownTypes.Add(typeof(GameState.FacebookLikePopupStatus), 95);
        knownTypes.Add(typeof(GameState.Flow), 96);
        knownTypes.Add(typeof(GameState.InGameEventTournamentResult), 97);
        knownTypes.Add(typeof(GameState.InGameEventTournamentResults), 98);
        knownTypes.Add(typeof(GameState.InGameNotificationEntity), 99);
        knownTypes.Add(typeof(GameState.InstagramPopupStatus), 100);
        knownTypes.Add(typeof(GameState.MostFacedOpponent), 101);
        knownTypes.Add(typeof(GameState.NotificationPopupStatus), 102);
        knownTypes.Add(typeof(GameState.NTUECheckPoint), 103);
        knownTypes.Add(typeof(GameState.OfferwallInSave), 104);
        knownTypes.Add(typeof(GameState.RecommendationEligibility), 105);
        knownTypes.Add(typeof(GameState.RecommendationEligibilityCD), 106);
        knownTypes.Add(typeof(GameState.SegmentationData), 107);
        knownTypes.Add(typeof(GameState.ServerConfigurationPackValueBadgeEnabled), 108);
        knownTypes.Add(typeof(GameState.ServerConfigurationParameter), 109);
        knownTypes.Add(typeof(GameState.ServerConfigurationSpecialOfferEnabled), 110);
        knownTypes.Add(typeof(GameState.ServerConfigurationVersion), 111);
        // GDPRPopups comes after the GameStateLogs entries because the a in game precedes the d.
        // Its capitals carry no weight in the order.
        knownTypes.Add(typeof(GameState.ServerI18NConfig), 112);
        knownTypes.Add(typeof(GameState.ServerI18NConfigEntry), 113);
        knownTypes.Add(typeof(GameState.SocialFacebookAnalytics), 114);
        knownTypes.Add(typeof(GameState.SocialInfo), 115);
        knownTypes.Add(typeof(GameState.TournamentsInProgress), 116);
        knownTypes.Add(typeof(GameState.TweetInstanceSave), 117);
        knownTypes.Add(typeof(GameStateLogs), 118);
        knownTypes.Add(typeof(GameStateLogs.Log), 119);
        knownTypes.Add(typeof(GameStateLogs.Log.LogType), 120);
        knownTypes.Add(typeof(GDPRPopups), 121);
        knownTypes.Add(typeof(Gender), 122);
        knownTypes.Add(typeof(GrindingEnergyUsageDefinition), 123);
        knownTypes.Add(typeof(GrindingOpponentsRandomDefinition), 124);
        knownTypes.Add(typeof(GrindingTactics), 125);
        knownTypes.Add(typeof(GroupNamesConfiguration), 126);
        // IngameEventsChestsLoot keeps the lowercase g of its type name. With case ignored, its
        // name begins with the whole of InGameEventsChests, so as the longer name it follows 135.
        // It precedes InGameEventStatus at 137, where the c in chests comes before the t in
        // status.
        knownTypes.Add(typeof(GroupPlayerResult), 127);
        knownTypes.Add(typeof(GroupPlayerResults), 128);
        knownTypes.Add(typeof(InGameEvent), 129);
        knownTypes.Add(typeof(InGameEventConfiguration), 130);
        knownTypes.Add(typeof(InGameEventContentConfiguration), 131);
        knownTypes.Add(typeof(InGameEventCurrencyConfiguration), 132);
        knownTypes.Add(typeof(InGameEventLayoutConfiguration), 133);
        knownTypes.Add(typeof(InGameEventReputationConfiguration), 134);
        knownTypes.Add(typeof(InGameEventsChests), 135);
        knownTypes.Add(typeof(IngameEventsChestsLoot), 136);
        knownTypes.Add(typeof(InGameEventStatus), 137);
        knownTypes.Add(typeof(InGameEventTextConfiguration), 138);
        knownTypes.Add(typeof(InGameEventUnlockItemType), 139);
        knownTypes.Add(typeof(InGameNotificationConfiguration), 140);
        // Because numbers are positions, a new type inserted between 150 and 151 would have to
        // take 151. That would push LevelConfiguration to 152 and every later entry up by one,
        // ending at 365 instead of 364. Any stored number taken from the old list would then name
        // a different type.
        knownTypes.Add(typeof(InGameNotificationZoneType), 141);
        knownTypes.Add(typeof(InitialPlayerParameters), 142);
        knownTypes.Add(typeof(InitialPlayerParameters.SkillValue), 143);
        knownTypes.Add(typeof(InitialPlayerParameters.TacticInstance), 144);
        knownTypes.Add(typeof(InterviewCondition), 145);
        knownTypes.Add(typeof(InterviewConditionPriorityOrder), 146);
        knownTypes.Add(typeof(InterviewReward), 147);
        knownTypes.Add(typeof(LaterChoiceFBLikeProbability), 148);
        knownTypes.Add(typeof(LayoutStadiumConfig), 149);
        knownTypes.Add(typeof(LayoutStadiumConfig.LayoutStadiumItem), 150);
        knownTypes.Add(typeof(LevelConfiguration), 151);
        knownTypes.Add(typeof(LeveledMatchTacticCard), 152);
        knownTypes.Add(typeof(LoadingQuote), 153);
        knownTypes.Add(typeof(LocalPopupNotification), 154);
        knownTypes.Add(typeof(LocalPushNotification), 155);
        knownTypes.Add(typeof(LocalPushNotificationDefinition), 156);
        knownTypes.Add(typeof(LocalPushNotificationTimeTable), 157);
        knownTypes.Add(typeof(LongestRallyComputationVariable), 158);
        knownTypes.Add(typeof(LootPiecesConfiguration), 159);
        knownTypes.Add(typeof(MagazineNews), 160);
        knownTypes.Add(typeof(MatchDifficultyConfiguration), 161);
        knownTypes.Add(typeof(MatchFactsFactors), 162);
        knownTypes.Add(typeof(MatchFactsPlayerProfile), 163);
        knownTypes.Add(typeof(MatchFactsStats), 164);
        knownTypes.Add(typeof(MatchKeyMoment), 165);
        knownTypes.Add(typeof(MatchLog), 166);
        knownTypes.Add(typeof(MatchMentalSkillLevel), 167);
        knownTypes.Add(typeof(MatchMentalSkillLevel.StateImpact), 168);
        knownTypes.Add(typeof(MatchPlayerTarget), 169);
        knownTypes.Add(typeof(MatchSimulationSpeedChoice), 170);
        knownTypes.Add(typeof(MatchSoftCurrencyConfiguration), 171);
        knownTypes.Add(typeof(MatchStatDefinition), 172);
        knownTypes.Add(typeof(MatchStatProbability), 173);
        knownTypes.Add(typeof(MatchTacticCardClass), 174);
        knownTypes.Add(typeof(MatchTacticCardClass.ConditionType), 175);
        knownTypes.Add(typeof(MatchTacticCardClass.ContextTrigger), 176);
        knownTypes.Add(typeof(MatchTacticCardClass.ContextTriggerType), 177);
        knownTypes.Add(typeof(MatchTacticCardClass.Effect), 178);
        knownTypes.Add(typeof(MatchTacticCardCondition), 179);
        knownTypes.Add(typeof(MatchTacticCardContextualWeightCalculusRules), 180);
        knownTypes.Add(typeof(MatchTacticCardDeck), 181);
        knownTypes.Add(typeof(MatchTacticCardDeckConfiguration), 182);
        knownTypes.Add(typeof(MaxCollectOfferwallPerRank), 183);
        knownTypes.Add(typeof(MaxDisplayedPerType), 184);
        knownTypes.Add(typeof(MultipleTacticSelling), 185);
        knownTypes.Add(typeof(NPCEventParameters), 186);
        knownTypes.Add(typeof(NPCEventPortrait), 187);
        knownTypes.Add(typeof(NPCEventTennisLevel), 188);
        knownTypes.Add(typeof(NPCEventTennisLevelInterval), 189);
        knownTypes.Add(typeof(NPCEventTennisLevelRepartition), 190);
        knownTypes.Add(typeof(NPCGeneration), 191);
        knownTypes.Add(typeof(NPCPickableTactics), 192);
        knownTypes.Add(typeof(NPCPickingRule), 193);
        knownTypes.Add(typeof(NPCPickingRules), 194);
        knownTypes.Add(typeof(NPCWinTag), 195);
        knownTypes.Add(typeof(NumberOfTweetdisplayedNewRank), 196);
        knownTypes.Add(typeof(NumberOfTweetsDisplayed), 197);
        knownTypes.Add(typeof(OfferwallCampaign), 198);
        knownTypes.Add(typeof(OperationStatus), 199);
        knownTypes.Add(typeof(OpponentEnergyRange), 200);
        // PlayerProfile, at 210, carries 21 nested types numbered 211 to 231, some of them three
        // levels below it. Entries such as PlayerEarningDetailEntry at 229 sit under a chain of
        // containers and still get one flat number like every other type.
        knownTypes.Add(typeof(OrderStats), 201);
        knownTypes.Add(typeof(ParticipantDistributionPerRank), 202);
        knownTypes.Add(typeof(PlayerBodyPart), 203);
        knownTypes.Add(typeof(PlayerPickableTactics), 204);
        knownTypes.Add(typeof(PlayerPickingRule), 205);
        knownTypes.Add(typeof(PlayerPickingRules), 206);
        knownTypes.Add(typeof(PlayerPortraitButtonOrder), 207);
        knownTypes.Add(typeof(PlayerPortraitNotification), 208);
        knownTypes.Add(typeof(PlayerPortraitSlotInfos), 209);
        knownTypes.Add(typeof(PlayerProfile), 210);
        knownTypes.Add(typeof(PlayerProfile.CurrencyState), 211);
        knownTypes.Add(typeof(PlayerProfile.CurrencyState.InGameEventCurrency), 212);
        knownTypes.Add(typeof(PlayerProfile.CurrencyState.LevelUpEarning), 213);
        knownTypes.Add(typeof(PlayerProfile.GameplayState), 214);
        knownTypes.Add(typeof(PlayerProfile.Inventory), 215);
        knownTypes.Add(typeof(PlayerProfile.Inventory.CommunityGiftHistory), 216);
        knownTypes.Add(typeof(PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState), 217);
        knownTypes.Add(typeof(PlayerProfile.Inventory.LootPieceHistory), 218);
        knownTypes.Add(typeof(PlayerProfile.Inventory.SpecialOfferHistory), 219);
        knownTypes.Add(typeof(PlayerProfile.Inventory.StaffClassMeta), 220);
        knownTypes.Add(typeof(PlayerProfile.Inventory.TacticClassMeta), 221);
        knownTypes.Add(typeof(PlayerProfile.Inventory.TimeSeenSpecialOffer), 222);
        // PlayerProfileDB follows the whole PlayerProfile run because the dot after PlayerProfile
        // in the nested names sorts before the D here.
        knownTypes.Add(typeof(PlayerProfile.Inventory.TrainingClassMeta), 223);
        knownTypes.Add(typeof(PlayerProfile.PersonalInformation), 224);
        knownTypes.Add(typeof(PlayerProfile.PersonalInformation.BackHand), 225);
        knownTypes.Add(typeof(PlayerProfile.PersonalInformation.MainHand), 226);
        knownTypes.Add(typeof(PlayerProfile.PlayerEarning), 227);
        knownTypes.Add(typeof(PlayerProfile.PlayerEarning.PlayerEarningDetail), 228);
        knownTypes.Add(typeof(PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry), 229);
        knownTypes.Add(typeof(PlayerProfile.PlayerEarning.PlayerEventEarningDetail), 230);
        knownTypes.Add(typeof(PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry), 231);
        knownTypes.Add(typeof(PlayerProfileDB), 232);
        knownTypes.Add(typeof(PlayerProfileId), 233);
        knownTypes.Add(typeof(PlayerProfileParameters), 234);
        knownTypes.Add(typeof(PlayerStatistic), 235);
        knownTypes.Add(typeof(PlayerStatistic.StatisticType), 236);
        knownTypes.Add(typeof(PlayerStatistics), 237);
        knownTypes.Add(typeof(PointLog), 238);
        knownTypes.Add(typeof(PointLog.PointType), 239);
        knownTypes.Add(typeof(PositionChestThematicImage), 240);
        knownTypes.Add(typeof(ProfileCharacteristics), 241);
        knownTypes.Add(typeof(ProfileCountry), 242);
        knownTypes.Add(typeof(ProfileEthnicCharacteristic), 243);
        knownTypes.Add(typeof(ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup), 244);
        knownTypes.Add(typeof(ProfileEthnicGroupsPerCountry), 245);
        knownTypes.Add(typeof(ProfileHeight), 246);
        knownTypes.Add(typeof(ProfileNames), 247);
        knownTypes.Add(typeof(ProfileType), 248);
        knownTypes.Add(typeof(ProfileWeight), 249);
        knownTypes.Add(typeof(PushNotifDelayRestriction), 250);
        knownTypes.Add(typeof(PushNotifDelayRestrictionItem), 251);
        knownTypes.Add(typeof(PushNotifReminderLoop), 252);
        // Delta at 262 precedes Step at 263 under the same case-insensitive rule. RankingWeekLog
        // at 264 then resumes the top-level names before RankPerCategoryToolTournament, where the
        // i of ranking comes before the p.
        knownTypes.Add(typeof(RankingConfiguration), 253);
        knownTypes.Add(typeof(RankingConfigurationEntry), 254);
        knownTypes.Add(typeof(RankingCorrectionConfiguration), 255);
        knownTypes.Add(typeof(RankingEntry), 256);
        knownTypes.Add(typeof(RankingGeneralConfiguration), 257);
        knownTypes.Add(typeof(RankingModel), 258);
        knownTypes.Add(typeof(RankingPotentialsNPC), 259);
        knownTypes.Add(typeof(RankingPotentialsNPC.RankingPotentialsPerAge), 260);
        knownTypes.Add(typeof(RankingSimulationConfiguration), 261);
        knownTypes.Add(typeof(RankingSimulationConfiguration.Delta), 262);
        knownTypes.Add(typeof(RankingSimulationConfiguration.Step), 263);
        knownTypes.Add(typeof(RankingWeekLog), 264);
        knownTypes.Add(typeof(RankPerCategoryToolTournament), 265);
        knownTypes.Add(typeof(RecommendationEligibilityDisplayParams), 266);
        knownTypes.Add(typeof(RecommendationEligibilityScore), 267);
        knownTypes.Add(typeof(RecommendationEligibilityTactics), 268);
        knownTypes.Add(typeof(ReminderCondition), 269);
        knownTypes.Add(typeof(ReminderSystem), 270);
        knownTypes.Add(typeof(RetirementAge), 271);
        knownTypes.Add(typeof(SectionUnlockPlaythroughDefinition), 272);
        knownTypes.Add(typeof(SegmentationCategory), 273);
        // Skill at 283, SkillGenerationDefinition at 284, Skills at 285 and SkillType at 286 show
        // two things. A shorter name comes before any longer name it begins, and after that the
        // letters g, s and t decide the order.
        knownTypes.Add(typeof(ServiceResult), 274);
        knownTypes.Add(typeof(SetLog), 275);
        knownTypes.Add(typeof(Settings), 276);
        knownTypes.Add(typeof(ShareImageDisplayProbabilities), 277);
        knownTypes.Add(typeof(ShareImageInterviewProbabilitiesKeyValues), 278);
        knownTypes.Add(typeof(ShareImageProbabilitiesBonusByInterviewDone), 279);
        // SocialconfigurationID keeps its lowercase c. It follows SocialConfigurationDefinition
        // because, with case ignored, the two names agree through configuration, and then d comes
        // before i.
        knownTypes.Add(typeof(ShareImageQuotePlayer), 280);
        knownTypes.Add(typeof(SimulatePositionNPC), 281);
        knownTypes.Add(typeof(SimulatePositionNPCTournament), 282);
        knownTypes.Add(typeof(Skill), 283);
        knownTypes.Add(typeof(SkillGenerationDefinition), 284);
        knownTypes.Add(typeof(Skills), 285);
        knownTypes.Add(typeof(SkillType), 286);
        knownTypes.Add(typeof(SlotPortrait), 287);
        knownTypes.Add(typeof(SocialConfigurationDefinition), 288);
        knownTypes.Add(typeof(SocialconfigurationID), 289);
        knownTypes.Add(typeof(SocialFriendsLimitation), 290);
        knownTypes.Add(typeof(SocialRewardsDefinition), 291);
        knownTypes.Add(typeof(SpecialOffer), 292);
        // StaffInstance.NotificationStatus at 302 precedes StaffInstance.Status at 303. Inner
        // types of one container are ordered among themselves by the same rule as top-level names.
        knownTypes.Add(typeof(SpecialOffer.SpecialOfferItem), 293);
        knownTypes.Add(typeof(SpecialOfferLayoutConfig), 294);
        knownTypes.Add(typeof(SpecialOfferPosition), 295);
        knownTypes.Add(typeof(StaffCategory), 296);
        knownTypes.Add(typeof(StaffClass), 297);
        knownTypes.Add(typeof(StaffClassLocalized), 298);
        knownTypes.Add(typeof(StaffContractEconomics), 299);
        knownTypes.Add(typeof(StaffContractEconomicsType), 300);
        knownTypes.Add(typeof(StaffInstance), 301);
        // TacticSellingPricesRanked comes after TacticsCraftingDefinition because, letter by
        // letter with case ignored, both begin with tactics, and then c is smaller than e.
        // TacticSlotRequirements at 313 follows for the same reason, with e before l.
        knownTypes.Add(typeof(StaffInstance.NotificationStatus), 302);
        knownTypes.Add(typeof(StaffInstance.Status), 303);
        knownTypes.Add(typeof(StarRatingMatch), 304);
        knownTypes.Add(typeof(TacticCardClassAudio), 305);
        knownTypes.Add(typeof(TacticContext), 306);
        knownTypes.Add(typeof(TacticFinaleSet), 307);
        knownTypes.Add(typeof(TacticInstance), 308);
        knownTypes.Add(typeof(TacticsByRank), 309);
        knownTypes.Add(typeof(TacticsCraftingDefinition), 310);
        knownTypes.Add(typeof(TacticSellingPricesRanked), 311);
        knownTypes.Add(typeof(TacticSellingPricesRankedContainer), 312);
        knownTypes.Add(typeof(TacticSlotRequirements), 313);
        knownTypes.Add(typeof(TeamScore), 314);
        knownTypes.Add(typeof(TeamScores), 315);
        knownTypes.Add(typeof(TennisLevelModifier), 316);
        knownTypes.Add(typeof(TennisLevelModifierContext), 317);
        knownTypes.Add(typeof(TestDeviceUUID), 318);
        knownTypes.Add(typeof(Time2CurrencyConfiguration), 319);
        knownTypes.Add(typeof(Time2CurrencyConfigurationType), 320);
        knownTypes.Add(typeof(TopSeedAchievement), 321);
        knownTypes.Add(typeof(TopSeedAchievement.AchievementRandomChest), 322);
        knownTypes.Add(typeof(TopSeedAchievement.AchievementType), 323);
        knownTypes.Add(typeof(TopSeedAchievement.AchievementValidationGroup), 324);
        knownTypes.Add(typeof(TopSeedAchievement.DisplayType), 325);
        knownTypes.Add(typeof(TopSeedAchievementInformation), 326);
        knownTypes.Add(typeof(TopSeedAchievements), 327);
        knownTypes.Add(typeof(TopSeedAchievements.CommunityGiftType), 328);
        knownTypes.Add(typeof(Tournament), 329);
        knownTypes.Add(typeof(Tournament.Earnings), 330);
        knownTypes.Add(typeof(TournamentBracketGUIParameters), 331);
        knownTypes.Add(typeof(TournamentCalendarSave), 332);
        knownTypes.Add(typeof(TournamentCategory), 333);
        // With case ignored, TournamentresultProbability reads tournamentre. That falls between
        // the tournamentra of TournamentRanking at 342 and the tournamentro of
        // TournamentRoundProbabilityModifier at 344.
        knownTypes.Add(typeof(TournamentCategorySpecificRules), 334);
        knownTypes.Add(typeof(TournamentDefinition), 335);
        knownTypes.Add(typeof(TournamentLogsDB), 336);
        knownTypes.Add(typeof(TournamentLogsDB.TournamentWeekLog), 337);
        knownTypes.Add(typeof(TournamentMatch), 338);
        knownTypes.Add(typeof(TournamentMatch.Participant), 339);
        knownTypes.Add(typeof(TournamentMatchCalendarSave), 340);
        knownTypes.Add(typeof(TournamentPlayerProbabilityModifier), 341);
        knownTypes.Add(typeof(TournamentRanking), 342);
        knownTypes.Add(typeof(TournamentresultProbability), 343);
        knownTypes.Add(typeof(TournamentRoundProbabilityModifier), 344);
        knownTypes.Add(typeof(TournamentTurn), 345);
        knownTypes.Add(typeof(TrainingCategory), 346);
        knownTypes.Add(typeof(TrainingClass), 347);
        knownTypes.Add(typeof(TrainingClass.SkillImpact), 348);
        knownTypes.Add(typeof(TrainingClass.StaffCategoryRequirement), 349);
        knownTypes.Add(typeof(TrainingDisplayDecimals), 350);
        knownTypes.Add(typeof(TrainingEffectDisplay), 351);
        // This is another two-level nested type. Each link in its chain, 359, 360 and 361, is
        // registered on its own, so finding the outer type in the table says nothing about whether
        // its inner ones are present.
        knownTypes.Add(typeof(TrainingInstance), 352);
        knownTypes.Add(typeof(TrainingInstance.Status), 353);
        knownTypes.Add(typeof(TrainingLimits), 354);
        knownTypes.Add(typeof(TranslateSystemObject), 355);
        knownTypes.Add(typeof(Tweet), 356);
        knownTypes.Add(typeof(TweetTopic), 357);
        knownTypes.Add(typeof(TypeStartingDatePushNotification), 358);
        knownTypes.Add(typeof(UIConfiguration), 359);
        knownTypes.Add(typeof(UIConfiguration.TimeDisplayConfiguration), 360);
        knownTypes.Add(typeof(UIConfiguration.TimeDisplayConfiguration.Context), 361);
        knownTypes.Add(typeof(UniqueBonusCategory), 362);
        knownTypes.Add(typeof(VictoryConfiguration), 363);
        // The last entry takes 364, one less than the capacity set at the top, which confirms that
        // the 365 calls cover 0 to 364 with none skipped. A type appended after it would take 365,
        // and the capacity would then become 366 to keep the two in step.
        knownTypes.Add(typeof(VictoryDefinition), 364);
    }
}
