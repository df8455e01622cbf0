/*
 * Holds the settings of one chest campaign as a protobuf message that is also a Unity-serializable
 * object. Each value lives in a private [SerializeField] field that Unity stores, and a public
 * property over that field carries the ProtoMember tag that protobuf-net uses on the wire. Scalar
 * properties have both a getter and a setter. The four lists (chestIDs, chestConditionsWatched,
 * campaignConditionsWatched, pushNotificationID) expose only a getter over a list created with the
 * object, so callers and the deserializer add to them rather than replace them. Field numbers 1 to
 * 24 are each used once, and unknown numbers met while reading are kept in the extension object.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestInBankPremiumCampaign")]
  public class ChestInBankPremiumCampaign : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stores fields read from the wire whose numbers this class does not declare, so they are
    /// written back out on the next serialization instead of being dropped. It stays null until
    /// protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Lets a reference be tested directly, as in if (campaign). The test is true for any non-null
    /// instance, including one whose fields are all still at their defaults.
    /// </summary>
    public static implicit operator bool(ChestInBankPremiumCampaign exists) {
       return exists != null;
    }

    /// <summary>
    /// With IsRequired false, protobuf-net skips writing a value equal to the DefaultValue, here
    /// the empty string. On reading, a missing field leaves the initializer value, so the
    /// initializer and DefaultValue must stay equal or an unwritten value would not round-trip. A
    /// null assigned here is not written either, and reads back as the empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"campaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string campaignID
    {
      get { return _campaignID; }
      set { _campaignID = value; }
    }
    [SerializeField]
    private string _campaignID = "";

    /// <summary>
    /// TwosComplement writes the int as a plain varint: 0 equals the default and is omitted, small
    /// positives take one or two bytes, and any negative value such as -1 takes ten bytes.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"firstSeason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int firstSeason
    {
      get { return _firstSeason; }
      set { _firstSeason = value; }
    }
    [SerializeField]
    private int _firstSeason = default(int);

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"firstWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int firstWeek
    {
      get { return _firstWeek; }
      set { _firstWeek = value; }
    }
    [SerializeField]
    private int _firstWeek = default(int);

    /// <summary>
    /// No setter compares firstSeason with lastSeason, firstWeek with lastWeek, or firstRank with
    /// lastRank. Any ordering between these pairs is left to the code that fills and reads them.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastSeason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastSeason
    {
      get { return _lastSeason; }
      set { _lastSeason = value; }
    }
    [SerializeField]
    private int _lastSeason = default(int);

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lastWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastWeek
    {
      get { return _lastWeek; }
      set { _lastWeek = value; }
    }
    [SerializeField]
    private int _lastWeek = default(int);

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"firstRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int firstRank
    {
      get { return _firstRank; }
      set { _firstRank = value; }
    }
    [SerializeField]
    private int _firstRank = default(int);

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lastRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastRank
    {
      get { return _lastRank; }
      set { _lastRank = value; }
    }
    [SerializeField]
    private int _lastRank = default(int);

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"timeReference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeReference
    {
      get { return _timeReference; }
      set { _timeReference = value; }
    }
    [SerializeField]
    private int _timeReference = default(int);

    /// <summary>
    /// As with the int fields, 0 equals the DefaultValue and is not written, so an unset startDate
    /// and one set to 0 read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double startDate
    {
      get { return _startDate; }
      set { _startDate = value; }
    }
    [SerializeField]
    private double _startDate = default(double);

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"timeDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timeDuration
    {
      get { return _timeDuration; }
      set { _timeDuration = value; }
    }
    [SerializeField]
    private int _timeDuration = default(int);

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"timeRecurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeRecurrency
    {
      get { return _timeRecurrency; }
      set { _timeRecurrency = value; }
    }
    [SerializeField]
    private int _timeRecurrency = default(int);

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"remainingScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int remainingScore
    {
      get { return _remainingScore; }
      set { _remainingScore = value; }
    }
    [SerializeField]
    private int _remainingScore = default(int);

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"maxCumulativeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxCumulativeScore
    {
      get { return _maxCumulativeScore; }
      set { _maxCumulativeScore = value; }
    }
    [SerializeField]
    private int _maxCumulativeScore = default(int);

    /// <summary>
    /// Created with the object and never replaced, since the property has no setter. protobuf-net
    /// adds each element read for field 14 to this list, so deserializing into an instance that
    /// already holds items appends to them rather than overwriting them. An empty list writes
    /// nothing.
    /// </summary>
    [SerializeField]
    private List<string> _chestIDs = new List<string>();
    [global::ProtoBuf.ProtoMember(14, Name=@"chestIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> chestIDs
    {
      get { return _chestIDs; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"chestNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chestNumber
    {
      get { return _chestNumber; }
      set { _chestNumber = value; }
    }
    [SerializeField]
    private int _chestNumber = default(int);

    /// <summary>
    /// The DataFormat applies to each element. Without IsPacked, the elements are written one by
    /// one, each under its own tag 16.
    /// </summary>
    [SerializeField]
    private List<ChestCondition> _chestConditionsWatched = new List<ChestCondition>();
    [global::ProtoBuf.ProtoMember(16, Name=@"chestConditionsWatched", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<ChestCondition> chestConditionsWatched
    {
      get { return _chestConditionsWatched; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"worldMapBestDealText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string worldMapBestDealText
    {
      get { return _worldMapBestDealText; }
      set { _worldMapBestDealText = value; }
    }
    [SerializeField]
    private string _worldMapBestDealText = "";

    /// <summary>
    /// Uses the same element type and format as chestConditionsWatched but a separate tag, 18, so
    /// the two lists stay apart on the wire even when they hold the same values.
    /// </summary>
    [SerializeField]
    private List<ChestCondition> _campaignConditionsWatched = new List<ChestCondition>();
    [global::ProtoBuf.ProtoMember(18, Name=@"campaignConditionsWatched", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<ChestCondition> campaignConditionsWatched
    {
      get { return _campaignConditionsWatched; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int priority
    {
      get { return _priority; }
      set { _priority = value; }
    }
    [SerializeField]
    private int _priority = default(int);

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"cooldown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cooldown
    {
      get { return _cooldown; }
      set { _cooldown = value; }
    }
    [SerializeField]
    private int _cooldown = default(int);

    /// <summary>
    /// False is the default and is not written, so only true puts field 21 on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"isCooldownIgnored", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isCooldownIgnored
    {
      get { return _isCooldownIgnored; }
      set { _isCooldownIgnored = value; }
    }
    [SerializeField]
    private bool _isCooldownIgnored = default(bool);

    /// <summary>
    /// A list of ids kept apart from the single pushNotificationI18N string below. Nothing here
    /// ties their contents together or checks for duplicates.
    /// </summary>
    [SerializeField]
    private List<string> _pushNotificationID = new List<string>();
    [global::ProtoBuf.ProtoMember(22, Name=@"pushNotificationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> pushNotificationID
    {
      get { return _pushNotificationID; }
    }

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"pushNotificationI18N", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string pushNotificationI18N
    {
      get { return _pushNotificationI18N; }
      set { _pushNotificationI18N = value; }
    }
    [SerializeField]
    private string _pushNotificationI18N = "";

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"segment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string segment
    {
      get { return _segment; }
      set { _segment = value; }
    }
    [SerializeField]
    private string _segment = "";

    /// <summary>
    /// Called by protobuf-net rather than by game code. It returns extensionObject, creating it on
    /// first need when createIfMissing is true, so unknown fields have a place to be kept and
    /// replayed.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
