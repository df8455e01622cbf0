/*
 * Declares the enumerations shared by the data model, each marked as a protobuf-net contract so
 * fields of these types can be written to and read from protobuf messages. For every member the
 * ProtoEnum Value equals the C# constant, and on the binary wire only that number is written.
 * Renaming a member therefore leaves existing binary data readable, while renumbering, reusing or
 * removing a value changes what old data reads back as.
 */
using UnityEngine;

namespace LorriTra.DataModel
{
  /// <summary>
  /// Unknow, spelled as it stands, is the zero member, so a field of this type that was never set
  /// holds it, because a C# enum field defaults to 0. All, AllRV and AllInter are ordinary values
  /// 9, 10 and 13; nothing in this type makes them combine the other members.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"AdsUnitType")]
  public enum AdsUnitType
  {

    [global::ProtoBuf.ProtoEnum(Name = @"Unknow", Value = 0)]
    Unknow = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"RVStaff", Value = 1)]
    RVStaff = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"RVTraining", Value = 2)]
    RVTraining = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"RVEnergy", Value = 3)]
    RVEnergy = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"RVHardCurrency", Value = 4)]
    RVHardCurrency = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"RVSoftCurrency", Value = 5)]
    RVSoftCurrency = 5,
    [global::ProtoBuf.ProtoEnum(Name = @"RVWorldMap", Value = 6)]
    RVWorldMap = 6,
    [global::ProtoBuf.ProtoEnum(Name = @"RVPostMatch", Value = 7)]
    RVPostMatch = 7,
    [global::ProtoBuf.ProtoEnum(Name = @"Offerwall", Value = 8)]
    Offerwall = 8,
    [global::ProtoBuf.ProtoEnum(Name = @"All", Value = 9)]
    All = 9,
    [global::ProtoBuf.ProtoEnum(Name = @"AllRV", Value = 10)]
    AllRV = 10,
    [global::ProtoBuf.ProtoEnum(Name = @"InterWorldMap", Value = 11)]
    InterWorldMap = 11,
    [global::ProtoBuf.ProtoEnum(Name = @"InterPostMatch", Value = 12)]
    InterPostMatch = 12,
    [global::ProtoBuf.ProtoEnum(Name = @"AllInter", Value = 13)]
    AllInter = 13
  }
  /// <summary>
  /// MUSIC is 0, so an AudioType field left unset reads as MUSIC.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"AudioType")]
  public enum AudioType
  {
    [global::ProtoBuf.ProtoEnum(Name = @"MUSIC", Value = 0)]
    MUSIC = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"SFX", Value = 1)]
    SFX = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"SFX_AMBIANCE", Value = 2)]
    SFX_AMBIANCE = 2
  }
  /// <summary>
  /// IS_UNLOCK is 0, so a BodyItemState left unset reads as IS_UNLOCK, not as IS_LOCK or IS_HIDE.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"BodyItemState")]
  public enum BodyItemState
  {
    [global::ProtoBuf.ProtoEnum(Name = @"IS_UNLOCK", Value = 0)]
    IS_UNLOCK = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"IS_LOCK", Value = 1)]
    IS_LOCK = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"IS_HIDE", Value = 2)]
    IS_HIDE = 2
  }
  /// <summary>
  /// The five values 0 to 4 are consecutive, and CURRENT_TOURNAMENT_CLAY is the zero default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ChestCondition")]
  public enum ChestCondition
  {
    [global::ProtoBuf.ProtoEnum(Name = @"CURRENT_TOURNAMENT_CLAY", Value = 0)]
    CURRENT_TOURNAMENT_CLAY = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"CURRENT_TOURNAMENT_GRASS", Value = 1)]
    CURRENT_TOURNAMENT_GRASS = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"CURRENT_TOURNAMENT_INDOOR", Value = 2)]
    CURRENT_TOURNAMENT_INDOOR = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"CURRENT_TOURNAMENT_HARD", Value = 3)]
    CURRENT_TOURNAMENT_HARD = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"CURRENT_COLLECTIBLE_EVENT", Value = 4)]
    CURRENT_COLLECTIBLE_EVENT = 4
  }
  /// <summary>
  /// AND is 0, so a field of this type that was never set reads as AND.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ChestConditionAndOR")]
  public enum ChestConditionAndOR
  {
    [global::ProtoBuf.ProtoEnum(Name = @"AND", Value = 0)]
    AND = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"OR", Value = 1)]
    OR = 1
  }
  /// <summary>
  /// NOCOLOR is the zero member and the default; the other nineteen run from 1 to 19 without gaps,
  /// grouped by name into skin, hair, eyes and accessory.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ColorPortrait")]
  public enum ColorPortrait
  {

    [global::ProtoBuf.ProtoEnum(Name = @"NOCOLOR", Value = 0)]
    NOCOLOR = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"YELLOWSKIN", Value = 1)]
    YELLOWSKIN = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"WHITESKIN", Value = 2)]
    WHITESKIN = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"REDSKIN", Value = 3)]
    REDSKIN = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"BROWNSKIN", Value = 4)]
    BROWNSKIN = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"BLACKSKIN", Value = 5)]
    BLACKSKIN = 5,
    [global::ProtoBuf.ProtoEnum(Name = @"BLONDLIGHTHAIR", Value = 6)]
    BLONDLIGHTHAIR = 6,
    [global::ProtoBuf.ProtoEnum(Name = @"BLONDHAIR", Value = 7)]
    BLONDHAIR = 7,
    [global::ProtoBuf.ProtoEnum(Name = @"REDHAIR", Value = 8)]
    REDHAIR = 8,
    [global::ProtoBuf.ProtoEnum(Name = @"BROWNHAIR", Value = 9)]
    BROWNHAIR = 9,
    [global::ProtoBuf.ProtoEnum(Name = @"BLACKHAIR", Value = 10)]
    BLACKHAIR = 10,
    [global::ProtoBuf.ProtoEnum(Name = @"BLUEEYES", Value = 11)]
    BLUEEYES = 11,
    [global::ProtoBuf.ProtoEnum(Name = @"GREENEYES", Value = 12)]
    GREENEYES = 12,
    [global::ProtoBuf.ProtoEnum(Name = @"BROWNEYES", Value = 13)]
    BROWNEYES = 13,
    [global::ProtoBuf.ProtoEnum(Name = @"BLACKEYES", Value = 14)]
    BLACKEYES = 14,
    [global::ProtoBuf.ProtoEnum(Name = @"YELLOWACCESSORY", Value = 15)]
    YELLOWACCESSORY = 15,
    [global::ProtoBuf.ProtoEnum(Name = @"GREENACCESSORY", Value = 16)]
    GREENACCESSORY = 16,
    [global::ProtoBuf.ProtoEnum(Name = @"BLUEACCESSORY", Value = 17)]
    BLUEACCESSORY = 17,
    [global::ProtoBuf.ProtoEnum(Name = @"ORANGEACCESSORY", Value = 18)]
    ORANGEACCESSORY = 18,
    [global::ProtoBuf.ProtoEnum(Name = @"REDACCESSORY", Value = 19)]
    REDACCESSORY = 19
  }
  /// <summary>
  /// None is 0 and the default, so an unset operator is None rather than one of the five
  /// comparisons 1 to 5; nothing in this type attaches a comparison to None.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ComparisonOperator")]
  public enum ComparisonOperator
  {
    [global::ProtoBuf.ProtoEnum(Name = @"None", Value = 0)]
    None = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"GreaterThan", Value = 1)]
    GreaterThan = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"GreaterOrEqual", Value = 2)]
    GreaterOrEqual = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"Equal", Value = 3)]
    Equal = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"LesserOrEqual", Value = 4)]
    LesserOrEqual = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"LesserThan", Value = 5)]
    LesserThan = 5
  }
  /// <summary>
  /// OTHER is 0 and ISDEFAULT is 1, so only an explicitly set ISDEFAULT marks an entry, and an
  /// unset field reads as OTHER.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"DefaultEntryPortrait")]
  public enum DefaultEntryPortrait
  {
    [global::ProtoBuf.ProtoEnum(Name = @"OTHER", Value = 0)]
    OTHER = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"ISDEFAULT", Value = 1)]
    ISDEFAULT = 1
  }
  /// <summary>
  /// RECORD is 0, so an unset DefaultTab field holds RECORD.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"DefaultTab")]
  public enum DefaultTab
  {
    [global::ProtoBuf.ProtoEnum(Name = @"RECORD", Value = 0)]
    RECORD = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"STATS", Value = 1)]
    STATS = 1
  }
  /// <summary>
  /// No member is 0, so default(EarningType), which is what an unset field holds, matches none of
  /// these names. The values up to 128 are powers of two, but STAFF_SALARY is 15, which equals 1 +
  /// 2 + 4 + 8, and LEVELUP_HARD_CURRENCY_REWARD is 240, which equals 16 + 32 + 64 + 128. A bitwise
  /// test such as (value &amp; BASE_REWARD) != 0 is therefore also true for STAFF_SALARY. The type
  /// carries no Flags attribute.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"EarningType")]
  public enum EarningType
  {

    [global::ProtoBuf.ProtoEnum(Name = @"BASE_REWARD", Value = 1)]
    BASE_REWARD = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"RESULT_REWARD", Value = 2)]
    RESULT_REWARD = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"RANK_DIFFERENCE_REWARD", Value = 4)]
    RANK_DIFFERENCE_REWARD = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"ROUND_REWARD", Value = 8)]
    ROUND_REWARD = 8,
    [global::ProtoBuf.ProtoEnum(Name = @"STAFF_SALARY", Value = 15)]
    STAFF_SALARY = 15,
    [global::ProtoBuf.ProtoEnum(Name = @"UNIQUE_ENTRY", Value = 16)]
    UNIQUE_ENTRY = 16,
    [global::ProtoBuf.ProtoEnum(Name = @"MATCH_EXPERIENCE_REWARD", Value = 32)]
    MATCH_EXPERIENCE_REWARD = 32,
    [global::ProtoBuf.ProtoEnum(Name = @"MATCH_SOFT_CURRENCY_REWARD", Value = 64)]
    MATCH_SOFT_CURRENCY_REWARD = 64,
    [global::ProtoBuf.ProtoEnum(Name = @"TOURNAMENT_HARD_CURRENCY_REWARD", Value = 128)]
    TOURNAMENT_HARD_CURRENCY_REWARD = 128,
    [global::ProtoBuf.ProtoEnum(Name = @"LEVELUP_HARD_CURRENCY_REWARD", Value = 240)]
    LEVELUP_HARD_CURRENCY_REWARD = 240
  }
  /// <summary>
  /// HC is the zero member, so an EffectTypes field left unset reads as HC; the eleven values from
  /// 0 to 10 are consecutive.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"EffectTypes")]
  public enum EffectTypes
  {

    [global::ProtoBuf.ProtoEnum(Name = @"HC", Value = 0)]
    HC = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"SC", Value = 1)]
    SC = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"ENERGY_DRINK", Value = 2)]
    ENERGY_DRINK = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"UNLIMITED_ENERGY", Value = 3)]
    UNLIMITED_ENERGY = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"SPECIAL_OFFER_EFFECT", Value = 4)]
    SPECIAL_OFFER_EFFECT = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"SPECIAL_COACH", Value = 5)]
    SPECIAL_COACH = 5,
    [global::ProtoBuf.ProtoEnum(Name = @"UNLIMITED_CHESTS", Value = 6)]
    UNLIMITED_CHESTS = 6,
    [global::ProtoBuf.ProtoEnum(Name = @"SPORT_AGENT", Value = 7)]
    SPORT_AGENT = 7,
    [global::ProtoBuf.ProtoEnum(Name = @"CHEST", Value = 8)]
    CHEST = 8,
    [global::ProtoBuf.ProtoEnum(Name = @"RANDOM_CHEST", Value = 9)]
    RANDOM_CHEST = 9,
    [global::ProtoBuf.ProtoEnum(Name = @"NEW_CURRENCY", Value = 10)]
    NEW_CURRENCY = 10
  }
  /// <summary>
  /// Two keys, 0 and 1; EnergyLossPerSimulatedPoint is the zero default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"Float2FloatConfigurationType")]
  public enum Float2FloatConfigurationType
  {

    [global::ProtoBuf.ProtoEnum(Name = @"EnergyLossPerSimulatedPoint", Value = 0)]
    EnergyLossPerSimulatedPoint = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"EnergyRecoveryPerSecond", Value = 1)]
    EnergyRecoveryPerSecond = 1
  }
  /// <summary>
  /// Gender starts at 1, so an unset field holds 0, which is neither MALE nor FEMALE.
  /// Enum.IsDefined returns false for 0, which lets code tell an unset value from a chosen one.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"Gender")]
  public enum Gender
  {
    [global::ProtoBuf.ProtoEnum(Name = @"MALE", Value = 1)]
    MALE = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"FEMALE", Value = 2)]
    FEMALE = 2
  }

}
