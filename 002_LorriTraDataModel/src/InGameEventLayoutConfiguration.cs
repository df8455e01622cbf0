/*
 * Holds the text settings for one in-game event's look as 109 string members, each stored in a
 * Unity-serialized private field and exposed through a pass-through property that protobuf-net
 * maps to a fixed wire tag. Unity reads and writes the fields, and protobuf-net reads and writes
 * the properties, so both serializers act on the same storage and a value set through one is what
 * the other sees. Every field starts as an empty string, and empty is also each member's declared
 * default, so an unset member is neither written nor needed on read. Tags no member claims are
 * kept in an extension object so they survive a read-then-write round trip. The class does no
 * parsing, validation or lookup, and an implicit bool conversion only tests the reference for
 * null.
 */
using System;
using ProtoBuf;

namespace LorriTra.DataModel
{
  /// <summary>
  /// Serializable lets Unity embed an instance inside another serialized object and store its
  /// private SerializeField fields. ProtoContract marks the type for protobuf-net, and Name only
  /// sets the message name used in generated schema text, not anything on the binary wire.
  /// Implementing IExtensible is what lets unknown tags be kept rather than dropped when data is
  /// read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameEventLayoutConfiguration")]
  public class InGameEventLayoutConfiguration : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stays null until protobuf-net, or a caller of GetExtensionObject with createIfMissing true,
    /// needs it. It holds the raw bytes of any field whose tag matches none of the ProtoMember
    /// numbers below. For example, a message carrying tag 110 would have that field parked here and
    /// written out again when the object is serialized. It has no SerializeField attribute, so
    /// Unity serialization does not keep these leftover bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Each backing field follows the same pattern: private, marked SerializeField so Unity stores
    /// it despite being private, and set to "" by its initializer. Because the initializers run in
    /// the parameterless constructor, a fresh or freshly deserialized instance has "" wherever the
    /// data gave no value, never null, unless a caller later assigns null through a setter.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _eventLayoutConfigID = "";
    [global::UnityEngine.SerializeField]
    private string _eventCurrencyIcon = "";
    /// <summary>
    /// Three separate strings for the empty, in-progress and full reputation states. This class
    /// does not choose between them; the caller decides which of the three to read for a given
    /// state, and any of them may be left as "".
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _eventReputationIconEmpty = "";
    [global::UnityEngine.SerializeField]
    private string _eventReputationIconInProgress = "";
    [global::UnityEngine.SerializeField]
    private string _eventReputationIconFull = "";
    /// <summary>
    /// The tournament logo and trophy, like the other members, are plain strings. Nothing here
    /// checks that a name resolves to a real asset, so a misspelled value is stored and serialized
    /// unchanged.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _eventTournamentLogo = "";
    [global::UnityEngine.SerializeField]
    private string _eventTournamentTrophy = "";
    /// <summary>
    /// Tag 8. An unset value stays "" and is omitted from serialized output because it equals the
    /// declared default.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _genericBackground = "";
    /// <summary>
    /// The seven horizontal members take tags 9 through 15 in the order they are declared here.
    /// Their names mix numbers with Top and Bot suffixes, for example horizontalLargeAsset2Top and
    /// horizontalLargeAsset1Bot, but the class keeps them as independent strings with no link
    /// between them.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _horizontalLargeAsset1 = "";
    [global::UnityEngine.SerializeField]
    private string _horizontalSmallAsset1 = "";
    [global::UnityEngine.SerializeField]
    private string _horizontalSmallAsset2 = "";
    [global::UnityEngine.SerializeField]
    private string _horizontalMediumAsset1 = "";
    [global::UnityEngine.SerializeField]
    private string _horizontalMediumAsset2 = "";
    [global::UnityEngine.SerializeField]
    private string _horizontalLargeAsset2Top = "";
    [global::UnityEngine.SerializeField]
    private string _horizontalLargeAsset1Bot = "";
    /// <summary>
    /// Tag 16, a single general-purpose string with no counterpart elsewhere in the class.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _miscAsset = "";
    /// <summary>
    /// The only member whose name starts with capitals; that exact spelling is also used as the
    /// protobuf Name, so generated schema text shows FXParticule as written here.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _FXParticule = "";
    /// <summary>
    /// A text color and its outline color are kept as a pair, a pattern repeated across many groups
    /// below. Color strings are stored as given; no format is checked or parsed here, so whatever
    /// reads them decides how they are interpreted.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _specialTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _specialTextOutlineColor = "";
    /// <summary>
    /// The gameLoading group covers tags 20 through 30. The tags follow declaration order except
    /// for the last member of the group, which takes tag 24.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _gameLoadingIllustration = "";
    [global::UnityEngine.SerializeField]
    private string _gameLoadingGameLogo = "";
    [global::UnityEngine.SerializeField]
    private string _gameLoadingParticuleStatic = "";
    /// <summary>
    /// Tag 23. The next declared member, gameLoadingQuoteAsset, uses tag 25 rather than 24, because
    /// 24 belongs to gameLoadingLoadingBarBackgroundColor further down.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _gameLoadingQuoteBox = "";
    [global::UnityEngine.SerializeField]
    private string _gameLoadingQuoteAsset = "";
    [global::UnityEngine.SerializeField]
    private string _gameLoadingQuoteTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _gameLoadingQuoteNameColor = "";
    [global::UnityEngine.SerializeField]
    private string _gameLoadingLoadingTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _gameLoadingLoadingTextOutlineColor = "";
    [global::UnityEngine.SerializeField]
    private string _gameLoadingLoadingBarColor = "";
    /// <summary>
    /// Declared last in the gameLoading group but serialized under tag 24, between the quote box
    /// (23) and the quote asset (25). Declaration order has no effect on the protobuf wire format;
    /// only the numbers in the ProtoMember attributes do.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _gameLoadingLoadingBarBackgroundColor = "";
    /// <summary>
    /// Tags 31 to 33 cover the three world map strings, taking up numbering in declaration order
    /// again after the gameLoading group.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _worldMapButtonVisualBackground = "";
    [global::UnityEngine.SerializeField]
    private string _worldMapButtonVisual = "";
    [global::UnityEngine.SerializeField]
    private string _worldMapAssetTop = "";
    /// <summary>
    /// The main header has a background plus two text colors and two outline colors, numbered 1 and
    /// 2 (tags 34 to 38). Its edition text and outline colors are declared much further down and
    /// use tags 103 and 104.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _mainHeaderBackground = "";
    [global::UnityEngine.SerializeField]
    private string _mainHeaderTextColor1 = "";
    [global::UnityEngine.SerializeField]
    private string _mainHeaderTextColorOutline1 = "";
    [global::UnityEngine.SerializeField]
    private string _mainHeaderTextColor2 = "";
    [global::UnityEngine.SerializeField]
    private string _mainHeaderTextColorOutline2 = "";
    /// <summary>
    /// Sub header background and text color, tags 39 and 40. There is no outline color for this
    /// text, unlike the main header.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _subHeaderBackground = "";
    [global::UnityEngine.SerializeField]
    private string _subHeaderTextColor = "";
    /// <summary>
    /// The four remainingTimeFrameBar members (tags 41 to 44) cover a background, a bar color, and
    /// the bar text with its outline. The doubled "BarBar" in three of the names is part of the
    /// identifiers and is also the wire Name.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _remainingTimeFrameBarBackgroundColor = "";
    [global::UnityEngine.SerializeField]
    private string _remainingTimeFrameBarBarColor = "";
    [global::UnityEngine.SerializeField]
    private string _remainingTimeFrameBarBarTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _remainingTimeFrameBarBarTextOutlineColor = "";
    /// <summary>
    /// Description block background, text and signature colors, tags 45 to 47.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _descriptionBlockBackground = "";
    [global::UnityEngine.SerializeField]
    private string _descriptionBlockTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _descriptionBlockSignatureColor = "";
    /// <summary>
    /// Two separate background strings for reward title blocks 1 and 2, sharing one text color at
    /// tag 50.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _rewardsTitleBlock1Background = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsTitleBlock2Background = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsTitleTextColor = "";
    /// <summary>
    /// The rewardNbItems background, text and outline strings take tags 51 to 53. Any reading of
    /// "Nb" beyond the identifier is left to the code that uses them.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _rewardNbItemsBackgroundColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardNbItemsTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardNbItemsTextOutlineColor = "";
    /// <summary>
    /// The locked-reward members here cover a background and a top text with outline (tags 54 to
    /// 56). Its bottom and above-bottom text colors are declared later and use tags 101, 102, 105
    /// and 106.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _rewardLockedBackground = "";
    [global::UnityEngine.SerializeField]
    private string _rewardLockedTopTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardLockedTopTextOutlineColor = "";
    /// <summary>
    /// Not-owned rewards have a background plus top and bottom text, each with an outline color
    /// (tags 57 to 61). This mirrors the owned set that follows.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _rewardsNotOwnedBackground = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsNotOwnedTopTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsNotOwnedTopTextOutlineColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsNotOwnedBottomTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsNotOwnedBottomTextOutlineColor = "";
    /// <summary>
    /// The owned-reward set matches the not-owned set but adds rewardsOwnedCheckColor at tag 65.
    /// That shifts its bottom text colors to tags 66 and 67.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _rewardsOwnedBackground = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsOwnedTopTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsOwnedTopTextOutlineColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsOwnedCheckColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsOwnedBottomTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardsOwnedBottomTextOutlineColor = "";
    /// <summary>
    /// The stats title background, text and outline colors use tags 68 to 70. Two further members,
    /// statsTitleTextColorValue and statsTitleTextOutlineColorValue, sit at tags 96 and 97 and are
    /// stored separately from these.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _statsTitleBackground = "";
    [global::UnityEngine.SerializeField]
    private string _statsTitleTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _statsTitleTextOutlineColor = "";
    /// <summary>
    /// Start-tournament title background and "you have" text color, tags 71 and 72. The play-match
    /// item count color follows at 73.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _startTournamentTitleBackground = "";
    [global::UnityEngine.SerializeField]
    private string _startTournamentYouHaveTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _playMatchNbItemsTextColor = "";
    /// <summary>
    /// The next-match title uses tags 74 and 75. Country names, player names and round text colors
    /// for the same screen are declared later, at tags 99, 100 and 107.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _nextMatchTitleBackground = "";
    [global::UnityEngine.SerializeField]
    private string _nextMatchTitleTextColor = "";
    /// <summary>
    /// Rating title background and text color at tags 76 and 77. The matching outline color is the
    /// later member at tag 98.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _ratingTitleBackground = "";
    [global::UnityEngine.SerializeField]
    private string _ratingTitleTextColor = "";
    /// <summary>
    /// Tag 78. The bracket's filter color is a separate member at tag 108.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _tournamentBracketHeaderAsset = "";
    /// <summary>
    /// Tags 79 to 81 cover the pre-match effect, the match speed text color and the court. Like
    /// every other member they are only names or values held as strings.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _preMatchFX = "";
    [global::UnityEngine.SerializeField]
    private string _matchSpeedTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _matchTennisCourt = "";
    /// <summary>
    /// Victory and defeat each get their own string, at tags 82 and 83. The caller picks one from
    /// the match result; nothing here links them.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _postMatchAssetAbovePlayerVictory = "";
    [global::UnityEngine.SerializeField]
    private string _postMatchAssetAbovePlayerDefeat = "";
    /// <summary>
    /// The eOT-prefixed members take tags 84 to 93: tap-to-open text and outline, "you got" text
    /// and background, "about" text, and a result panel with two numbered sub-parts, each having a
    /// background and a text color.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _eOTTapToOpenTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _eOTTapToOpenTextOutlineColor = "";
    [global::UnityEngine.SerializeField]
    private string _eOTYouGotTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _eOTYouGotBackgroundColor = "";
    [global::UnityEngine.SerializeField]
    private string _eOTAboutTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _eOTResultBackground = "";
    [global::UnityEngine.SerializeField]
    private string _eOTResultSubPart1Background = "";
    [global::UnityEngine.SerializeField]
    private string _eOTResultSubPart1TextColor = "";
    [global::UnityEngine.SerializeField]
    private string _eOTResultSubPart2Background = "";
    [global::UnityEngine.SerializeField]
    private string _eOTResultSubPart2TextColor = "";
    /// <summary>
    /// Tags 94 and 95, two standalone background strings.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _newItemOwnedBackground = "";
    [global::UnityEngine.SerializeField]
    private string _chestOpeningBackground = "";
    /// <summary>
    /// The members from here to the end take tags 96 through 109 in declaration order. Each belongs
    /// by name to a group declared earlier, but only the tag number ties a member to its place in
    /// the serialized data.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _statsTitleTextColorValue = "";
    [global::UnityEngine.SerializeField]
    private string _statsTitleTextOutlineColorValue = "";
    [global::UnityEngine.SerializeField]
    private string _ratingTitleTextOutlineColor = "";
    [global::UnityEngine.SerializeField]
    private string _nextMatchCountryNamesColor = "";
    [global::UnityEngine.SerializeField]
    private string _nextMatchPlayersNamesColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardLockedBottomTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardLockedBottomTextOutlineColor = "";
    [global::UnityEngine.SerializeField]
    private string _mainHeaderEditionTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _mainHeaderEditionOutlineColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardLockedAboveBottomTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _rewardLockedAboveBottomTextOutlineColor = "";
    [global::UnityEngine.SerializeField]
    private string _nextMatchRoundTextColor = "";
    [global::UnityEngine.SerializeField]
    private string _tournamentBracketFilterColor = "";
    /// <summary>
    /// Tag 109, the highest in the contract. It is a different member from rewardsOwnedBackground
    /// and rewardsNotOwnedBackground, and setting one does not affect the others.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _rewardsBackgroundColor = "";

    /// <summary>
    /// Needed by both serializers: protobuf-net and Unity create instances through a parameterless
    /// constructor before filling in members, so every field initializer has set "" by the time
    /// data is applied.
    /// </summary>
    public InGameEventLayoutConfiguration() {}

    /// <summary>
    /// Lets an instance be tested directly in a condition, as in if (config). A null reference
    /// gives false and any instance gives true, even one where every member is still "", so this
    /// checks only that the object exists, not whether it holds any settings.
    /// </summary>
    public static implicit operator bool(InGameEventLayoutConfiguration exists) {
      // With no == or != overloaded on this class, this is a plain reference comparison with null,
      // so it does not call the bool conversion again.
      return exists != null;
    }

    /// <summary>
    /// Every property repeats this attribute set: DefaultValue("") tells protobuf-net that "" is
    /// the default, so a member holding "" is left out when writing. IsRequired = false means a
    /// missing tag on read is not an error, and the field keeps its "" initializer.
    /// DataFormat.Default writes strings as length-delimited UTF-8. The Name string only appears in
    /// schema text; the binary format carries just the number.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventLayoutConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventLayoutConfigID
    {
      // Getters and setters across the class are direct pass-throughs to the SerializeField
      // backing fields, which is why Unity-edited values and protobuf-deserialized values end up
      // in the same place.
      get { return _eventLayoutConfigID; }
      // No check is made on the assigned value. Assigning null makes the getter return null, and
      // protobuf-net then writes nothing for the member, so after a round trip it reads back as ""
      // from the initializer.
      set { _eventLayoutConfigID = value; }
    }

    /// <summary>
    /// Changing a tag number here or anywhere below changes which serialized field this property
    /// maps to. Renaming the property alone does not affect the binary format, since only the
    /// number is written.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventCurrencyIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventCurrencyIcon
    {
      get { return _eventCurrencyIcon; }
      set { _eventCurrencyIcon = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eventReputationIconEmpty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventReputationIconEmpty
    {
      get { return _eventReputationIconEmpty; }
      set { _eventReputationIconEmpty = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"eventReputationIconInProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventReputationIconInProgress
    {
      get { return _eventReputationIconInProgress; }
      set { _eventReputationIconInProgress = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"eventReputationIconFull", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventReputationIconFull
    {
      get { return _eventReputationIconFull; }
      set { _eventReputationIconFull = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"eventTournamentLogo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventTournamentLogo
    {
      get { return _eventTournamentLogo; }
      set { _eventTournamentLogo = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"eventTournamentTrophy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventTournamentTrophy
    {
      get { return _eventTournamentTrophy; }
      set { _eventTournamentTrophy = value; }
    }

    /// <summary>
    /// Worked case for the default rule: with genericBackground left at "", serializing writes no
    /// tag 8. Reading that output back leaves it at "" through the field initializer. Setting it to
    /// any non-empty text makes protobuf-net write tag 8 with that text.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"genericBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string genericBackground
    {
      get { return _genericBackground; }
      set { _genericBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"horizontalLargeAsset1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string horizontalLargeAsset1
    {
      get { return _horizontalLargeAsset1; }
      set { _horizontalLargeAsset1 = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"horizontalSmallAsset1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string horizontalSmallAsset1
    {
      get { return _horizontalSmallAsset1; }
      set { _horizontalSmallAsset1 = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"horizontalSmallAsset2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string horizontalSmallAsset2
    {
      get { return _horizontalSmallAsset2; }
      set { _horizontalSmallAsset2 = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"horizontalMediumAsset1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string horizontalMediumAsset1
    {
      get { return _horizontalMediumAsset1; }
      set { _horizontalMediumAsset1 = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"horizontalMediumAsset2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string horizontalMediumAsset2
    {
      get { return _horizontalMediumAsset2; }
      set { _horizontalMediumAsset2 = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"horizontalLargeAsset2Top", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string horizontalLargeAsset2Top
    {
      get { return _horizontalLargeAsset2Top; }
      set { _horizontalLargeAsset2Top = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"horizontalLargeAsset1Bot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string horizontalLargeAsset1Bot
    {
      get { return _horizontalLargeAsset1Bot; }
      set { _horizontalLargeAsset1Bot = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"miscAsset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string miscAsset
    {
      get { return _miscAsset; }
      set { _miscAsset = value; }
    }

    /// <summary>
    /// The protobuf Name matches the property's capitalized spelling. Code that looks members up by
    /// their schema name has to use this exact case.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"FXParticule", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FXParticule
    {
      get { return _FXParticule; }
      set { _FXParticule = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"specialTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string specialTextColor
    {
      get { return _specialTextColor; }
      set { _specialTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"specialTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string specialTextOutlineColor
    {
      get { return _specialTextOutlineColor; }
      set { _specialTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"gameLoadingIllustration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingIllustration
    {
      get { return _gameLoadingIllustration; }
      set { _gameLoadingIllustration = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"gameLoadingGameLogo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingGameLogo
    {
      get { return _gameLoadingGameLogo; }
      set { _gameLoadingGameLogo = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"gameLoadingParticuleStatic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingParticuleStatic
    {
      get { return _gameLoadingParticuleStatic; }
      set { _gameLoadingParticuleStatic = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"gameLoadingQuoteBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingQuoteBox
    {
      get { return _gameLoadingQuoteBox; }
      set { _gameLoadingQuoteBox = value; }
    }

    /// <summary>
    /// Tag 25. Data written with tag 24 goes to gameLoadingLoadingBarBackgroundColor below, not to
    /// this property, even though this one is declared first.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"gameLoadingQuoteAsset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingQuoteAsset
    {
      get { return _gameLoadingQuoteAsset; }
      set { _gameLoadingQuoteAsset = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"gameLoadingQuoteTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingQuoteTextColor
    {
      get { return _gameLoadingQuoteTextColor; }
      set { _gameLoadingQuoteTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"gameLoadingQuoteNameColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingQuoteNameColor
    {
      get { return _gameLoadingQuoteNameColor; }
      set { _gameLoadingQuoteNameColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"gameLoadingLoadingTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingLoadingTextColor
    {
      get { return _gameLoadingLoadingTextColor; }
      set { _gameLoadingLoadingTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"gameLoadingLoadingTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingLoadingTextOutlineColor
    {
      get { return _gameLoadingLoadingTextOutlineColor; }
      set { _gameLoadingLoadingTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"gameLoadingLoadingBarColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingLoadingBarColor
    {
      get { return _gameLoadingLoadingBarColor; }
      set { _gameLoadingLoadingBarColor = value; }
    }

    /// <summary>
    /// Tag 24 sits out of sequence between 30 and 31 in the declaration order. Moving it to match
    /// declaration order would make existing serialized data fill the wrong member.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"gameLoadingLoadingBarBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameLoadingLoadingBarBackgroundColor
    {
      get { return _gameLoadingLoadingBarBackgroundColor; }
      set { _gameLoadingLoadingBarBackgroundColor = value; }
    }

    /// <summary>
    /// Numbering returns to declaration order at tag 31 and stays in order through the last
    /// property.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"worldMapButtonVisualBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string worldMapButtonVisualBackground
    {
      get { return _worldMapButtonVisualBackground; }
      set { _worldMapButtonVisualBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"worldMapButtonVisual", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string worldMapButtonVisual
    {
      get { return _worldMapButtonVisual; }
      set { _worldMapButtonVisual = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"worldMapAssetTop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string worldMapAssetTop
    {
      get { return _worldMapAssetTop; }
      set { _worldMapAssetTop = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"mainHeaderBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mainHeaderBackground
    {
      get { return _mainHeaderBackground; }
      set { _mainHeaderBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"mainHeaderTextColor1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mainHeaderTextColor1
    {
      get { return _mainHeaderTextColor1; }
      set { _mainHeaderTextColor1 = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"mainHeaderTextColorOutline1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mainHeaderTextColorOutline1
    {
      get { return _mainHeaderTextColorOutline1; }
      set { _mainHeaderTextColorOutline1 = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"mainHeaderTextColor2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mainHeaderTextColor2
    {
      get { return _mainHeaderTextColor2; }
      set { _mainHeaderTextColor2 = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"mainHeaderTextColorOutline2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mainHeaderTextColorOutline2
    {
      get { return _mainHeaderTextColorOutline2; }
      set { _mainHeaderTextColorOutline2 = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"subHeaderBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string subHeaderBackground
    {
      get { return _subHeaderBackground; }
      set { _subHeaderBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"subHeaderTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string subHeaderTextColor
    {
      get { return _subHeaderTextColor; }
      set { _subHeaderTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"remainingTimeFrameBarBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string remainingTimeFrameBarBackgroundColor
    {
      get { return _remainingTimeFrameBarBackgroundColor; }
      set { _remainingTimeFrameBarBackgroundColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"remainingTimeFrameBarBarColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string remainingTimeFrameBarBarColor
    {
      get { return _remainingTimeFrameBarBarColor; }
      set { _remainingTimeFrameBarBarColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"remainingTimeFrameBarBarTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string remainingTimeFrameBarBarTextColor
    {
      get { return _remainingTimeFrameBarBarTextColor; }
      set { _remainingTimeFrameBarBarTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"remainingTimeFrameBarBarTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string remainingTimeFrameBarBarTextOutlineColor
    {
      get { return _remainingTimeFrameBarBarTextOutlineColor; }
      set { _remainingTimeFrameBarBarTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"descriptionBlockBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string descriptionBlockBackground
    {
      get { return _descriptionBlockBackground; }
      set { _descriptionBlockBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"descriptionBlockTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string descriptionBlockTextColor
    {
      get { return _descriptionBlockTextColor; }
      set { _descriptionBlockTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"descriptionBlockSignatureColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string descriptionBlockSignatureColor
    {
      get { return _descriptionBlockSignatureColor; }
      set { _descriptionBlockSignatureColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"rewardsTitleBlock1Background", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsTitleBlock1Background
    {
      get { return _rewardsTitleBlock1Background; }
      set { _rewardsTitleBlock1Background = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"rewardsTitleBlock2Background", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsTitleBlock2Background
    {
      get { return _rewardsTitleBlock2Background; }
      set { _rewardsTitleBlock2Background = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"rewardsTitleTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsTitleTextColor
    {
      get { return _rewardsTitleTextColor; }
      set { _rewardsTitleTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"rewardNbItemsBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardNbItemsBackgroundColor
    {
      get { return _rewardNbItemsBackgroundColor; }
      set { _rewardNbItemsBackgroundColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"rewardNbItemsTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardNbItemsTextColor
    {
      get { return _rewardNbItemsTextColor; }
      set { _rewardNbItemsTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"rewardNbItemsTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardNbItemsTextOutlineColor
    {
      get { return _rewardNbItemsTextOutlineColor; }
      set { _rewardNbItemsTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"rewardLockedBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardLockedBackground
    {
      get { return _rewardLockedBackground; }
      set { _rewardLockedBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"rewardLockedTopTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardLockedTopTextColor
    {
      get { return _rewardLockedTopTextColor; }
      set { _rewardLockedTopTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"rewardLockedTopTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardLockedTopTextOutlineColor
    {
      get { return _rewardLockedTopTextOutlineColor; }
      set { _rewardLockedTopTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"rewardsNotOwnedBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsNotOwnedBackground
    {
      get { return _rewardsNotOwnedBackground; }
      set { _rewardsNotOwnedBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"rewardsNotOwnedTopTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsNotOwnedTopTextColor
    {
      get { return _rewardsNotOwnedTopTextColor; }
      set { _rewardsNotOwnedTopTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"rewardsNotOwnedTopTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsNotOwnedTopTextOutlineColor
    {
      get { return _rewardsNotOwnedTopTextOutlineColor; }
      set { _rewardsNotOwnedTopTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"rewardsNotOwnedBottomTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsNotOwnedBottomTextColor
    {
      get { return _rewardsNotOwnedBottomTextColor; }
      set { _rewardsNotOwnedBottomTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"rewardsNotOwnedBottomTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsNotOwnedBottomTextOutlineColor
    {
      get { return _rewardsNotOwnedBottomTextOutlineColor; }
      set { _rewardsNotOwnedBottomTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"rewardsOwnedBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsOwnedBackground
    {
      get { return _rewardsOwnedBackground; }
      set { _rewardsOwnedBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"rewardsOwnedTopTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsOwnedTopTextColor
    {
      get { return _rewardsOwnedTopTextColor; }
      set { _rewardsOwnedTopTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"rewardsOwnedTopTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsOwnedTopTextOutlineColor
    {
      get { return _rewardsOwnedTopTextOutlineColor; }
      set { _rewardsOwnedTopTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"rewardsOwnedCheckColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsOwnedCheckColor
    {
      get { return _rewardsOwnedCheckColor; }
      set { _rewardsOwnedCheckColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"rewardsOwnedBottomTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsOwnedBottomTextColor
    {
      get { return _rewardsOwnedBottomTextColor; }
      set { _rewardsOwnedBottomTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"rewardsOwnedBottomTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsOwnedBottomTextOutlineColor
    {
      get { return _rewardsOwnedBottomTextOutlineColor; }
      set { _rewardsOwnedBottomTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"statsTitleBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string statsTitleBackground
    {
      get { return _statsTitleBackground; }
      set { _statsTitleBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"statsTitleTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string statsTitleTextColor
    {
      get { return _statsTitleTextColor; }
      set { _statsTitleTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"statsTitleTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string statsTitleTextOutlineColor
    {
      get { return _statsTitleTextOutlineColor; }
      set { _statsTitleTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"startTournamentTitleBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string startTournamentTitleBackground
    {
      get { return _startTournamentTitleBackground; }
      set { _startTournamentTitleBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"startTournamentYouHaveTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string startTournamentYouHaveTextColor
    {
      get { return _startTournamentYouHaveTextColor; }
      set { _startTournamentYouHaveTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"playMatchNbItemsTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playMatchNbItemsTextColor
    {
      get { return _playMatchNbItemsTextColor; }
      set { _playMatchNbItemsTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"nextMatchTitleBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nextMatchTitleBackground
    {
      get { return _nextMatchTitleBackground; }
      set { _nextMatchTitleBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"nextMatchTitleTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nextMatchTitleTextColor
    {
      get { return _nextMatchTitleTextColor; }
      set { _nextMatchTitleTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"ratingTitleBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ratingTitleBackground
    {
      get { return _ratingTitleBackground; }
      set { _ratingTitleBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"ratingTitleTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ratingTitleTextColor
    {
      get { return _ratingTitleTextColor; }
      set { _ratingTitleTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"tournamentBracketHeaderAsset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tournamentBracketHeaderAsset
    {
      get { return _tournamentBracketHeaderAsset; }
      set { _tournamentBracketHeaderAsset = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"preMatchFX", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string preMatchFX
    {
      get { return _preMatchFX; }
      set { _preMatchFX = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"matchSpeedTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string matchSpeedTextColor
    {
      get { return _matchSpeedTextColor; }
      set { _matchSpeedTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"matchTennisCourt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string matchTennisCourt
    {
      get { return _matchTennisCourt; }
      set { _matchTennisCourt = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"postMatchAssetAbovePlayerVictory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string postMatchAssetAbovePlayerVictory
    {
      get { return _postMatchAssetAbovePlayerVictory; }
      set { _postMatchAssetAbovePlayerVictory = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"postMatchAssetAbovePlayerDefeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string postMatchAssetAbovePlayerDefeat
    {
      get { return _postMatchAssetAbovePlayerDefeat; }
      set { _postMatchAssetAbovePlayerDefeat = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"eOTTapToOpenTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eOTTapToOpenTextColor
    {
      get { return _eOTTapToOpenTextColor; }
      set { _eOTTapToOpenTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"eOTTapToOpenTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eOTTapToOpenTextOutlineColor
    {
      get { return _eOTTapToOpenTextOutlineColor; }
      set { _eOTTapToOpenTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"eOTYouGotTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eOTYouGotTextColor
    {
      get { return _eOTYouGotTextColor; }
      set { _eOTYouGotTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"eOTYouGotBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eOTYouGotBackgroundColor
    {
      get { return _eOTYouGotBackgroundColor; }
      set { _eOTYouGotBackgroundColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"eOTAboutTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eOTAboutTextColor
    {
      get { return _eOTAboutTextColor; }
      set { _eOTAboutTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"eOTResultBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eOTResultBackground
    {
      get { return _eOTResultBackground; }
      set { _eOTResultBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"eOTResultSubPart1Background", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eOTResultSubPart1Background
    {
      get { return _eOTResultSubPart1Background; }
      set { _eOTResultSubPart1Background = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"eOTResultSubPart1TextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eOTResultSubPart1TextColor
    {
      get { return _eOTResultSubPart1TextColor; }
      set { _eOTResultSubPart1TextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"eOTResultSubPart2Background", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eOTResultSubPart2Background
    {
      get { return _eOTResultSubPart2Background; }
      set { _eOTResultSubPart2Background = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"eOTResultSubPart2TextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eOTResultSubPart2TextColor
    {
      get { return _eOTResultSubPart2TextColor; }
      set { _eOTResultSubPart2TextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"newItemOwnedBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string newItemOwnedBackground
    {
      get { return _newItemOwnedBackground; }
      set { _newItemOwnedBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"chestOpeningBackground", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string chestOpeningBackground
    {
      get { return _chestOpeningBackground; }
      set { _chestOpeningBackground = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"statsTitleTextColorValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string statsTitleTextColorValue
    {
      get { return _statsTitleTextColorValue; }
      set { _statsTitleTextColorValue = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"statsTitleTextOutlineColorValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string statsTitleTextOutlineColorValue
    {
      get { return _statsTitleTextOutlineColorValue; }
      set { _statsTitleTextOutlineColorValue = value; }
    }

    /// <summary>
    /// Tag 98, paired by name with ratingTitleTextColor at tag 77. The two are stored and
    /// serialized separately, and either can be empty while the other is set.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"ratingTitleTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ratingTitleTextOutlineColor
    {
      get { return _ratingTitleTextOutlineColor; }
      set { _ratingTitleTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"nextMatchCountryNamesColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nextMatchCountryNamesColor
    {
      get { return _nextMatchCountryNamesColor; }
      set { _nextMatchCountryNamesColor = value; }
    }

    /// <summary>
    /// Tag 100. Together with tag 99 above and tag 107 below, these are the next-match colors that
    /// sit outside the 74 to 75 block.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"nextMatchPlayersNamesColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nextMatchPlayersNamesColor
    {
      get { return _nextMatchPlayersNamesColor; }
      set { _nextMatchPlayersNamesColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"rewardLockedBottomTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardLockedBottomTextColor
    {
      get { return _rewardLockedBottomTextColor; }
      set { _rewardLockedBottomTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"rewardLockedBottomTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardLockedBottomTextOutlineColor
    {
      get { return _rewardLockedBottomTextOutlineColor; }
      set { _rewardLockedBottomTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"mainHeaderEditionTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mainHeaderEditionTextColor
    {
      get { return _mainHeaderEditionTextColor; }
      set { _mainHeaderEditionTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"mainHeaderEditionOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mainHeaderEditionOutlineColor
    {
      get { return _mainHeaderEditionOutlineColor; }
      set { _mainHeaderEditionOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"rewardLockedAboveBottomTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardLockedAboveBottomTextColor
    {
      get { return _rewardLockedAboveBottomTextColor; }
      set { _rewardLockedAboveBottomTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"rewardLockedAboveBottomTextOutlineColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardLockedAboveBottomTextOutlineColor
    {
      get { return _rewardLockedAboveBottomTextOutlineColor; }
      set { _rewardLockedAboveBottomTextOutlineColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"nextMatchRoundTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nextMatchRoundTextColor
    {
      get { return _nextMatchRoundTextColor; }
      set { _nextMatchRoundTextColor = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"tournamentBracketFilterColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tournamentBracketFilterColor
    {
      get { return _tournamentBracketFilterColor; }
      set { _tournamentBracketFilterColor = value; }
    }

    /// <summary>
    /// The last member, tag 109. A reader that finds higher tags has no property for them, and
    /// protobuf-net keeps them in extensionObject instead.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"rewardsBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardsBackgroundColor
    {
      get { return _rewardsBackgroundColor; }
      set { _rewardsBackgroundColor = value; }
    }
    /// <summary>
    /// Explicitly implemented, so it is reachable only through an IExtensible reference, which
    /// protobuf-net uses. The library helper returns the stored extension. When createIfMissing is
    /// true and the field is still null, it first creates a new extension and saves it back into
    /// extensionObject through the ref argument, so later calls share that one instance. With false
    /// and no stored extension, it returns null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
