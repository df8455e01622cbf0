/*
 * Declares the integer-backed enums that the data model exchanges through protobuf-net. Each enum
 * is marked as a contract whose schema name matches its C# name. Every member carries a ProtoEnum
 * attribute whose Name repeats the member name and whose Value equals the member's own constant,
 * so the number written to the wire is exactly the integer the code compares against. Nothing here
 * holds state or logic. The rule to keep is that a member's number is its identity in serialized
 * data: renumbering or reusing a value changes what already stored or transmitted messages decode
 * to, while a member added with a fresh number leaves old data reading as before.
 */
using ProtoBuf;

namespace LorriTra.DataModel
{
	/// <summary>
	/// Disappeared holds 0, so default(InGameEventStatus), and any field never assigned, reads as
	/// Disappeared rather than as one of the later states.
	/// </summary>
	[ProtoContract(Name=@"InGameEventStatus")]
  public enum InGameEventStatus
  {
    
    [ProtoEnum(Name=@"Disappeared", Value=0)]
    Disappeared = 0,
    
    [ProtoEnum(Name=@"Active", Value=1)]
    Active = 1,
    
    [ProtoEnum(Name=@"ToBeDownloaded", Value=2)]
    ToBeDownloaded = 2,
    
    [ProtoEnum(Name=@"Downloaded", Value=3)]
    Downloaded = 3,
    
    [ProtoEnum(Name=@"Finished", Value=4)]
    Finished = 4,
    
    [ProtoEnum(Name=@"TournamentStarted", Value=5)]
    TournamentStarted = 5
  }
  
	/// <summary>
	/// With only two members, 0 is PlayerPortraitCustomization, which is also what
	/// default(InGameEventUnlockItemType) yields.
	/// </summary>
	[ProtoContract(Name=@"InGameEventUnlockItemType")]
  public enum InGameEventUnlockItemType
  {
    
    [ProtoEnum(Name=@"PlayerPortraitCustomization", Value=0)]
    PlayerPortraitCustomization = 0,
    
    [ProtoEnum(Name=@"Chest", Value=1)]
    Chest = 1
  }
  
	/// <summary>
	/// Invalid takes 0, so default(InGameNotificationZoneType) is Invalid and never one of the real
	/// zones.
	/// </summary>
	[ProtoContract(Name=@"InGameNotificationZoneType")]
  public enum InGameNotificationZoneType
  {
    
    [ProtoEnum(Name=@"Invalid", Value=0)]
    Invalid = 0,
    
    [ProtoEnum(Name=@"SettingsTabGameOptions", Value=1)]
    SettingsTabGameOptions = 1,
    
    [ProtoEnum(Name=@"SettingsTabGameSave", Value=2)]
    SettingsTabGameSave = 2,
    
    [ProtoEnum(Name=@"SettingsTabCustomerSupport", Value=3)]
    SettingsTabCustomerSupport = 3,
    
    [ProtoEnum(Name=@"SettingsSaveCloud", Value=4)]
    SettingsSaveCloud = 4,
    
    [ProtoEnum(Name=@"SettingsSupport", Value=5)]
    SettingsSupport = 5,
    
    [ProtoEnum(Name=@"HelpshiftNotification", Value=6)]
    HelpshiftNotification = 6,
    
    [ProtoEnum(Name=@"HelpshiftMailBoxNotification", Value=7)]
    HelpshiftMailBoxNotification = 7,
    
    [ProtoEnum(Name=@"FacebookLikeNotification", Value=8)]
    FacebookLikeNotification = 8,
    
    [ProtoEnum(Name=@"FacebookAutosaveNotification", Value=9)]
    FacebookAutosaveNotification = 9,
    
    [ProtoEnum(Name=@"SettingsMain", Value=10)]
    SettingsMain = 10,
    
    [ProtoEnum(Name=@"BankWorldmapButton", Value=11)]
    BankWorldmapButton = 11,
    
    [ProtoEnum(Name=@"BankScAdUnitNotification", Value=12)]
    BankScAdUnitNotification = 12,
    
    [ProtoEnum(Name=@"BankHcAdUnitNotification", Value=13)]
    BankHcAdUnitNotification = 13,
    
    [ProtoEnum(Name=@"BankSpecialCoachNotification", Value=14)]
    BankSpecialCoachNotification = 14,
    
    [ProtoEnum(Name=@"BankSpecialAgentNotification", Value=15)]
    BankSpecialAgentNotification = 15,
    
    [ProtoEnum(Name=@"BankUnlimitedChestsNotification", Value=16)]
    BankUnlimitedChestsNotification = 16,
    
    [ProtoEnum(Name=@"BankWorldMapChestGoodDeal", Value=18)]
    BankWorldMapChestGoodDeal = 18,
    
    [ProtoEnum(Name=@"BankHeaderChestGoodDeal", Value=19)]
    BankHeaderChestGoodDeal = 19,
    
    [ProtoEnum(Name=@"BankHeaderChestNotification", Value=20)]
    BankHeaderChestNotification = 20,
    
    /// <summary>
    /// SettingsSaveFacebook is declared after 20 but keeps 17. Declaration order has no effect
    /// because members are matched by number. Counting 17, the values run 0 to 25 with no gap.
    /// </summary>
    [ProtoEnum(Name=@"SettingsSaveFacebook", Value=17)]
    SettingsSaveFacebook = 17,
    
    /// <summary>
    /// The zones continue from 21 to 25, so the next unused number for a new zone is 26.
    /// </summary>
    [ProtoEnum(Name=@"SettingsDownloadPersistentAssets", Value=21)]
    SettingsDownloadPersistentAssets = 21,
    
    [ProtoEnum(Name=@"InGameEventButtonWorldMap", Value=22)]
    InGameEventButtonWorldMap = 22,
    
    [ProtoEnum(Name=@"RegChestRecommendationNotification", Value=23)]
    RegChestRecommendationNotification = 23,
    
    [ProtoEnum(Name=@"SettingsDataPrivacy", Value=24)]
    SettingsDataPrivacy = 24,
    
    [ProtoEnum(Name=@"SettingsDataPrivacySettings", Value=25)]
    SettingsDataPrivacySettings = 25
  }
  
	/// <summary>
	/// Numbering starts at 1 and no member has 0, so default(InterviewCondition) matches none of
	/// these conditions; for example, Enum.IsDefined(typeof(InterviewCondition), 0) returns false.
	/// </summary>
	[ProtoContract(Name=@"InterviewCondition")]
  public enum InterviewCondition
  {
    
    [ProtoEnum(Name=@"UNLOCKING_TOURNAMENT_CATEGORY", Value=1)]
    UNLOCKING_TOURNAMENT_CATEGORY = 1,
    
    [ProtoEnum(Name=@"WINNING_CLAY_TOURNAMENT", Value=2)]
    WINNING_CLAY_TOURNAMENT = 2,
    
    [ProtoEnum(Name=@"WINNING_HARD_TOURNAMENT", Value=3)]
    WINNING_HARD_TOURNAMENT = 3,
    
    [ProtoEnum(Name=@"WINNING_GRASS_TOURNAMENT", Value=4)]
    WINNING_GRASS_TOURNAMENT = 4,
    
    [ProtoEnum(Name=@"WINNING_INDOOR_TOURNAMENT", Value=5)]
    WINNING_INDOOR_TOURNAMENT = 5,
    
    [ProtoEnum(Name=@"NEW_SEASON_START", Value=6)]
    NEW_SEASON_START = 6,
    
    [ProtoEnum(Name=@"UNLOCKING_RANK", Value=7)]
    UNLOCKING_RANK = 7,
    
    [ProtoEnum(Name=@"ULTIMATE_INTERVIEW", Value=8)]
    ULTIMATE_INTERVIEW = 8
  }
  
	/// <summary>
	/// Like InterviewCondition, this enum starts at 1, so a zero value is not TieBreak or FinalSet
	/// and names no member.
	/// </summary>
	[ProtoContract(Name=@"MatchKeyMoment")]
  public enum MatchKeyMoment
  {
    
    [ProtoEnum(Name=@"TieBreak", Value=1)]
    TieBreak = 1,
    
    [ProtoEnum(Name=@"FinalSet", Value=2)]
    FinalSet = 2
  }
  
	/// <summary>
	/// Self is 1 and Other is 2, so 0 names no member.
	/// </summary>
	[ProtoContract(Name=@"MatchPlayerTarget")]
  public enum MatchPlayerTarget
  {
    
    [ProtoEnum(Name=@"Self", Value=1)]
    Self = 1,
    
    [ProtoEnum(Name=@"Other", Value=2)]
    Other = 2
  }
  
	/// <summary>
	/// The absence of a tag is its own member, NoNPCWinTag = 1, not 0. An unset zero and
	/// NoNPCWinTag are therefore different values, and a check for "no tag" against one will not
	/// match the other.
	/// </summary>
	[ProtoContract(Name=@"NPCWinTag")]
  public enum NPCWinTag
  {
    
    [ProtoEnum(Name=@"NoNPCWinTag", Value=1)]
    NoNPCWinTag = 1,
    
    [ProtoEnum(Name=@"StraightsetWin_Against_Weaker", Value=2)]
    StraightsetWin_Against_Weaker = 2,
    
    [ProtoEnum(Name=@"Win_Against_Weaker", Value=3)]
    Win_Against_Weaker = 3
  }
  
	/// <summary>
	/// RankEvolution is 0, so default(OrderStats) is RankEvolution; values run 0 to 3 without gaps.
	/// </summary>
	[ProtoContract(Name=@"OrderStats")]
  public enum OrderStats
  {
    
    [ProtoEnum(Name=@"RankEvolution", Value=0)]
    RankEvolution = 0,
    
    [ProtoEnum(Name=@"WinLossRatio", Value=1)]
    WinLossRatio = 1,
    
    [ProtoEnum(Name=@"TennisStats", Value=2)]
    TennisStats = 2,
    
    [ProtoEnum(Name=@"MostFaced", Value=3)]
    MostFaced = 3
  }
  
	/// <summary>
	/// 0 is NO_CHEST_POPUP_THEMATIC_POSITION, and the ten positions use 1 to 10 contiguously, so
	/// any value from 1 to 10 names a position.
	/// </summary>
	[ProtoContract(Name=@"PositionChestThematicImage")]
  public enum PositionChestThematicImage
  {
    
    [ProtoEnum(Name=@"NO_CHEST_POPUP_THEMATIC_POSITION", Value=0)]
    NO_CHEST_POPUP_THEMATIC_POSITION = 0,
    
    [ProtoEnum(Name=@"TOP_LEFT_POPUP_CHEST", Value=1)]
    TOP_LEFT_POPUP_CHEST = 1,
    
    [ProtoEnum(Name=@"LEFT_BUTTON_CHEST", Value=2)]
    LEFT_BUTTON_CHEST = 2,
    
    [ProtoEnum(Name=@"BOT_LEFT_POPUP_CHEST", Value=3)]
    BOT_LEFT_POPUP_CHEST = 3,
    
    [ProtoEnum(Name=@"MIDDLE_BUTTON_CHEST", Value=4)]
    MIDDLE_BUTTON_CHEST = 4,
    
    [ProtoEnum(Name=@"BOT_MIDDLE_LEFT_POPUP_CHEST", Value=5)]
    BOT_MIDDLE_LEFT_POPUP_CHEST = 5,
    
    [ProtoEnum(Name=@"BOT_MIDDLE_MIDDLE_POPUP_CHEST", Value=6)]
    BOT_MIDDLE_MIDDLE_POPUP_CHEST = 6,
    
    [ProtoEnum(Name=@"BOT_MIDDLE_RIGHT_POPUP_CHEST", Value=7)]
    BOT_MIDDLE_RIGHT_POPUP_CHEST = 7,
    
    [ProtoEnum(Name=@"TOP_RIGHT_POPUP_CHEST", Value=8)]
    TOP_RIGHT_POPUP_CHEST = 8,
    
    [ProtoEnum(Name=@"RIGHT_BUTTON_CHEST", Value=9)]
    RIGHT_BUTTON_CHEST = 9,
    
    [ProtoEnum(Name=@"BOT_RIGHT_POPUP_CHEST", Value=10)]
    BOT_RIGHT_POPUP_CHEST = 10
  }
  
	/// <summary>
	/// NONE is 0, so default(ProfileType) is NONE rather than PLAYABLE or NONPLAYABLE.
	/// </summary>
	[ProtoContract(Name=@"ProfileType")]
  public enum ProfileType
  {
    
    [ProtoEnum(Name=@"NONE", Value=0)]
    NONE = 0,
    
    [ProtoEnum(Name=@"PLAYABLE", Value=1)]
    PLAYABLE = 1,
    
    [ProtoEnum(Name=@"NONPLAYABLE", Value=2)]
    NONPLAYABLE = 2
  }
  
	/// <summary>
	/// Ace is 0, so default(ServiceResult) is Ace, not an absent result; there is no separate
	/// member for "no result".
	/// </summary>
	[ProtoContract(Name=@"ServiceResult")]
  public enum ServiceResult
  {
    
    [ProtoEnum(Name=@"Ace", Value=0)]
    Ace = 0,
    
    [ProtoEnum(Name=@"DoubleFault", Value=1)]
    DoubleFault = 1,
    
    [ProtoEnum(Name=@"FirstService", Value=2)]
    FirstService = 2,
    
    [ProtoEnum(Name=@"SecondService", Value=3)]
    SecondService = 3
  }
  
	/// <summary>
	/// Numbers are sparse: 6, 7, 8, 10, 11, 16, 19, 20, 21 and 24 are unused. Declaration order
	/// does not follow number order, since Focus at 26 sits before FightingSpirit at 22. A new
	/// member must take a number absent from this set, not simply one more than the last line.
	/// </summary>
	[ProtoContract(Name=@"SkillType")]
  public enum SkillType
  {
    
    [ProtoEnum(Name=@"Serve", Value=1)]
    Serve = 1,
    
    [ProtoEnum(Name=@"Return", Value=2)]
    Return = 2,
    
    [ProtoEnum(Name=@"Forehand", Value=3)]
    Forehand = 3,
    
    [ProtoEnum(Name=@"Backhand", Value=4)]
    Backhand = 4,
    
    [ProtoEnum(Name=@"Technique", Value=5)]
    Technique = 5,
    
    [ProtoEnum(Name=@"Volley", Value=9)]
    Volley = 9,
    
    [ProtoEnum(Name=@"Power", Value=12)]
    Power = 12,
    
    [ProtoEnum(Name=@"Speed", Value=13)]
    Speed = 13,
    
    [ProtoEnum(Name=@"Endurance", Value=14)]
    Endurance = 14,
    
    [ProtoEnum(Name=@"Footwork", Value=15)]
    Footwork = 15,
    
    [ProtoEnum(Name=@"Recovery", Value=17)]
    Recovery = 17,
    
    [ProtoEnum(Name=@"Explosiveness", Value=18)]
    Explosiveness = 18,
    
    /// <summary>
    /// Focus keeps 26 though it is declared among the 22 to 28 group; moving the line is harmless,
    /// but changing the number alters every stored Focus.
    /// </summary>
    [ProtoEnum(Name=@"Focus", Value=26)]
    Focus = 26,
    
    [ProtoEnum(Name=@"FightingSpirit", Value=22)]
    FightingSpirit = 22,
    
    [ProtoEnum(Name=@"Momentum", Value=23)]
    Momentum = 23,
    
    [ProtoEnum(Name=@"PressureControl", Value=27)]
    PressureControl = 27,
    
    [ProtoEnum(Name=@"HardWorker", Value=25)]
    HardWorker = 25,
    
    [ProtoEnum(Name=@"EagerForPlaying", Value=28)]
    EagerForPlaying = 28,
    
    /// <summary>
    /// _NEGATIVE_STATES and _POSITIVE_STATES sit at 50 and 51, numerically apart from the 1 to 28
    /// range of the other members, so code that ranges over 1 to 28 does not include them.
    /// </summary>
    [ProtoEnum(Name=@"_NEGATIVE_STATES", Value=50)]
    _NEGATIVE_STATES = 50,
    
    [ProtoEnum(Name=@"_POSITIVE_STATES", Value=51)]
    _POSITIVE_STATES = 51
  }
  
	/// <summary>
	/// Values run 0 to 22 without gaps, with NOSLOT at 0, so default(SlotPortrait) is NOSLOT.
	/// </summary>
	[ProtoContract(Name=@"SlotPortrait")]
  public enum SlotPortrait
  {
    
    [ProtoEnum(Name=@"NOSLOT", Value=0)]
    NOSLOT = 0,
    
    [ProtoEnum(Name=@"FACE", Value=1)]
    FACE = 1,
    
    [ProtoEnum(Name=@"EYES", Value=2)]
    EYES = 2,
    
    [ProtoEnum(Name=@"NOSE", Value=3)]
    NOSE = 3,
    
    [ProtoEnum(Name=@"MOUTH", Value=4)]
    MOUTH = 4,
    
    [ProtoEnum(Name=@"FACIAL_HAIR", Value=5)]
    FACIAL_HAIR = 5,
    
    [ProtoEnum(Name=@"HAIR_BACK", Value=6)]
    HAIR_BACK = 6,
    
    [ProtoEnum(Name=@"HAIR_FRONT", Value=7)]
    HAIR_FRONT = 7,
    
    [ProtoEnum(Name=@"MORPHOLOGY", Value=8)]
    MORPHOLOGY = 8,
    
    [ProtoEnum(Name=@"EARS", Value=9)]
    EARS = 9,
    
    [ProtoEnum(Name=@"JAW", Value=10)]
    JAW = 10,
    
    [ProtoEnum(Name=@"JERSEY", Value=11)]
    JERSEY = 11,
    
    [ProtoEnum(Name=@"HEADBAND", Value=12)]
    HEADBAND = 12,
    
    [ProtoEnum(Name=@"SUNGLASSES", Value=13)]
    SUNGLASSES = 13,
    
    [ProtoEnum(Name=@"NECKLACE", Value=14)]
    NECKLACE = 14,
    
    [ProtoEnum(Name=@"FACIAL_TATOO", Value=15)]
    FACIAL_TATOO = 15,
    
    [ProtoEnum(Name=@"NECK_TATOO", Value=16)]
    NECK_TATOO = 16,
    
    [ProtoEnum(Name=@"EYEBROWS", Value=17)]
    EYEBROWS = 17,
    
    [ProtoEnum(Name=@"TENNIS_CAP", Value=18)]
    TENNIS_CAP = 18,
    
    [ProtoEnum(Name=@"EARRINGS", Value=19)]
    EARRINGS = 19,
    
    [ProtoEnum(Name=@"MASK", Value=20)]
    MASK = 20,
    
    [ProtoEnum(Name=@"EAR_ACCESSORIES", Value=21)]
    EAR_ACCESSORIES = 21,
    
    [ProtoEnum(Name=@"HEADPHONES", Value=22)]
    HEADPHONES = 22
  }
  
	/// <summary>
	/// Values run 0 to 9 without gaps; ID_SOCIAL_COLLECT_COOLDOWN is 0 and so is also
	/// default(SocialconfigurationID).
	/// </summary>
	[ProtoContract(Name=@"SocialconfigurationID")]
  public enum SocialconfigurationID
  {
    
    [ProtoEnum(Name=@"ID_SOCIAL_COLLECT_COOLDOWN", Value=0)]
    ID_SOCIAL_COLLECT_COOLDOWN = 0,
    
    [ProtoEnum(Name=@"ID_SOCIAL_REMIND_FRIEND_COOLDOWN", Value=1)]
    ID_SOCIAL_REMIND_FRIEND_COOLDOWN = 1,
    
    [ProtoEnum(Name=@"ID_SOCIAL_ENCOURAGE_COOLDOWN", Value=2)]
    ID_SOCIAL_ENCOURAGE_COOLDOWN = 2,
    
    [ProtoEnum(Name=@"ID_SOCIAL_HC_PERCENT_CHANCE", Value=3)]
    ID_SOCIAL_HC_PERCENT_CHANCE = 3,
    
    [ProtoEnum(Name=@"ID_SOCIAL_CLUB_CREATION_COST", Value=4)]
    ID_SOCIAL_CLUB_CREATION_COST = 4,
    
    [ProtoEnum(Name=@"ID_SOCIAL_TENNIS_CLUB_LEVEL_AVAILABLE", Value=5)]
    ID_SOCIAL_TENNIS_CLUB_LEVEL_AVAILABLE = 5,
    
    [ProtoEnum(Name=@"ID_SOCIAL_CLUB_REFRESH_COOLDOWN", Value=6)]
    ID_SOCIAL_CLUB_REFRESH_COOLDOWN = 6,
    
    [ProtoEnum(Name=@"ID_SOCIAL_ENCOURAGE_REFRESH_COOLDOWN", Value=7)]
    ID_SOCIAL_ENCOURAGE_REFRESH_COOLDOWN = 7,
    
    [ProtoEnum(Name=@"ID_SOCIAL_LEAVEMESSAGE_REFRESH_COOLDOWN", Value=8)]
    ID_SOCIAL_LEAVEMESSAGE_REFRESH_COOLDOWN = 8,
    
    [ProtoEnum(Name=@"ID_SOCIAL_NOTIFICATION_REFRESH_RATE", Value=9)]
    ID_SOCIAL_NOTIFICATION_REFRESH_RATE = 9
  }
  
	/// <summary>
	/// NO_POSITION is 0. The numbers rise in the order the names read from LEFT (1) to RIGHT (5),
	/// so a numeric comparison follows that same sequence; for example, MIDDLE_LEFT (2) &lt; MIDDLE
	/// (3).
	/// </summary>
	[ProtoContract(Name=@"SpecialOfferPosition")]
  public enum SpecialOfferPosition
  {
    
    [ProtoEnum(Name=@"NO_POSITION", Value=0)]
    NO_POSITION = 0,
    
    [ProtoEnum(Name=@"LEFT", Value=1)]
    LEFT = 1,
    
    [ProtoEnum(Name=@"MIDDLE_LEFT", Value=2)]
    MIDDLE_LEFT = 2,
    
    [ProtoEnum(Name=@"MIDDLE", Value=3)]
    MIDDLE = 3,
    
    [ProtoEnum(Name=@"MIDDLE_RIGHT", Value=4)]
    MIDDLE_RIGHT = 4,
    
    [ProtoEnum(Name=@"RIGHT", Value=5)]
    RIGHT = 5
  }
  
	/// <summary>
	/// The values are distinct powers of two (1, 2, 4, 8, 16), each taking one bit, so OR-ing
	/// categories gives a unique integer per combination. For example, TENNIS_COACH | MASSEUR is 1
	/// | 4 = 5, which names no single member. The enum has no Flags attribute, so ToString on such
	/// a combination gives "5", not a list of names.
	/// </summary>
	[ProtoContract(Name=@"StaffCategory")]
  public enum StaffCategory
  {
    
    [ProtoEnum(Name=@"TENNIS_COACH", Value=1)]
    TENNIS_COACH = 1,
    
    [ProtoEnum(Name=@"FITNESS_TRAINER", Value=2)]
    FITNESS_TRAINER = 2,
    
    [ProtoEnum(Name=@"MASSEUR", Value=4)]
    MASSEUR = 4,
    
    [ProtoEnum(Name=@"PSYCHOLOGIST", Value=8)]
    PSYCHOLOGIST = 8,
    
    [ProtoEnum(Name=@"DOCTOR", Value=16)]
    DOCTOR = 16,
    
    /// <summary>No category, the empty set of flags; callers use it for "any category".</summary>
    [ProtoEnum(Name=@"NONE", Value=0)]
    NONE = 0
  }
  
	/// <summary>
	/// Terminate is 0, so default(StaffContractEconomicsType) is Terminate, not Extend.
	/// </summary>
	[ProtoContract(Name=@"StaffContractEconomicsType")]
  public enum StaffContractEconomicsType
  {
    
    [ProtoEnum(Name=@"Terminate", Value=0)]
    Terminate = 0,
    
    [ProtoEnum(Name=@"Extend", Value=1)]
    Extend = 1
  }
  
	/// <summary>
	/// CONSTANT is 0, so default(TennisLevelModifierContext) is CONSTANT.
	/// </summary>
	[ProtoContract(Name=@"TennisLevelModifierContext")]
  public enum TennisLevelModifierContext
  {
    
    [ProtoEnum(Name=@"CONSTANT", Value=0)]
    CONSTANT = 0,
    
    [ProtoEnum(Name=@"GAMEPOINT", Value=1)]
    GAMEPOINT = 1
  }
  
	/// <summary>
	/// The single member sits at 0, so every default-initialized value of this type is HCSpeedUp.
	/// </summary>
	[ProtoContract(Name=@"Time2CurrencyConfigurationType")]
  public enum Time2CurrencyConfigurationType
  {
    
    [ProtoEnum(Name=@"HCSpeedUp", Value=0)]
    HCSpeedUp = 0
  }
  
	/// <summary>
	/// Numbered 1 to 3, so a zero value is none of Physical, Technical or Mental.
	/// </summary>
	[ProtoContract(Name=@"TrainingCategory")]
  public enum TrainingCategory
  {
    
    [ProtoEnum(Name=@"Physical", Value=1)]
    Physical = 1,
    
    [ProtoEnum(Name=@"Technical", Value=2)]
    Technical = 2,
    
    [ProtoEnum(Name=@"Mental", Value=3)]
    Mental = 3
  }
  
	/// <summary>
	/// Numbered 1 to 4 with no zero member, so default(TrainingEffectDisplay) names nothing.
	/// </summary>
	[ProtoContract(Name=@"TrainingEffectDisplay")]
  public enum TrainingEffectDisplay
  {
    
    [ProtoEnum(Name=@"TennisLevel", Value=1)]
    TennisLevel = 1,
    
    [ProtoEnum(Name=@"TrainingSlots", Value=2)]
    TrainingSlots = 2,
    
    [ProtoEnum(Name=@"EnergyGain", Value=3)]
    EnergyGain = 3,
    
    [ProtoEnum(Name=@"EnergyLoss", Value=4)]
    EnergyLoss = 4
  }
  
	/// <summary>
	/// NO_TYPE is 0, so an unassigned value reads as NO_TYPE rather than as either event kind.
	/// </summary>
	[ProtoContract(Name=@"TypeStartingDatePushNotification")]
  public enum TypeStartingDatePushNotification
  {
    
    [ProtoEnum(Name=@"NO_TYPE", Value=0)]
    NO_TYPE = 0,
    
    [ProtoEnum(Name=@"EVENT_LIVEOPS", Value=1)]
    EVENT_LIVEOPS = 1,
    
    [ProtoEnum(Name=@"EVENT_IRL", Value=2)]
    EVENT_IRL = 2
  }
  
	/// <summary>
	/// Values run 1 to 9, then jump to 16; numbers 10 to 15 are unused and are available for new
	/// members.
	/// </summary>
	[ProtoContract(Name=@"UniqueBonusCategory")]
  public enum UniqueBonusCategory
  {
    
    [ProtoEnum(Name=@"TENNIS_LEVEL_ALL_COURTS", Value=1)]
    TENNIS_LEVEL_ALL_COURTS = 1,
    
    [ProtoEnum(Name=@"TENNIS_LEVEL_CLAY", Value=2)]
    TENNIS_LEVEL_CLAY = 2,
    
    [ProtoEnum(Name=@"TENNIS_LEVEL_HARD", Value=3)]
    TENNIS_LEVEL_HARD = 3,
    
    [ProtoEnum(Name=@"TENNIS_LEVEL_GRASS", Value=4)]
    TENNIS_LEVEL_GRASS = 4,
    
    [ProtoEnum(Name=@"TENNIS_LEVEL_INDOOR", Value=5)]
    TENNIS_LEVEL_INDOOR = 5,
    
    [ProtoEnum(Name=@"TENNIS_LEVEL_TIE_BREAK", Value=6)]
    TENNIS_LEVEL_TIE_BREAK = 6,
    
    [ProtoEnum(Name=@"TENNIS_LEVEL_FINAL_SET", Value=7)]
    TENNIS_LEVEL_FINAL_SET = 7,
    
    [ProtoEnum(Name=@"TACTIC_POSITIVE_EFFECT", Value=8)]
    TACTIC_POSITIVE_EFFECT = 8,
    
    [ProtoEnum(Name=@"ENERGY_LOSE_MATCHES", Value=9)]
    ENERGY_LOSE_MATCHES = 9,
    
    [ProtoEnum(Name=@"ENERGY_RECOVERY", Value=16)]
    ENERGY_RECOVERY = 16,
    
    [ProtoEnum(Name=@"ENERGY_GAIN_TACTIC_PLAYED", Value=17)]
    ENERGY_GAIN_TACTIC_PLAYED = 17,
    
    [ProtoEnum(Name=@"REWARD_TOURNAMENT_SC", Value=18)]
    REWARD_TOURNAMENT_SC = 18,
    
    [ProtoEnum(Name=@"REWARD_TOURNAMENT_HC", Value=19)]
    REWARD_TOURNAMENT_HC = 19,
    
    /// <summary>
    /// NO_UNIQUE_BONUS is 20, the highest value, not 0. A zero value is therefore neither a bonus
    /// category nor NO_UNIQUE_BONUS, and an "is there a bonus" check must compare against 20.
    /// </summary>
    [ProtoEnum(Name=@"NO_UNIQUE_BONUS", Value=20)]
    NO_UNIQUE_BONUS = 20
  }
  
}
