public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Dispatches on key alone. Each key from 0 through 364 has exactly one case. That case
    /// converts value to the type tied to the key and passes it, with the same source reader, to a
    /// per-type routine, then returns that routine's result unchanged. The method reads nothing
    /// from source itself, so every byte consumed comes from the routine chosen. The base
    /// protobuf-net TypeModel calls this override with an integer key in place of a Type, so within
    /// this method the case numbering is the only link between a key and a concrete type.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // The switch never inspects value's runtime type. If a key is paired with an object of
        // another type, the explicit cast in that case throws InvalidCastException before any
        // field is read; the value is not rerouted to a matching case. A null value passes a cast
        // to a class type, so for those targets the per-type routine receives null and decides
        // what to return.
        switch (key)
        {
            // Key 0 traced: value is cast to AdsPostMatchAdditionalReward, and that static type is
            // what binds this call to the Read overload for that type. The overload is chosen at
            // compile time. Every typed case has the same call text, so the cast alone decides
            // which routine parses the incoming data, and changing it changes the parser.
            case 0: return Read(((LorriTra.DataModel.AdsPostMatchAdditionalReward)value), source);
            case 1: return Read(((LorriTra.DataModel.AdsPostMatchTournamentProbabilities)value), source);
            case 2: return Read(((LorriTra.DataModel.AdsPostMatchVictoryProbabilities)value), source);
            case 3: return Read(((LorriTra.DataModel.AdsSponsorLikes)value), source);
            case 4: return Read(((LorriTra.DataModel.AdsUnitConfig)value), source);
            case 5: return Read(((LorriTra.DataModel.AdsUnitCurrencyGranted)value), source);
            case 6: return Read(((LorriTra.DataModel.AdsUnitSegmentation)value), source);
            case 7: return Read(((LorriTra.DataModel.AdsUnitSkipTime)value), source);
            // Key 8 is the first case that goes to an underscore-named method instead of a Read
            // overload. The value is passed as object with no cast, so unlike the typed cases,
            // nothing on this line rejects a value of the wrong type. Keys 15, 29, 35, 36 and the
            // other underscore cases follow the same pattern, each to the method named by its own
            // key.
            case 8: return _8(((object)value), source);
            case 9: return Read(((LorriTra.DataModel.AdsWorldMaprewards)value), source);
            // The listed type names run in case-insensitive alphabetical order, with nested types
            // right after their container. AIBehaviour at 10 follows AdsWorldMaprewards at 9
            // because, once case is ignored, "ad" sorts before "ai". An entry inserted into its
            // sorted slot would shift every later key by one. All of those cases would then need
            // renumbering together with whatever supplies the keys.
            case 10: return Read(((LorriTra.DataModel.AIBehaviour)value), source);
            case 11: return Read(((LorriTra.DataModel.AIDeck)value), source);
            // AppStatistics (12) and its nested FTUE type (13) get separate keys. A nested type is
            // dispatched through its own case, not its container's, so a value handed in with key
            // 13 never reaches the AppStatistics overload. Handing an AppStatistics instance in
            // with key 13 fails at the cast.
            case 12: return Read(((LorriTra.DataModel.AppStatistics)value), source);
            case 13: return Read(((LorriTra.DataModel.AppStatistics.FTUE)value), source);
            case 14: return Read(((LorriTra.DataModel.AudioConfiguration)value), source);
            case 15: return _15(((object)value), source);
            case 16: return Read(((LorriTra.DataModel.AuthorDefinition)value), source);
            case 17: return Read(((LorriTra.DataModel.AuthorizeLocalPushNotificationSpam)value), source);
            case 18: return Read(((LorriTra.DataModel.AutoBalancingAITennisLevel)value), source);
            case 19: return Read(((LorriTra.DataModel.BankCategoryOrderDefinition)value), source);
            case 20: return Read(((LorriTra.DataModel.BankExtraItemInformationDefinition)value), source);
            case 21: return Read(((LorriTra.DataModel.BankPurchasesDefinition)value), source);
            case 22: return Read(((LorriTra.DataModel.BaseAppRatingProbability)value), source);
            case 23: return Read(((LorriTra.DataModel.BaseDisplayProbability)value), source);
            case 24: return Read(((LorriTra.DataModel.BaseFBLikePopupProbability)value), source);
            case 25: return Read(((LorriTra.DataModel.BaseFUOIPopupProbability)value), source);
            // BaseLikeNewRank (26) and BaseLikesRank (27) differ by one letter. Swapping the two
            // case labels would still compile. Each case would then cast to the other type, and
            // every call would fail at run time with InvalidCastException instead of at build
            // time.
            case 26: return Read(((LorriTra.DataModel.BaseLikeNewRank)value), source);
            case 27: return Read(((LorriTra.DataModel.BaseLikesRank)value), source);
            case 28: return Read(((LorriTra.DataModel.BetaOnOff)value), source);
            case 29: return _29(((object)value), source);
            case 30: return Read(((LorriTra.DataModel.BundleVersionMatch)value), source);
            case 31: return Read(((LorriTra.DataModel.ChestClass)value), source);
            case 32: return Read(((LorriTra.DataModel.ChestClass.ECEarning)value), source);
            // lootItem keeps its lowercase spelling as declared. It still lands between ECEarning
            // and TacticRule because the ordering ignores case: e, l, t.
            case 33: return Read(((LorriTra.DataModel.ChestClass.lootItem)value), source);
            case 34: return Read(((LorriTra.DataModel.ChestClass.TacticRule)value), source);
            case 35: return _35(((object)value), source);
            case 36: return _36(((object)value), source);
            case 37: return Read(((LorriTra.DataModel.ChestInBank)value), source);
            case 38: return Read(((LorriTra.DataModel.ChestInBankPremiumCampaign)value), source);
            case 39: return Read(((LorriTra.DataModel.ChestInstance)value), source);
            // ChestInstance.Earnings (40) and Tournament.Earnings (330) share the simple name
            // Earnings, and ChestInstance.Earnings.Tactics (41) sits one level deeper. Only the
            // fully qualified casts keep them apart. Naming both through a bare Earnings would be
            // ambiguous to the compiler, or would bind to whichever one a using directive brings
            // in.
            case 40: return Read(((LorriTra.DataModel.ChestInstance.Earnings)value), source);
            case 41: return Read(((LorriTra.DataModel.ChestInstance.Earnings.Tactics)value), source);
            case 42: return Read(((LorriTra.DataModel.ChestPerPurchaseAndRank)value), source);
            case 43: return Read(((LorriTra.DataModel.ChestPerPurchaseAndRankItem)value), source);
            case 44: return Read(((LorriTra.DataModel.ChestPerRank)value), source);
            case 45: return Read(((LorriTra.DataModel.CodeContentDisplay)value), source);
            case 46: return Read(((LorriTra.DataModel.CodeTypesConfiguration)value), source);
            case 47: return _47(((object)value), source);
            case 48: return Read(((LorriTra.DataModel.CommunityGift)value), source);
            case 49: return _49(((object)value), source);
            case 50: return _50(((object)value), source);
            case 51: return Read(((LorriTra.DataModel.ConfigurationVersion)value), source);
            case 52: return Read(((LorriTra.DataModel.ContextualBehaviour)value), source);
            case 53: return Read(((LorriTra.DataModel.CoverMagazine)value), source);
            case 54: return Read(((LorriTra.DataModel.DailyRewards)value), source);
            case 55: return _55(((object)value), source);
            case 56: return _56(((object)value), source);
            case 57: return Read(((LorriTra.DataModel.DiscountHC)value), source);
            case 58: return Read(((LorriTra.DataModel.DiscountHC.Discount)value), source);
            case 59: return Read(((LorriTra.DataModel.DisplayWeightAuthor)value), source);
            // DisplayWeightAuthorNewRAnk keeps its irregular capitalisation, which the cast must
            // match exactly because C# type names are case-sensitive. It sits right after
            // DisplayWeightAuthor because a name that extends another sorts after it.
            case 60: return Read(((LorriTra.DataModel.DisplayWeightAuthorNewRAnk)value), source);
            case 61: return Read(((LorriTra.DataModel.DontAskAgainProbability)value), source);
            case 62: return Read(((LorriTra.DataModel.DynamicDifficultyParticipantDistribution)value), source);
            case 63: return _63(((object)value), source);
            case 64: return _64(((object)value), source);
            case 65: return Read(((LorriTra.DataModel.EmojiDefinition)value), source);
            case 66: return Read(((LorriTra.DataModel.EndOfCareerParametersDefinition)value), source);
            case 67: return Read(((LorriTra.DataModel.EnergyEconomics)value), source);
            case 68: return Read(((LorriTra.DataModel.EnergyPerRank)value), source);
            case 69: return Read(((LorriTra.DataModel.EnergyPopupLayout)value), source);
            case 70: return Read(((LorriTra.DataModel.EnergyThreshold)value), source);
            case 71: return Read(((LorriTra.DataModel.EventCampaignIdPair)value), source);
            case 72: return Read(((LorriTra.DataModel.EventItemsUnlocked)value), source);
            case 73: return Read(((LorriTra.DataModel.EventLog)value), source);
            case 74: return _74(((object)value), source);
            case 75: return Read(((LorriTra.DataModel.FacebookLikeConfigurationDefinition)value), source);
            case 76: return Read(((LorriTra.DataModel.FastestServeComputationVariable)value), source);
            case 77: return Read(((LorriTra.DataModel.FirstOpponent)value), source);
            case 78: return Read(((LorriTra.DataModel.Float2FloatConfiguration)value), source);
            case 79: return _79(((object)value), source);
            case 80: return Read(((LorriTra.DataModel.FTUEMatchScriptStep)value), source);
            case 81: return Read(((LorriTra.DataModel.FUOILayout)value), source);
            case 82: return Read(((LorriTra.DataModel.GameLog)value), source);
            case 83: return _83(((object)value), source);
            // GameState opens the largest nested block. Keys 85 through 117 name types declared
            // inside it, except key 103, which goes to an underscore-named method. Any GameState
            // member that sorts earlier than an existing one and is given a key renumbers every
            // later case in the block and beyond.
            case 84: return Read(((LorriTra.DataModel.GameState)value), source);
            case 85: return Read(((LorriTra.DataModel.GameState.AchievementData)value), source);
            case 86: return Read(((LorriTra.DataModel.GameState.AdsUnitData)value), source);
            case 87: return Read(((LorriTra.DataModel.GameState.AppRatingPopupStatus)value), source);
            case 88: return Read(((LorriTra.DataModel.GameState.AssetBundleConfig)value), source);
            case 89: return Read(((LorriTra.DataModel.GameState.CareerHistory)value), source);
            case 90: return Read(((LorriTra.DataModel.GameState.ChestBoughInBank)value), source);
            case 91: return Read(((LorriTra.DataModel.GameState.ChestCampaignsSeenInBank)value), source);
            case 92: return Read(((LorriTra.DataModel.GameState.DailyRewardsInfo)value), source);
            case 93: return Read(((LorriTra.DataModel.GameState.DiscountHCInSave)value), source);
            // Key 94 shows the nesting order two levels deep. DiscountsHCBought is declared inside
            // DiscountHCInSave and follows it directly, before the next GameState member,
            // FacebookLikePopupStatus, at 95.
            case 94: return Read(((LorriTra.DataModel.GameState.DiscountHCInSave.DiscountsHCBought)value), source);
            case 95: return Read(((LorriTra.DataModel.GameState.FacebookLikePopupStatus)value), source);
            case 96: return Read(((LorriTra.DataModel.GameState.Flow)value), source);
            case 97: return Read(((LorriTra.DataModel.GameState.InGameEventTournamentResult)value), source);
            case 98: return Read(((LorriTra.DataModel.GameState.InGameEventTournamentResults)value), source);
            case 99: return Read(((LorriTra.DataModel.GameState.InGameNotificationEntity)value), source);
            case 100: return Read(((LorriTra.DataModel.GameState.InstagramPopupStatus)value), source);
            case 101: return Read(((LorriTra.DataModel.GameState.MostFacedOpponent)value), source);
            case 102: return Read(((LorriTra.DataModel.GameState.NotificationPopupStatus)value), source);
            // Key 103 falls between NotificationPopupStatus and OfferwallInSave inside the
            // GameState block. Its value is passed uncast to _103, so nothing here checks the
            // argument against any GameState type.
            case 103: return _103(((object)value), source);
            case 104: return Read(((LorriTra.DataModel.GameState.OfferwallInSave)value), source);
            case 105: return Read(((LorriTra.DataModel.GameState.RecommendationEligibility)value), source);
            case 106: return Read(((LorriTra.DataModel.GameState.RecommendationEligibilityCD)value), source);
            case 107: return Read(((LorriTra.DataModel.GameState.SegmentationData)value), source);
            case 108: return Read(((LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled)value), source);
            case 109: return Read(((LorriTra.DataModel.GameState.ServerConfigurationParameter)value), source);
            case 110: return Read(((LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled)value), source);
            case 111: return Read(((LorriTra.DataModel.GameState.ServerConfigurationVersion)value), source);
            case 112: return Read(((LorriTra.DataModel.GameState.ServerI18NConfig)value), source);
            case 113: return Read(((LorriTra.DataModel.GameState.ServerI18NConfigEntry)value), source);
            case 114: return Read(((LorriTra.DataModel.GameState.SocialFacebookAnalytics)value), source);
            case 115: return Read(((LorriTra.DataModel.GameState.SocialInfo)value), source);
            case 116: return Read(((LorriTra.DataModel.GameState.TournamentsInProgress)value), source);
            case 117: return Read(((LorriTra.DataModel.GameState.TweetInstanceSave)value), source);
            // GameStateLogs and its nested Log (119) come after the whole GameState block, not
            // inside it. They are a separate top-level type whose name merely starts with
            // GameState, so a Log instance must arrive with key 119, not any key in the 85 to 117
            // range.
            case 118: return Read(((LorriTra.DataModel.GameStateLogs)value), source);
            case 119: return Read(((LorriTra.DataModel.GameStateLogs.Log)value), source);
            case 120: return _120(((object)value), source);
            case 121: return Read(((LorriTra.DataModel.GDPRPopups)value), source);
            case 122: return _122(((object)value), source);
            case 123: return Read(((LorriTra.DataModel.GrindingEnergyUsageDefinition)value), source);
            case 124: return Read(((LorriTra.DataModel.GrindingOpponentsRandomDefinition)value), source);
            case 125: return Read(((LorriTra.DataModel.GrindingTactics)value), source);
            case 126: return Read(((LorriTra.DataModel.GroupNamesConfiguration)value), source);
            case 127: return Read(((LorriTra.DataModel.GroupPlayerResult)value), source);
            case 128: return Read(((LorriTra.DataModel.GroupPlayerResults)value), source);
            case 129: return Read(((LorriTra.DataModel.InGameEvent)value), source);
            case 130: return Read(((LorriTra.DataModel.InGameEventConfiguration)value), source);
            case 131: return Read(((LorriTra.DataModel.InGameEventContentConfiguration)value), source);
            case 132: return Read(((LorriTra.DataModel.InGameEventCurrencyConfiguration)value), source);
            case 133: return Read(((LorriTra.DataModel.InGameEventLayoutConfiguration)value), source);
            case 134: return Read(((LorriTra.DataModel.InGameEventReputationConfiguration)value), source);
            // InGameEventsChests (135) and IngameEventsChestsLoot (136) differ in the case of one
            // letter, yet sit next to each other because the ordering ignores case. The casts keep
            // each declared spelling. Writing either with the other's capitalisation would name a
            // type that does not exist.
            case 135: return Read(((LorriTra.DataModel.InGameEventsChests)value), source);
            case 136: return Read(((LorriTra.DataModel.IngameEventsChestsLoot)value), source);
            case 137: return _137(((object)value), source);
            case 138: return Read(((LorriTra.DataModel.InGameEventTextConfiguration)value), source);
            case 139: return _139(((object)value), source);
            case 140: return Read(((LorriTra.DataModel.InGameNotificationConfiguration)value), source);
            case 141: return _141(((object)value), source);
            // InitialPlayerParameters (142) carries nested SkillValue (143) and TacticInstance
            // (144). This TacticInstance is a different type from the top-level TacticInstance at
            // 308. A value built as one and handed in under the other's key fails at the cast,
            // even though the simple names match.
            case 142: return Read(((LorriTra.DataModel.InitialPlayerParameters)value), source);
            case 143: return Read(((LorriTra.DataModel.InitialPlayerParameters.SkillValue)value), source);
            case 144: return Read(((LorriTra.DataModel.InitialPlayerParameters.TacticInstance)value), source);
            case 145: return _145(((object)value), source);
            case 146: return Read(((LorriTra.DataModel.InterviewConditionPriorityOrder)value), source);
            case 147: return Read(((LorriTra.DataModel.InterviewReward)value), source);
            case 148: return Read(((LorriTra.DataModel.LaterChoiceFBLikeProbability)value), source);
            case 149: return Read(((LorriTra.DataModel.LayoutStadiumConfig)value), source);
            case 150: return Read(((LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem)value), source);
            case 151: return Read(((LorriTra.DataModel.LevelConfiguration)value), source);
            case 152: return Read(((LorriTra.DataModel.LeveledMatchTacticCard)value), source);
            case 153: return Read(((LorriTra.DataModel.LoadingQuote)value), source);
            case 154: return Read(((LorriTra.DataModel.LocalPopupNotification)value), source);
            case 155: return Read(((LorriTra.DataModel.LocalPushNotification)value), source);
            case 156: return Read(((LorriTra.DataModel.LocalPushNotificationDefinition)value), source);
            case 157: return Read(((LorriTra.DataModel.LocalPushNotificationTimeTable)value), source);
            case 158: return Read(((LorriTra.DataModel.LongestRallyComputationVariable)value), source);
            case 159: return Read(((LorriTra.DataModel.LootPiecesConfiguration)value), source);
            case 160: return Read(((LorriTra.DataModel.MagazineNews)value), source);
            case 161: return Read(((LorriTra.DataModel.MatchDifficultyConfiguration)value), source);
            case 162: return Read(((LorriTra.DataModel.MatchFactsFactors)value), source);
            case 163: return Read(((LorriTra.DataModel.MatchFactsPlayerProfile)value), source);
            case 164: return Read(((LorriTra.DataModel.MatchFactsStats)value), source);
            case 165: return _165(((object)value), source);
            case 166: return Read(((LorriTra.DataModel.MatchLog)value), source);
            case 167: return Read(((LorriTra.DataModel.MatchMentalSkillLevel)value), source);
            case 168: return Read(((LorriTra.DataModel.MatchMentalSkillLevel.StateImpact)value), source);
            case 169: return _169(((object)value), source);
            case 170: return Read(((LorriTra.DataModel.MatchSimulationSpeedChoice)value), source);
            case 171: return Read(((LorriTra.DataModel.MatchSoftCurrencyConfiguration)value), source);
            case 172: return Read(((LorriTra.DataModel.MatchStatDefinition)value), source);
            case 173: return Read(((LorriTra.DataModel.MatchStatProbability)value), source);
            // In the MatchTacticCardClass block, typed and underscore cases are interleaved. Keys
            // 175 and 177 go to methods on either side of ContextTrigger (176), and Effect (178)
            // closes the block before MatchTacticCardCondition at 179. Reordering lines here
            // without changing the labels keeps each key's target, but changing a label moves a
            // type to another key.
            case 174: return Read(((LorriTra.DataModel.MatchTacticCardClass)value), source);
            case 175: return _175(((object)value), source);
            case 176: return Read(((LorriTra.DataModel.MatchTacticCardClass.ContextTrigger)value), source);
            case 177: return _177(((object)value), source);
            case 178: return Read(((LorriTra.DataModel.MatchTacticCardClass.Effect)value), source);
            case 179: return Read(((LorriTra.DataModel.MatchTacticCardCondition)value), source);
            case 180: return Read(((LorriTra.DataModel.MatchTacticCardContextualWeightCalculusRules)value), source);
            case 181: return Read(((LorriTra.DataModel.MatchTacticCardDeck)value), source);
            case 182: return Read(((LorriTra.DataModel.MatchTacticCardDeckConfiguration)value), source);
            case 183: return Read(((LorriTra.DataModel.MaxCollectOfferwallPerRank)value), source);
            case 184: return Read(((LorriTra.DataModel.MaxDisplayedPerType)value), source);
            case 185: return Read(((LorriTra.DataModel.MultipleTacticSelling)value), source);
            case 186: return Read(((LorriTra.DataModel.NPCEventParameters)value), source);
            case 187: return Read(((LorriTra.DataModel.NPCEventPortrait)value), source);
            case 188: return Read(((LorriTra.DataModel.NPCEventTennisLevel)value), source);
            case 189: return Read(((LorriTra.DataModel.NPCEventTennisLevelInterval)value), source);
            case 190: return Read(((LorriTra.DataModel.NPCEventTennisLevelRepartition)value), source);
            case 191: return Read(((LorriTra.DataModel.NPCGeneration)value), source);
            case 192: return Read(((LorriTra.DataModel.NPCPickableTactics)value), source);
            case 193: return Read(((LorriTra.DataModel.NPCPickingRule)value), source);
            case 194: return Read(((LorriTra.DataModel.NPCPickingRules)value), source);
            case 195: return _195(((object)value), source);
            // NumberOfTweetdisplayedNewRank (196) comes before NumberOfTweetsDisplayed (197)
            // because, compared without case, "tweetd" sorts before "tweets". The lowercase "d" is
            // the declared spelling the cast depends on.
            case 196: return Read(((LorriTra.DataModel.NumberOfTweetdisplayedNewRank)value), source);
            case 197: return Read(((LorriTra.DataModel.NumberOfTweetsDisplayed)value), source);
            case 198: return Read(((LorriTra.DataModel.OfferwallCampaign)value), source);
            case 199: return Read(((LorriTra.DataModel.OperationStatus)value), source);
            case 200: return Read(((LorriTra.DataModel.OpponentEnergyRange)value), source);
            case 201: return _201(((object)value), source);
            case 202: return Read(((LorriTra.DataModel.ParticipantDistributionPerRank)value), source);
            case 203: return Read(((LorriTra.DataModel.PlayerBodyPart)value), source);
            case 204: return Read(((LorriTra.DataModel.PlayerPickableTactics)value), source);
            case 205: return Read(((LorriTra.DataModel.PlayerPickingRule)value), source);
            case 206: return Read(((LorriTra.DataModel.PlayerPickingRules)value), source);
            case 207: return Read(((LorriTra.DataModel.PlayerPortraitButtonOrder)value), source);
            case 208: return Read(((LorriTra.DataModel.PlayerPortraitNotification)value), source);
            case 209: return Read(((LorriTra.DataModel.PlayerPortraitSlotInfos)value), source);
            // PlayerProfile at 210 is followed by keys 211 through 231, which name types nested
            // inside it. The exceptions are 217, 225 and 226, which go to underscore-named
            // methods. CurrencyState (211) comes before its own nested InGameEventCurrency (212)
            // and LevelUpEarning (213), which in turn come before GameplayState (214).
            case 210: return Read(((LorriTra.DataModel.PlayerProfile)value), source);
            case 211: return Read(((LorriTra.DataModel.PlayerProfile.CurrencyState)value), source);
            case 212: return Read(((LorriTra.DataModel.PlayerProfile.CurrencyState.InGameEventCurrency)value), source);
            case 213: return Read(((LorriTra.DataModel.PlayerProfile.CurrencyState.LevelUpEarning)value), source);
            case 214: return Read(((LorriTra.DataModel.PlayerProfile.GameplayState)value), source);
            case 215: return Read(((LorriTra.DataModel.PlayerProfile.Inventory)value), source);
            case 216: return Read(((LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory)value), source);
            case 217: return _217(((object)value), source);
            case 218: return Read(((LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory)value), source);
            case 219: return Read(((LorriTra.DataModel.PlayerProfile.Inventory.SpecialOfferHistory)value), source);
            case 220: return Read(((LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta)value), source);
            case 221: return Read(((LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta)value), source);
            case 222: return Read(((LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer)value), source);
            case 223: return Read(((LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta)value), source);
            case 224: return Read(((LorriTra.DataModel.PlayerProfile.PersonalInformation)value), source);
            case 225: return _225(((object)value), source);
            case 226: return _226(((object)value), source);
            case 227: return Read(((LorriTra.DataModel.PlayerProfile.PlayerEarning)value), source);
            case 228: return Read(((LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail)value), source);
            // Keys 229 and 231 are the deepest casts in the switch, three type levels below
            // PlayerProfile. PlayerEarningDetailEntry and PlayerEventEarningDetailEntry are nested
            // types, so the cast names each through its full chain of containers.
            case 229: return Read(((LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry)value), source);
            case 230: return Read(((LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail)value), source);
            case 231: return Read(((LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry)value), source);
            // PlayerProfileDB, PlayerProfileId and PlayerProfileParameters (232 to 234) follow
            // every type nested in PlayerProfile and sort among themselves as "db", "id", "pa". A
            // further key in the PlayerProfile block would shift these three and every case after
            // them.
            case 232: return Read(((LorriTra.DataModel.PlayerProfileDB)value), source);
            case 233: return Read(((LorriTra.DataModel.PlayerProfileId)value), source);
            case 234: return Read(((LorriTra.DataModel.PlayerProfileParameters)value), source);
            case 235: return Read(((LorriTra.DataModel.PlayerStatistic)value), source);
            case 236: return _236(((object)value), source);
            case 237: return Read(((LorriTra.DataModel.PlayerStatistics)value), source);
            case 238: return Read(((LorriTra.DataModel.PointLog)value), source);
            case 239: return _239(((object)value), source);
            case 240: return _240(((object)value), source);
            case 241: return Read(((LorriTra.DataModel.ProfileCharacteristics)value), source);
            case 242: return Read(((LorriTra.DataModel.ProfileCountry)value), source);
            case 243: return Read(((LorriTra.DataModel.ProfileEthnicCharacteristic)value), source);
            case 244: return Read(((LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup)value), source);
            case 245: return Read(((LorriTra.DataModel.ProfileEthnicGroupsPerCountry)value), source);
            case 246: return Read(((LorriTra.DataModel.ProfileHeight)value), source);
            case 247: return Read(((LorriTra.DataModel.ProfileNames)value), source);
            case 248: return _248(((object)value), source);
            case 249: return Read(((LorriTra.DataModel.ProfileWeight)value), source);
            case 250: return Read(((LorriTra.DataModel.PushNotifDelayRestriction)value), source);
            case 251: return Read(((LorriTra.DataModel.PushNotifDelayRestrictionItem)value), source);
            case 252: return Read(((LorriTra.DataModel.PushNotifReminderLoop)value), source);
            case 253: return Read(((LorriTra.DataModel.RankingConfiguration)value), source);
            case 254: return Read(((LorriTra.DataModel.RankingConfigurationEntry)value), source);
            case 255: return Read(((LorriTra.DataModel.RankingCorrectionConfiguration)value), source);
            case 256: return Read(((LorriTra.DataModel.RankingEntry)value), source);
            case 257: return Read(((LorriTra.DataModel.RankingGeneralConfiguration)value), source);
            case 258: return Read(((LorriTra.DataModel.RankingModel)value), source);
            case 259: return Read(((LorriTra.DataModel.RankingPotentialsNPC)value), source);
            case 260: return Read(((LorriTra.DataModel.RankingPotentialsNPC.RankingPotentialsPerAge)value), source);
            case 261: return Read(((LorriTra.DataModel.RankingSimulationConfiguration)value), source);
            case 262: return Read(((LorriTra.DataModel.RankingSimulationConfiguration.Delta)value), source);
            case 263: return Read(((LorriTra.DataModel.RankingSimulationConfiguration.Step)value), source);
            case 264: return Read(((LorriTra.DataModel.RankingWeekLog)value), source);
            case 265: return Read(((LorriTra.DataModel.RankPerCategoryToolTournament)value), source);
            case 266: return Read(((LorriTra.DataModel.RecommendationEligibilityDisplayParams)value), source);
            case 267: return Read(((LorriTra.DataModel.RecommendationEligibilityScore)value), source);
            case 268: return Read(((LorriTra.DataModel.RecommendationEligibilityTactics)value), source);
            case 269: return Read(((LorriTra.DataModel.ReminderCondition)value), source);
            case 270: return Read(((LorriTra.DataModel.ReminderSystem)value), source);
            case 271: return Read(((LorriTra.DataModel.RetirementAge)value), source);
            case 272: return Read(((LorriTra.DataModel.SectionUnlockPlaythroughDefinition)value), source);
            case 273: return Read(((LorriTra.DataModel.SegmentationCategory)value), source);
            case 274: return _274(((object)value), source);
            case 275: return Read(((LorriTra.DataModel.SetLog)value), source);
            case 276: return Read(((LorriTra.DataModel.Settings)value), source);
            case 277: return Read(((LorriTra.DataModel.ShareImageDisplayProbabilities)value), source);
            case 278: return Read(((LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues)value), source);
            case 279: return Read(((LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone)value), source);
            case 280: return Read(((LorriTra.DataModel.ShareImageQuotePlayer)value), source);
            case 281: return Read(((LorriTra.DataModel.SimulatePositionNPC)value), source);
            case 282: return Read(((LorriTra.DataModel.SimulatePositionNPCTournament)value), source);
            // Skill (283), SkillGenerationDefinition (284) and Skills (285) show the ordering on
            // near-identical names: the shorter name first, then "g" before "s". A Skills instance
            // handed in with key 283 throws InvalidCastException at this cast before Read is
            // entered.
            case 283: return Read(((LorriTra.DataModel.Skill)value), source);
            case 284: return Read(((LorriTra.DataModel.SkillGenerationDefinition)value), source);
            case 285: return Read(((LorriTra.DataModel.Skills)value), source);
            case 286: return _286(((object)value), source);
            case 287: return _287(((object)value), source);
            case 288: return Read(((LorriTra.DataModel.SocialConfigurationDefinition)value), source);
            case 289: return _289(((object)value), source);
            case 290: return Read(((LorriTra.DataModel.SocialFriendsLimitation)value), source);
            case 291: return Read(((LorriTra.DataModel.SocialRewardsDefinition)value), source);
            case 292: return Read(((LorriTra.DataModel.SpecialOffer)value), source);
            case 293: return Read(((LorriTra.DataModel.SpecialOffer.SpecialOfferItem)value), source);
            case 294: return Read(((LorriTra.DataModel.SpecialOfferLayoutConfig)value), source);
            case 295: return _295(((object)value), source);
            case 296: return _296(((object)value), source);
            case 297: return Read(((LorriTra.DataModel.StaffClass)value), source);
            case 298: return Read(((LorriTra.DataModel.StaffClassLocalized)value), source);
            case 299: return Read(((LorriTra.DataModel.StaffContractEconomics)value), source);
            case 300: return _300(((object)value), source);
            case 301: return Read(((LorriTra.DataModel.StaffInstance)value), source);
            case 302: return _302(((object)value), source);
            case 303: return _303(((object)value), source);
            case 304: return Read(((LorriTra.DataModel.StarRatingMatch)value), source);
            case 305: return Read(((LorriTra.DataModel.TacticCardClassAudio)value), source);
            case 306: return Read(((LorriTra.DataModel.TacticContext)value), source);
            case 307: return Read(((LorriTra.DataModel.TacticFinaleSet)value), source);
            case 308: return Read(((LorriTra.DataModel.TacticInstance)value), source);
            case 309: return Read(((LorriTra.DataModel.TacticsByRank)value), source);
            case 310: return Read(((LorriTra.DataModel.TacticsCraftingDefinition)value), source);
            case 311: return Read(((LorriTra.DataModel.TacticSellingPricesRanked)value), source);
            case 312: return Read(((LorriTra.DataModel.TacticSellingPricesRankedContainer)value), source);
            case 313: return Read(((LorriTra.DataModel.TacticSlotRequirements)value), source);
            case 314: return Read(((LorriTra.DataModel.TeamScore)value), source);
            case 315: return Read(((LorriTra.DataModel.TeamScores)value), source);
            case 316: return Read(((LorriTra.DataModel.TennisLevelModifier)value), source);
            case 317: return _317(((object)value), source);
            case 318: return Read(((LorriTra.DataModel.TestDeviceUUID)value), source);
            case 319: return Read(((LorriTra.DataModel.Time2CurrencyConfiguration)value), source);
            case 320: return _320(((object)value), source);
            case 321: return Read(((LorriTra.DataModel.TopSeedAchievement)value), source);
            case 322: return Read(((LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest)value), source);
            // Keys 323 to 325 are three consecutive underscore cases inside the TopSeedAchievement
            // block, after AchievementRandomChest (322) and before TopSeedAchievementInformation
            // (326). None of them casts value, so these three keys accept any object at this
            // level.
            case 323: return _323(((object)value), source);
            case 324: return _324(((object)value), source);
            case 325: return _325(((object)value), source);
            case 326: return Read(((LorriTra.DataModel.TopSeedAchievementInformation)value), source);
            case 327: return Read(((LorriTra.DataModel.TopSeedAchievements)value), source);
            case 328: return _328(((object)value), source);
            case 329: return Read(((LorriTra.DataModel.Tournament)value), source);
            case 330: return Read(((LorriTra.DataModel.Tournament.Earnings)value), source);
            case 331: return Read(((LorriTra.DataModel.TournamentBracketGUIParameters)value), source);
            case 332: return Read(((LorriTra.DataModel.TournamentCalendarSave)value), source);
            case 333: return Read(((LorriTra.DataModel.TournamentCategory)value), source);
            case 334: return Read(((LorriTra.DataModel.TournamentCategorySpecificRules)value), source);
            case 335: return Read(((LorriTra.DataModel.TournamentDefinition)value), source);
            case 336: return Read(((LorriTra.DataModel.TournamentLogsDB)value), source);
            case 337: return Read(((LorriTra.DataModel.TournamentLogsDB.TournamentWeekLog)value), source);
            case 338: return Read(((LorriTra.DataModel.TournamentMatch)value), source);
            case 339: return Read(((LorriTra.DataModel.TournamentMatch.Participant)value), source);
            case 340: return Read(((LorriTra.DataModel.TournamentMatchCalendarSave)value), source);
            case 341: return Read(((LorriTra.DataModel.TournamentPlayerProbabilityModifier)value), source);
            case 342: return Read(((LorriTra.DataModel.TournamentRanking)value), source);
            // TournamentresultProbability is placed by case-insensitive comparison:
            // "tournamentra", then "tournamentre", then "tournamentro". So it lands between
            // TournamentRanking (342) and TournamentRoundProbabilityModifier (344) despite its
            // lowercase "r".
            case 343: return Read(((LorriTra.DataModel.TournamentresultProbability)value), source);
            case 344: return Read(((LorriTra.DataModel.TournamentRoundProbabilityModifier)value), source);
            case 345: return Read(((LorriTra.DataModel.TournamentTurn)value), source);
            case 346: return _346(((object)value), source);
            case 347: return Read(((LorriTra.DataModel.TrainingClass)value), source);
            case 348: return Read(((LorriTra.DataModel.TrainingClass.SkillImpact)value), source);
            case 349: return Read(((LorriTra.DataModel.TrainingClass.StaffCategoryRequirement)value), source);
            case 350: return Read(((LorriTra.DataModel.TrainingDisplayDecimals)value), source);
            case 351: return _351(((object)value), source);
            case 352: return Read(((LorriTra.DataModel.TrainingInstance)value), source);
            case 353: return _353(((object)value), source);
            case 354: return Read(((LorriTra.DataModel.TrainingLimits)value), source);
            case 355: return Read(((LorriTra.DataModel.TranslateSystemObject)value), source);
            case 356: return Read(((LorriTra.DataModel.Tweet)value), source);
            case 357: return Read(((LorriTra.DataModel.TweetTopic)value), source);
            case 358: return _358(((object)value), source);
            case 359: return Read(((LorriTra.DataModel.UIConfiguration)value), source);
            case 360: return Read(((LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration)value), source);
            // Keys 361 and 362 are the last underscore cases. They sit between UIConfiguration's
            // nested TimeDisplayConfiguration (360) and VictoryConfiguration (363), and like every
            // other underscore case they receive value as object.
            case 361: return _361(((object)value), source);
            case 362: return _362(((object)value), source);
            case 363: return Read(((LorriTra.DataModel.VictoryConfiguration)value), source);
            // VictoryDefinition at 364 is the highest key handled. A type that sorts after it
            // would need key 365 to keep the sequence unbroken, leaving earlier cases untouched. A
            // type that sorts anywhere earlier would renumber every case from its slot onward.
            case 364: return Read(((LorriTra.DataModel.VictoryDefinition)value), source);
        }
        // Reached for any key without a case: a negative number or anything above 364. Nothing is
        // read from source on this path and value is dropped, so the reader's position is
        // unchanged and the caller gets null instead of an exception.
        return null;
    }
}
