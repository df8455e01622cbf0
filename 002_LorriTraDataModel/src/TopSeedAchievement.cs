/*
 * Holds one achievement record in a form that both protobuf-net and Unity can serialize. Each
 * setting sits in a private field that Unity serializes and is exposed through a plain property
 * carrying its protobuf tag, wire format and default. The nested chest class and the three nested
 * enums supply the element and value types for those properties. Both classes keep unrecognized
 * protobuf fields in a lazily created extension object. No member checks or links fields to one
 * another; the class stores only what a serializer or caller puts in.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using scg = global::System.Collections.Generic;


namespace LorriTra.DataModel
{

  /// <summary>
  /// Tag numbers, not property names or declaration order, identify each field on the wire. That is
  /// why the tags run out of order (23 after 6, 28 and 29 before 27), and why they must stay
  /// unchanged for stored data to read back. Tags 1 through 32 are all taken, so a new field needs
  /// 33 or higher.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TopSeedAchievement")]
  public class TopSeedAchievement : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds protobuf fields read under tags this class does not declare, so they are written back
    /// out rather than dropped. It stays null until GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This field and the other string fields start as empty strings, so a freshly constructed
    /// instance returns "" rather than null until a caller assigns otherwise.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _achievementId = "";
    /// <summary>
    /// The DefaultValue matches the initializer, so protobuf-net skips writing an empty string here
    /// and an absent tag 1 reads back as the same "". Changing one without the other would make
    /// writing and reading disagree.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"achievementId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string achievementId
    {
      get { return _achievementId; }
      set { _achievementId = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _achievementIdIOS = "";
    /// <summary>
    /// Kept under its own tag, separate from achievementId; nothing in this class falls back from
    /// one id field to another when one is empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"achievementIdIOS", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string achievementIdIOS
    {
      get { return _achievementIdIOS; }
      set { _achievementIdIOS = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _achievementdIdANDROID = "";
    /// <summary>
    /// The wire Name repeats the property name exactly, but tag 3 is what identifies this field in
    /// binary data, so renaming the property alone leaves stored data readable.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"achievementdIdANDROID", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string achievementdIdANDROID
    {
      get { return _achievementdIdANDROID; }
      set { _achievementdIdANDROID = value; }
    }
    [global::UnityEngine.SerializeField]
    private AchievementType _achievementType = AchievementType.Incremental;
    /// <summary>
    /// TwosComplement writes the enum's underlying int as a varint. With DefaultValue Incremental,
    /// an Incremental achievement writes nothing for tag 4 and reads back as Incremental from the
    /// initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"achievementType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(TopSeedAchievement.AchievementType.Incremental)]
    public AchievementType achievementType
    {
      get { return _achievementType; }
      set { _achievementType = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _familyId = default(int);
    /// <summary>
    /// Zero is both the initializer and the DefaultValue, so a zero familyId is not written and an
    /// absent tag 5 yields 0. A reader therefore cannot tell an explicit 0 from a missing field;
    /// the same holds for every int below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int familyId
    {
      get { return _familyId; }
      set { _familyId = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _familyLevel = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"familyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int familyLevel
    {
      get { return _familyLevel; }
      set { _familyLevel = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _persistentWithCareer = default(int);
    /// <summary>
    /// Stored as an int rather than a bool. Any nonzero value is kept as given, and 0 is omitted
    /// from the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"persistentWithCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int persistentWithCareer
    {
      get { return _persistentWithCareer; }
      set { _persistentWithCareer = value; }
    }
    [global::UnityEngine.SerializeField]
    private AchievementValidationGroup _validationGroup = AchievementValidationGroup.WinTournamentMatches;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"validationGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(TopSeedAchievement.AchievementValidationGroup.WinTournamentMatches)]
    public AchievementValidationGroup validationGroup
    {
      get { return _validationGroup; }
      set { _validationGroup = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _validationArgInt = default(int);
    /// <summary>
    /// Negative values are accepted, but under TwosComplement each negative int is written as a
    /// ten-byte varint, while a small non-negative value such as 5 takes one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"validationArgInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int validationArgInt
    {
      get { return _validationArgInt; }
      set { _validationArgInt = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _validationArgIntRandomMin = default(int);
    /// <summary>
    /// validationArgIntRandomMin and validationArgIntRandomMax are independent fields; this class
    /// neither checks that min does not exceed max nor draws a value between them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"validationArgIntRandomMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int validationArgIntRandomMin
    {
      get { return _validationArgIntRandomMin; }
      set { _validationArgIntRandomMin = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _validationArgIntRandomMax = default(int);
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"validationArgIntRandomMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int validationArgIntRandomMax
    {
      get { return _validationArgIntRandomMax; }
      set { _validationArgIntRandomMax = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _validationArgIntSecondary = default(int);
    /// <summary>
    /// Tag 27 sits after 29 in the source. Position in the class has no effect on the wire, only
    /// the tag does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"validationArgIntSecondary", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int validationArgIntSecondary
    {
      get { return _validationArgIntSecondary; }
      set { _validationArgIntSecondary = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _dailyAchievementStartingWeek = default(int);
    /// <summary>
    /// Like dailyAchievementWeight below, this is a plain int defaulting to 0 that is omitted when
    /// 0; no range is enforced here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"dailyAchievementStartingWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int dailyAchievementStartingWeek
    {
      get { return _dailyAchievementStartingWeek; }
      set { _dailyAchievementStartingWeek = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _dailyAchievementWeight = default(int);
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"dailyAchievementWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int dailyAchievementWeight
    {
      get { return _dailyAchievementWeight; }
      set { _dailyAchievementWeight = value; }
    }
    /// <summary>
    /// Created here because the property has no setter. protobuf-net fills this same list instance
    /// during deserialization, and Unity serializes it through the field.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private scg::List<string> _validationArgsString = new scg::List<string>();
    /// <summary>
    /// A repeated field with no DefaultValue: an empty list writes nothing, and each string read
    /// for tag 9 is appended in order. Reading into an instance that already holds entries adds to
    /// them instead of replacing them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name = @"validationArgsString", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<string> validationArgsString { get { return _validationArgsString; } }

    [global::UnityEngine.SerializeField]
    private int _allowDailyReappear = default(int);
    /// <summary>
    /// An int flag stored under tag 26; like the other ints, a value of 0 is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"allowDailyReappear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int allowDailyReappear
    {
      get { return _allowDailyReappear; }
      set { _allowDailyReappear = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _displayLevelPlayerProfile = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"displayLevelPlayerProfile", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int displayLevelPlayerProfile
    {
      get { return _displayLevelPlayerProfile; }
      set { _displayLevelPlayerProfile = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _displayLevelPlayerProfileOverride = default(int);
    /// <summary>
    /// Kept separate from displayLevelPlayerProfile under its own tag; nothing in this class
    /// decides which of the two applies.
    /// </summary>
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"displayLevelPlayerProfileOverride", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int displayLevelPlayerProfileOverride
    {
      get { return _displayLevelPlayerProfileOverride; }
      set { _displayLevelPlayerProfileOverride = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _displayLevelAllScreen = default(int);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"displayLevelAllScreen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int displayLevelAllScreen
    {
      get { return _displayLevelAllScreen; }
      set { _displayLevelAllScreen = value; }
    }
    [global::UnityEngine.SerializeField]
    private DisplayType _displayType = DisplayType.ProgressBar;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"displayType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(TopSeedAchievement.DisplayType.ProgressBar)]
    public DisplayType displayType
    {
      get { return _displayType; }
      set { _displayType = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _titleLocaId = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"titleLocaId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string titleLocaId
    {
      get { return _titleLocaId; }
      set { _titleLocaId = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _descriptionLocaId = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"descriptionLocaId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string descriptionLocaId
    {
      get { return _descriptionLocaId; }
      set { _descriptionLocaId = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _progressLocaFormatId = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"progressLocaFormatId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string progressLocaFormatId
    {
      get { return _progressLocaFormatId; }
      set { _progressLocaFormatId = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _progressHeaderLocaFormatId = "";
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"progressHeaderLocaFormatId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string progressHeaderLocaFormatId
    {
      get { return _progressHeaderLocaFormatId; }
      set { _progressHeaderLocaFormatId = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _coverImage = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"coverImage", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string coverImage
    {
      get { return _coverImage; }
      set { _coverImage = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _rewardLocaFormatId = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"rewardLocaFormatId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string rewardLocaFormatId
    {
      get { return _rewardLocaFormatId; }
      set { _rewardLocaFormatId = value; }
    }
    [global::UnityEngine.SerializeField]
    private LorriTra.DataModel.EffectTypes _rewardType = EffectTypes.HC;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"rewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(EffectTypes.HC)]
    public LorriTra.DataModel.EffectTypes rewardType
    {
      get { return _rewardType; }
      set { _rewardType = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _rewardValue = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"rewardValue", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string rewardValue
    {
      get { return _rewardValue; }
      set { _rewardValue = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _rewardImage = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"rewardImage", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string rewardImage
    {
      get { return _rewardImage; }
      set { _rewardImage = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _achievedLocaId = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"achievedLocaId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string achievedLocaId
    {
      get { return _achievedLocaId; }
      set { _achievedLocaId = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _failedLocaId = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"failedLocaId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string failedLocaId
    {
      get { return _failedLocaId; }
      set { _failedLocaId = value; }
    }
    [global::UnityEngine.SerializeField]
    private scg::List<AchievementRandomChest> _randomChestRewardIds = new scg::List<AchievementRandomChest>();
    [global::ProtoBuf.ProtoMember(25, Name = @"randomChestRewardIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AchievementRandomChest> randomChestRewardIds { get { return _randomChestRewardIds; } }

    /// <summary>
    /// Lets callers write if (achievement) as a null check: a null reference converts to false, and
    /// any instance converts to true, even one with every field at its default.
    /// </summary>
    public static implicit operator bool(TopSeedAchievement exists)
    {
      return exists != null;
    }

    /// <summary>
    /// One entry in randomChestRewardIds, pairing a chest id with a float weight. It has its own
    /// unknown-field storage, like the outer class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AchievementRandomChest")]
    public class AchievementRandomChest : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      [global::UnityEngine.SerializeField]
      private string _chestId = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"chestId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
      public string chestId
      {
        get { return _chestId; }
        set { _chestId = value; }
      }
      [global::UnityEngine.SerializeField]
      private float _chestWeight = default(float);
      /// <summary>
      /// FixedSize writes the float as four bytes whatever its value. A weight of 0 matches the
      /// DefaultValue and is not written. Nothing here keeps weights non-negative or normalizes
      /// them across the list.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"chestWeight", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
      public float chestWeight
      {
        get { return _chestWeight; }
        set { _chestWeight = value; }
      }

      /// <summary>
      /// Gives the same null-to-false conversion as the outer class, so a null entry inside
      /// randomChestRewardIds tests as false.
      /// </summary>
      public static implicit operator bool(AchievementRandomChest exists)
      {
        return exists != null;
      }

      /// <summary>
      /// protobuf-net calls this to reach the unknown-field storage. With createIfMissing false it
      /// can return null; with true it first creates the object in extensionObject.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }

    /// <summary>
    /// Wire values start at 1 and are fixed by each ProtoEnum Value. Members may be renamed, but
    /// renumbering one changes what stored data means.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AchievementType")]
    public enum AchievementType
    {
      [global::ProtoBuf.ProtoEnum(Name = @"Incremental", Value = 1)]
      Incremental = 1,
      [global::ProtoBuf.ProtoEnum(Name = @"DailyChallenge", Value = 2)]
      DailyChallenge = 2,
      [global::ProtoBuf.ProtoEnum(Name = @"ShortLived", Value = 3)]
      ShortLived = 3,
    }

    /// <summary>
    /// The stored value is the number, not the name. A new member takes the next unused number, 40
    /// here; reusing a number would give existing data a different meaning.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AchievementValidationGroup")]
    public enum AchievementValidationGroup
    {
      [global::ProtoBuf.ProtoEnum(Name = @"WinTournamentMatches", Value = 1)]
      WinTournamentMatches = 1,
      [global::ProtoBuf.ProtoEnum(Name = @"BreakThroughRank", Value = 2)]
      BreakThroughRank = 2,
      [global::ProtoBuf.ProtoEnum(Name = @"BeatPlayerBeforeRetirement", Value = 3)]
      BeatPlayerBeforeRetirement = 3,
      [global::ProtoBuf.ProtoEnum(Name = @"ServeSpeed", Value = 4)]
      ServeSpeed = 4,
      [global::ProtoBuf.ProtoEnum(Name = @"WinSetWithoutLosingGame", Value = 5)]
      WinSetWithoutLosingGame = 5,
      [global::ProtoBuf.ProtoEnum(Name = @"WinMatchesInStraightSet", Value = 6)]
      WinMatchesInStraightSet = 6,
      [global::ProtoBuf.ProtoEnum(Name = @"SaveBreakpointInSameSet", Value = 7)]
      SaveBreakpointInSameSet = 7,
      [global::ProtoBuf.ProtoEnum(Name = @"SaveBreakpointInSameSetTop10", Value = 8)]
      SaveBreakpointInSameSetTop10 = 8,
      [global::ProtoBuf.ProtoEnum(Name = @"BreakOpponentInSameSet", Value = 9)]
      BreakOpponentInSameSet = 9,
      [global::ProtoBuf.ProtoEnum(Name = @"BreakOpponentInSameSetTop10", Value = 10)]
      BreakOpponentInSameSetTop10 = 10,
      [global::ProtoBuf.ProtoEnum(Name = @"WinTieBreakInTournamentMatches", Value = 11)]
      WinTieBreakInTournamentMatches = 11,
      [global::ProtoBuf.ProtoEnum(Name = @"WinCategoryTournamentAtAge", Value = 12)]
      WinCategoryTournamentAtAge = 12,
      [global::ProtoBuf.ProtoEnum(Name = @"BreakthroughTop100BeforeAge", Value = 13)]
      BreakthroughTop100BeforeAge = 13,
      [global::ProtoBuf.ProtoEnum(Name = @"WinTournamentOnSurfaceType", Value = 14)]
      WinTournamentOnSurfaceType = 14,
      [global::ProtoBuf.ProtoEnum(Name = @"WinTournamentOnTournamentId", Value = 15)]
      WinTournamentOnTournamentId = 15,
      [global::ProtoBuf.ProtoEnum(Name = @"WinAllTournamentIds", Value = 16)]
      WinAllTournamentIds = 16,
      [global::ProtoBuf.ProtoEnum(Name = @"WinAllTournamentIdsInTheSameYear", Value = 17)]
      WinAllTournamentIdsInTheSameYear = 17,
      [global::ProtoBuf.ProtoEnum(Name = @"WinAnyTournamentIdsNumberOfTime", Value = 18)]
      WinAnyTournamentIdsNumberOfTime = 18,
      [global::ProtoBuf.ProtoEnum(Name = @"WinCareerTitleNumberOfTime", Value = 19)]
      WinCareerTitleNumberOfTime = 19,
      [global::ProtoBuf.ProtoEnum(Name = @"WinNumberOfTournamentInTheSameSeason", Value = 20)]
      WinNumberOfTournamentInTheSameSeason = 20,
      [global::ProtoBuf.ProtoEnum(Name = @"ActivateFacebookAutoSave", Value = 21)]
      ActivateFacebookAutoSave = 21,
      [global::ProtoBuf.ProtoEnum(Name = @"GetMoneyFromNumberOfTimeDifferentFriends", Value = 22)]
      GetMoneyFromNumberOfTimeDifferentFriends = 22,
      [global::ProtoBuf.ProtoEnum(Name = @"CompleteNumberOfTimeWeeksOfSponsorship", Value = 23)]
      CompleteNumberOfTimeWeeksOfSponsorship = 23,
      [global::ProtoBuf.ProtoEnum(Name = @"AssembleFullStaffOfLevel", Value = 24)]
      AssembleFullStaffOfLevel = 24,
      [global::ProtoBuf.ProtoEnum(Name = @"BringAllCategorySkillsToMaxLevelBeforeAge", Value = 25)]
      BringAllCategorySkillsToMaxLevelBeforeAge = 25,
      [global::ProtoBuf.ProtoEnum(Name = @"BringAllSkillsToMaxLevel", Value = 26)]
      BringAllSkillsToMaxLevel = 26,
      [global::ProtoBuf.ProtoEnum(Name = @"BecomeNumber1WithNumberOfTimeDifferentPlayers", Value = 27)]
      BecomeNumber1WithNumberOfTimeDifferentPlayers = 27,
      [global::ProtoBuf.ProtoEnum(Name = @"ShareInterviewNumberOfTime", Value = 28)]
      ShareInterviewNumberOfTime = 28,
      [global::ProtoBuf.ProtoEnum(Name = @"WinMatchesOnSurfaceType", Value = 29)]
      WinMatchesOnSurfaceType = 29,
      [global::ProtoBuf.ProtoEnum(Name = @"BeatHigherRankedPlayer", Value = 30)]
      BeatHigherRankedPlayer = 30,
      [global::ProtoBuf.ProtoEnum(Name = @"PlayGrindingWithDifferentOpponents", Value = 31)]
      PlayGrindingWithDifferentOpponents = 31,
      [global::ProtoBuf.ProtoEnum(Name = @"PlayTacticsFavorableContext", Value = 32)]
      PlayTacticsFavorableContext = 32,
      [global::ProtoBuf.ProtoEnum(Name = @"PlayGrinding", Value = 33)]
      PlayGrinding = 33,
      [global::ProtoBuf.ProtoEnum(Name = @"QualifyMtfNumberOfTimes", Value = 34)]
      QualifyMtfNumberOfTimes = 34,
      [global::ProtoBuf.ProtoEnum(Name = @"WinTournamentNumberOfTimes", Value = 35)]
      WinTournamentNumberOfTimes = 35,
      [global::ProtoBuf.ProtoEnum(Name = @"EventsGetReputationXFromEvent", Value = 36)]
      EventsGetReputationXFromEvent = 36,
      [global::ProtoBuf.ProtoEnum(Name = @"EventsCollectXRewardFromEvent", Value = 37)]
      EventsCollectXRewardFromEvent = 37,
      [global::ProtoBuf.ProtoEnum(Name = @"EventsWinAllEventsFromList", Value = 38)]
      EventsWinAllEventsFromList = 38,
      [global::ProtoBuf.ProtoEnum(Name = @"WinXTournamentsFromEvents", Value = 39)]
      WinXTournamentsFromEvents = 39,
    }

    /// <summary>
    /// Values run from 1 to 9 with no 0 member; ProgressBar, 1, is the default the outer class
    /// uses.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DisplayType")]
    public enum DisplayType
    {
      [global::ProtoBuf.ProtoEnum(Name = @"ProgressBar", Value = 1)]
      ProgressBar = 1,
      [global::ProtoBuf.ProtoEnum(Name = @"Tournaments", Value = 2)]
      Tournaments = 2,
      [global::ProtoBuf.ProtoEnum(Name = @"BigServe", Value = 3)]
      BigServe = 3,
      [global::ProtoBuf.ProtoEnum(Name = @"Rank", Value = 4)]
      Rank = 4,
      [global::ProtoBuf.ProtoEnum(Name = @"Opponent", Value = 5)]
      Opponent = 5,
      [global::ProtoBuf.ProtoEnum(Name = @"Staff", Value = 6)]
      Staff = 6,
      [global::ProtoBuf.ProtoEnum(Name = @"Trainings", Value = 7)]
      Trainings = 7,
      [global::ProtoBuf.ProtoEnum(Name = @"Surfaces", Value = 8)]
      Surfaces = 8,
      [global::ProtoBuf.ProtoEnum(Name = @"Reputation", Value = 9)]
      Reputation = 9,
    }

    /// <summary>
    /// Same explicit interface hook as in the nested chest class, backed by this class's own
    /// extensionObject, so the two keep separate unknown-field storage.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

#endregion
