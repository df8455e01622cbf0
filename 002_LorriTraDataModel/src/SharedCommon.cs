/*
 * Defines protobuf-net message contracts that also serialize through Unity: reputation score
 * lists, event chests and their weighted loot entries, event UI text, notification zone settings,
 * and a player's starting parameters with nested skill and tactic entries. Every class stores its
 * data in private fields marked for Unity serialization and exposes them through plain properties
 * tagged for protobuf-net, so both serializers read and write the same backing fields. Each class
 * keeps an extension object for protobuf fields it does not declare, and converts implicitly to
 * bool as a null check. Only InitialPlayerParameters has logic beyond storage: a private parser
 * that appends skill values from delimited text.
 */
namespace LorriTra.DataModel {
  /// <summary>
  /// Reputation settings for an event: an identifier plus two integer lists. The Name in
  /// ProtoContract feeds schema generation; the binary payload carries tag numbers only, so
  /// renaming the C# class does not change the bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameEventReputationConfiguration")]
  public class InGameEventReputationConfiguration : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields read from the wire whose tag numbers this class does not declare, so they are
    /// kept and written back when the object is reserialized. It stays null until protobuf-net asks
    /// for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// protobuf-net and Unity both create the object through this parameterless constructor and
    /// then fill the fields, so the field initializers below supply the value of anything the input
    /// leaves out.
    /// </summary>
    public InGameEventReputationConfiguration() {}
    
    /// <summary>
    /// Lets callers write if (config) instead of a null comparison; it checks only for null, so an
    /// instance whose fields are all empty still converts to true.
    /// </summary>
    public static implicit operator bool(InGameEventReputationConfiguration exists)
    {
        return exists != null;
    }
    
    [global::UnityEngine.SerializeField]
    private string _eventReputationConfigID = "";
    /// <summary>
    /// Tag 1 identifies this field on the wire. With IsRequired false and an empty-string default,
    /// an empty ID is not written; a null ID is not written either, so both read back as the empty
    /// string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventReputationConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string eventReputationConfigID
    {
      get { return _eventReputationConfigID; }
      set { _eventReputationConfigID = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _scoreValues = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// protobuf-net fills a getter-only list by adding to the instance it already holds, so
    /// deserializing into an object that already has entries appends to them. No IsPacked is set,
    /// so each element is written with its own tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"scoreValues", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> scoreValues
    {
      get { return _scoreValues; }
    }
    
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _scoreThresholds = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Nothing in this class ties the length or order of scoreThresholds to scoreValues; any
    /// pairing between them is left to the code that reads them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"scoreThresholds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> scoreThresholds
    {
      get { return _scoreThresholds; }
    }
    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls when it meets an undeclared
    /// field; the ref lets the library store a newly created extension into extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// A chest definition for an in-game event: identifiers, a looted-item count range, and a list of
  /// loot entries. It follows the same storage pattern as the class above.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameEventsChests")]
  public class InGameEventsChests : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same role as in every class here: keeps undeclared protobuf fields for round-tripping.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    public InGameEventsChests() {}
    
    /// <summary>
    /// Null check only, as in the other contracts.
    /// </summary>
    public static implicit operator bool(InGameEventsChests exists)
    {
        return exists != null;
    }
    
    [global::UnityEngine.SerializeField]
    private string _eventChestId = "";
    /// <summary>
    /// Tags 1 to 3 are strings with empty defaults, so empty values cost no bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventChestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string eventChestId
    {
      get { return _eventChestId; }
      set { _eventChestId = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _spriteIconId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spriteIconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string spriteIconId
    {
      get { return _spriteIconId; }
      set { _spriteIconId = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _embeddedChestId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"embeddedChestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string embeddedChestId
    {
      get { return _embeddedChestId; }
      set { _embeddedChestId = value; }
    }
    
    /// <summary>
    /// Minimum and maximum of the looted-item count are stored independently; nothing here checks
    /// that the minimum does not exceed the maximum.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private int _numberOfItemLootedMin = default(int);
    /// <summary>
    /// Zero equals the DefaultValue, so a zero minimum is not written and reads back as zero from
    /// the initializer. TwosComplement encodes the int as a plain varint, where a negative value
    /// takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"numberOfItemLootedMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numberOfItemLootedMin
    {
      get { return _numberOfItemLootedMin; }
      set { _numberOfItemLootedMin = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _numberOfItemLootedMax = default(int);
    /// <summary>
    /// Same rules as the minimum: tag 5, omitted when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"numberOfItemLootedMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numberOfItemLootedMax
    {
      get { return _numberOfItemLootedMax; }
      set { _numberOfItemLootedMax = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<IngameEventsChestsLoot> _ingameEventsChestsLoot = new global::System.Collections.Generic.List<IngameEventsChestsLoot>();
    /// <summary>
    /// Getter-only like the other lists, so deserialization appends to whatever entries the list
    /// already holds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"ingameEventsChestsLoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IngameEventsChestsLoot> ingameEventsChestsLoot
    {
      get { return _ingameEventsChestsLoot; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// One possible loot entry of a chest: an item identifier, a weight, and an amount range. The
  /// class name's casing differs from InGameEventsChests and is used as it stands here and in the
  /// ProtoContract Name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IngameEventsChestsLoot")]
  public class IngameEventsChestsLoot : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Keeps undeclared fields of this nested message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    public IngameEventsChestsLoot() {}
    
    public static implicit operator bool(IngameEventsChestsLoot exists)
    {
        return exists != null;
    }
    
    [global::UnityEngine.SerializeField]
    private string _itemId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _weight = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int weight
    {
      get { return _weight; }
      set { _weight = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _amountMin = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"amountMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int amountMin
    {
      get { return _amountMin; }
      set { _amountMin = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _amountMax = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"amountMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int amountMax
    {
      get { return _amountMax; }
      set { _amountMax = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Display strings for an event's screens, one string property per text slot, all with empty
  /// defaults so unset slots add nothing to the payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameEventTextConfiguration")]
  public class InGameEventTextConfiguration : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Keeps undeclared fields, including any tag numbers absent from the list below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    public InGameEventTextConfiguration() {}
    
    public static implicit operator bool(InGameEventTextConfiguration exists)
    {
        return exists != null;
    }
    
    [global::UnityEngine.SerializeField]
    private string _eventTextConfigID = "";
    /// <summary>
    /// Tags run 1 to 23 and then continue at 27. The numbers, not declaration order, identify each
    /// field, so changing a number stops older data from landing in that property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventTextConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string eventTextConfigID
    {
      get { return _eventTextConfigID; }
      set { _eventTextConfigID = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _worldMapEventButtonText = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"worldMapEventButtonText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string worldMapEventButtonText
    {
      get { return _worldMapEventButtonText; }
      set { _worldMapEventButtonText = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _matchRewardText = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"matchRewardText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string matchRewardText
    {
      get { return _matchRewardText; }
      set { _matchRewardText = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _nextMatchTitle = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nextMatchTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nextMatchTitle
    {
      get { return _nextMatchTitle; }
      set { _nextMatchTitle = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _mainHeaderText1 = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mainHeaderText1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mainHeaderText1
    {
      get { return _mainHeaderText1; }
      set { _mainHeaderText1 = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _mainHeadertext2 = "";
    /// <summary>
    /// Name strings are copied from the property names exactly, including this one's casing, and
    /// feed schema generation only.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mainHeadertext2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mainHeadertext2
    {
      get { return _mainHeadertext2; }
      set { _mainHeadertext2 = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _mainHeaderTextDuration = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mainHeaderTextDuration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mainHeaderTextDuration
    {
      get { return _mainHeaderTextDuration; }
      set { _mainHeaderTextDuration = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _tournamentDescriptionText = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tournamentDescriptionText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tournamentDescriptionText
    {
      get { return _tournamentDescriptionText; }
      set { _tournamentDescriptionText = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _statsChallengesText = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"statsChallengesText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string statsChallengesText
    {
      get { return _statsChallengesText; }
      set { _statsChallengesText = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _statsReputationText = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"statsReputationText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string statsReputationText
    {
      get { return _statsReputationText; }
      set { _statsReputationText = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _tacticsFreezeName = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"tacticsFreezeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tacticsFreezeName
    {
      get { return _tacticsFreezeName; }
      set { _tacticsFreezeName = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _tacticsFreezeDescription = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"tacticsFreezeDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tacticsFreezeDescription
    {
      get { return _tacticsFreezeDescription; }
      set { _tacticsFreezeDescription = value; }
    }
    
    /// <summary>
    /// The three achievement name and description pairs are fixed slots, tags 13 to 18; adding a
    /// fourth means adding new properties with new tags.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _achievement001Name = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"achievement001Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string achievement001Name
    {
      get { return _achievement001Name; }
      set { _achievement001Name = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _achievement001Description = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"achievement001Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string achievement001Description
    {
      get { return _achievement001Description; }
      set { _achievement001Description = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _achievement002Name = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"achievement002Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string achievement002Name
    {
      get { return _achievement002Name; }
      set { _achievement002Name = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _achievement002Description = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"achievement002Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string achievement002Description
    {
      get { return _achievement002Description; }
      set { _achievement002Description = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _achievement003Name = "";
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"achievement003Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string achievement003Name
    {
      get { return _achievement003Name; }
      set { _achievement003Name = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _achievement003Description = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"achievement003Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string achievement003Description
    {
      get { return _achievement003Description; }
      set { _achievement003Description = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _nextWeekTitle = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"nextWeekTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nextWeekTitle
    {
      get { return _nextWeekTitle; }
      set { _nextWeekTitle = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _nextMatchButton = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"nextMatchButton", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nextMatchButton
    {
      get { return _nextMatchButton; }
      set { _nextMatchButton = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _mainHeaderEventFinished = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"mainHeaderEventFinished", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mainHeaderEventFinished
    {
      get { return _mainHeaderEventFinished; }
      set { _mainHeaderEventFinished = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _tooltipNotEnoughECMainPopup = "";
    /// <summary>
    /// Tag 22 is the last of the first contiguous run; the next declared tag is 27.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"tooltipNotEnoughECMainPopup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tooltipNotEnoughECMainPopup
    {
      get { return _tooltipNotEnoughECMainPopup; }
      set { _tooltipNotEnoughECMainPopup = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _noAchievementStringResults = "";
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"noAchievementStringResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string noAchievementStringResults
    {
      get { return _noAchievementStringResults; }
      set { _noAchievementStringResults = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _startTournamentButtonText = "";
    /// <summary>
    /// Tag 27 follows 23 with no declaration for 24 to 26; if input carries those tags, their
    /// values are kept in the extension object rather than dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"startTournamentButtonText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string startTournamentButtonText
    {
      get { return _startTournamentButtonText; }
      set { _startTournamentButtonText = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _endOfWeekDescription = "";
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"endOfWeekDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string endOfWeekDescription
    {
      get { return _endOfWeekDescription; }
      set { _endOfWeekDescription = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _rewardBlockTitle = "";
    /// <summary>
    /// Tag 29 is the highest in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"rewardBlockTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rewardBlockTitle
    {
      get { return _rewardBlockTitle; }
      set { _rewardBlockTitle = value; }
    }
    /// <summary>
    /// Same extension hook as the other contracts.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Settings for one notification: its zone type, an event name, the zones it is linked to, and a
  /// count limit.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameNotificationConfiguration")]
  public class InGameNotificationConfiguration : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    public InGameNotificationConfiguration() {}
    
    public static implicit operator bool(InGameNotificationConfiguration exists)
    {
        return exists != null;
    }
    
    [global::UnityEngine.SerializeField]
    private InGameNotificationZoneType _notificationType = InGameNotificationZoneType.Invalid;
    /// <summary>
    /// Enums are written with TwosComplement as the varint of their underlying integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notificationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(InGameNotificationZoneType.Invalid)]
    public InGameNotificationZoneType notificationType
    {
      get { return _notificationType; }
      set { _notificationType = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _onUpdateEventName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"onUpdateEventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string onUpdateEventName
    {
      get { return _onUpdateEventName; }
      set { _onUpdateEventName = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<InGameNotificationZoneType> _affiliatedZones = new global::System.Collections.Generic.List<InGameNotificationZoneType>();
    [global::ProtoBuf.ProtoMember(3, Name=@"affiliatedZones", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<InGameNotificationZoneType> affiliatedZones
    {
      get { return _affiliatedZones; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _notificationCountLimit = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"notificationCountLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int notificationCountLimit
    {
      get { return _notificationCountLimit; }
      set { _notificationCountLimit = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Starting values for a new player: currency amounts, level, experience, ranking points, hand
  /// size and age, plus lists of owned tactics, equipped tactic identifiers and skill values, with
  /// nested message types for the tactic and skill entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitialPlayerParameters")]
  public class InitialPlayerParameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Keeps undeclared protobuf fields of the outer message; each nested class keeps its own.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    public InitialPlayerParameters() {}
    
    public static implicit operator bool(InitialPlayerParameters exists)
    {
        return exists != null;
    }
    
    [global::UnityEngine.SerializeField]
    private int _playerSC = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerSC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playerSC
    {
      get { return _playerSC; }
      set { _playerSC = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _playerHC = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerHC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playerHC
    {
      get { return _playerHC; }
      set { _playerHC = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _xpLevel = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"xpLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int xpLevel
    {
      get { return _xpLevel; }
      set { _xpLevel = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _xp = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int xp
    {
      get { return _xp; }
      set { _xp = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _rankingPoints = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rankingPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankingPoints
    {
      get { return _rankingPoints; }
      set { _rankingPoints = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _tacticHandSize = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tacticHandSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tacticHandSize
    {
      get { return _tacticHandSize; }
      set { _tacticHandSize = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private int _startAge = default(int);
    /// <summary>
    /// startAge carries tag 10 though it is declared before tags 7 to 9; protobuf-net orders fields
    /// by tag on write, so source order has no effect on the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"startAge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int startAge
    {
      get { return _startAge; }
      set { _startAge = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<InitialPlayerParameters.TacticInstance> _inventoryTactics = new global::System.Collections.Generic.List<InitialPlayerParameters.TacticInstance>();
    [global::ProtoBuf.ProtoMember(7, Name=@"inventoryTactics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InitialPlayerParameters.TacticInstance> inventoryTactics
    {
      get { return _inventoryTactics; }
    }
    
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<string> _equippedTactic = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(8, Name=@"equippedTactic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> equippedTactic
    {
      get { return _equippedTactic; }
    }
    
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<InitialPlayerParameters.SkillValue> _skillValues = new global::System.Collections.Generic.List<InitialPlayerParameters.SkillValue>();
    [global::ProtoBuf.ProtoMember(9, Name=@"skillValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InitialPlayerParameters.SkillValue> skillValues
    {
      get { return _skillValues; }
    }
  
    [global::UnityEngine.SerializeField]
    private int _playerECAmount = default(int);
    /// <summary>
    /// Tags 11 and 12 come after the nested lists in source but stand on their own; their order in
    /// code is irrelevant to the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"playerECAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playerECAmount
    {
      get { return _playerECAmount; }
      set { _playerECAmount = value; }
    }
    
    [global::UnityEngine.SerializeField]
    private string _playerECId = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"playerECId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerECId
    {
      get { return _playerECId; }
      set { _playerECId = value; }
    }
    /// <summary>
    /// Extension hook for the outer message, same as the other contracts.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Parses delimited text into skill entries and appends them to skillValues. It does not clear
    /// the list first, so calling it twice, or after deserialization, leaves earlier entries in
    /// place and can produce duplicate skill types.
    /// </summary>
    private void SkillCSVDeserialize(string value)
    {
      // Helpers.ParseJoinHeader receives the text, a callback and the two separator characters '|'
      // and ','; the type arguments tell it to produce a SkillType and an int for each pair it
      // reports, and how it splits and converts the text is decided there.
      Helpers.ParseJoinHeader<SkillType, int>(value, 
      (enumValue, intValue) => 
      { 
        // For each reported pair a new SkillValue is built with the enum as skillType and the
        // integer as value, then added to the end of the list, so entries keep the order in which
        // the helper reports them.
        skillValues.Add(new InitialPlayerParameters.SkillValue() 
        { 
          value = intValue,
          skillType = enumValue,
        }); 
      }, '|', ',');
    }

  
    /// <summary>
    /// A single skill and its integer value, nested in InitialPlayerParameters and written as a
    /// length-delimited message inside the skillValues list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillValue")]
    public class SkillValue : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
    
      public SkillValue() {}
    
      public static implicit operator bool(InitialPlayerParameters.SkillValue exists)
      {
          return exists != null;
      }
      
      [global::UnityEngine.SerializeField]
      private SkillType _skillType = SkillType.Serve;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(SkillType.Serve)]
      public SkillType skillType
      {
        get { return _skillType; }
        set { _skillType = value; }
      }
      
      [global::UnityEngine.SerializeField]
      private int _value = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int value
      {
        get { return _value; }
        set { _value = value; }
      }
      /// <summary>
      /// Extension hook for the nested skill message.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// One owned tactic: its class identifier and how many are held, nested in
    /// InitialPlayerParameters for the inventoryTactics list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TacticInstance")]
    public class TacticInstance : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;

      public TacticInstance() {}
    
      public static implicit operator bool(InitialPlayerParameters.TacticInstance exists)
      {
          return exists != null;
      }

      [global::UnityEngine.SerializeField]
      private string _tacticClassId = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tacticClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string tacticClassId
      {
        get { return _tacticClassId; }
        set { _tacticClassId = value; }
      }
      
      [global::UnityEngine.SerializeField]
      private int _count = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int count
      {
        get { return _count; }
        set { _count = value; }
      }
      /// <summary>
      /// Extension hook for the nested tactic message, keeping its own undeclared fields apart from
      /// the outer message's.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
