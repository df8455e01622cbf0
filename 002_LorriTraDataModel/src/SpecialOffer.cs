/*
 * Describes a special offer and its reward items as one protobuf-net message, while Unity's
 * serializer also stores the same data through the private fields marked SerializeField. Each
 * public property only reads or writes its own private field, so protobuf-net, which works through
 * the properties, and Unity, which works through the fields, always see the same values. Each
 * scalar member has a DefaultValue equal to its field initializer, which lets protobuf-net leave
 * default values out on write and still restore them on read. List members are get-only and
 * created up front, so they are never null and are filled in place. Tags the contract does not
 * declare are kept in an extension object so they survive a round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;


namespace LorriTra.DataModel
{

  /// <summary>
  /// System.Serializable makes the class eligible for Unity's and .NET's serializers. ProtoContract
  /// registers it with protobuf-net under the message name SpecialOffer, and only the members
  /// marked ProtoMember take part in that message.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"SpecialOffer")]
  public class SpecialOffer : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net and Unity create instances through this parameterless constructor before they
    /// fill the members, so a new object already holds every default: empty strings, zeros and
    /// empty lists.
    /// </summary>
    public SpecialOffer() {}

    /// <summary>
    /// Lets callers write if (offer) as a null test. It returns true for any non-null instance, so
    /// an offer whose fields are all empty or zero still counts as present.
    /// </summary>
    public static implicit operator bool(SpecialOffer exists)
    {
        return exists != null;
    }

    /// <summary>
    /// The wire format depends only on the tag numbers, not on field, property or Name strings, so
    /// renaming this field changes what Unity stores but not the protobuf data.
    /// </summary>
    [UnityEngine.SerializeField]
    private string _offerUniqueID = "";
    /// <summary>
    /// Tag 1. Tags identify members on the wire, so changing or reusing a number breaks reading of
    /// data written earlier. An empty id equals the DefaultValue and is not written, and a missing
    /// tag leaves the initializer's empty string, so empty and absent read back the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"offerUniqueID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string offerUniqueID
    {
      get { return _offerUniqueID; }
      // Stores any value as given, including null, without trimming or validation.
      set { _offerUniqueID = value; }
    }
    [UnityEngine.SerializeField]
    private int _isEnabled = default(int);
    /// <summary>
    /// Kept as an int rather than a bool and sent as a plain varint. Zero matches the default and
    /// is left out on write. Any nonzero value, for example 2, is written and read back unchanged,
    /// because no code here maps it to true or false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isEnabled", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int isEnabled
    {
      get { return _isEnabled; }
      set { _isEnabled = value; }
    }
    [UnityEngine.SerializeField]
    private string _offerCampaignId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"offerCampaignId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string offerCampaignId
    {
      get { return _offerCampaignId; }
      set { _offerCampaignId = value; }
    }
    [UnityEngine.SerializeField]
    private int _maxAmount = default(int);
    /// <summary>
    /// No bound is enforced. With TwosComplement, a negative value such as -1 is written as a
    /// ten-byte varint, while small positive values take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int maxAmount
    {
      get { return _maxAmount; }
      set { _maxAmount = value; }
    }
    [UnityEngine.SerializeField]
    private int _firstAvailableYear = default(int);
    /// <summary>
    /// Tags 5 to 8 hold the first and last year and week as four separate ints. Nothing here checks
    /// that a week is in range or that the first pair comes before the last, and a zero in any of
    /// them is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"firstAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int firstAvailableYear
    {
      get { return _firstAvailableYear; }
      set { _firstAvailableYear = value; }
    }
    [UnityEngine.SerializeField]
    private int _firstAvailableWeek = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"firstAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int firstAvailableWeek
    {
      get { return _firstAvailableWeek; }
      set { _firstAvailableWeek = value; }
    }
    [UnityEngine.SerializeField]
    private int _lastAvailableYear = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lastAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int lastAvailableYear
    {
      get { return _lastAvailableYear; }
      set { _lastAvailableYear = value; }
    }
    [UnityEngine.SerializeField]
    private int _lastAvailableWeek = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lastAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int lastAvailableWeek
    {
      get { return _lastAvailableWeek; }
      set { _lastAvailableWeek = value; }
    }
    [UnityEngine.SerializeField]
    private int _firstAvailableRank = default(int);
    /// <summary>
    /// firstAvailableRank and lastAvailableRank are set independently, and a first rank greater
    /// than the last is accepted as is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"firstAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int firstAvailableRank
    {
      get { return _firstAvailableRank; }
      set { _firstAvailableRank = value; }
    }
    [UnityEngine.SerializeField]
    private int _lastAvailableRank = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"lastAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int lastAvailableRank
    {
      get { return _lastAvailableRank; }
      set { _lastAvailableRank = value; }
    }
    [UnityEngine.SerializeField]
    private float _maxAmountSpend = default(float);
    /// <summary>
    /// FixedSize writes the float as four bytes whatever its value, unlike the varint ints. A value
    /// of 0 equals the default and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"maxAmountSpend", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float maxAmountSpend
    {
      get { return _maxAmountSpend; }
      set { _maxAmountSpend = value; }
    }
    [UnityEngine.SerializeField]
    private float _minAmountSpend = default(float);
    /// <summary>
    /// minAmountSpend is stored apart from maxAmountSpend, and no check keeps it at or below the
    /// maximum.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"minAmountSpend", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float minAmountSpend
    {
      get { return _minAmountSpend; }
      set { _minAmountSpend = value; }
    }
    [UnityEngine.SerializeField]
    private int _timeReference = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"timeReference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int timeReference
    {
      get { return _timeReference; }
      set { _timeReference = value; }
    }
    [UnityEngine.SerializeField]
    private double _startDate = default(double);
    /// <summary>
    /// A startDate of 0 equals the default, so it is not written and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(double))]
    public double startDate
    {
      get { return _startDate; }
      set { _startDate = value; }
    }
    [UnityEngine.SerializeField]
    private int _timeDuration = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"timeDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int timeDuration
    {
      get { return _timeDuration; }
      set { _timeDuration = value; }
    }
    [UnityEngine.SerializeField]
    private int _loopNotificationWorldMap = default(int);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"loopNotificationWorldMap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int loopNotificationWorldMap
    {
      get { return _loopNotificationWorldMap; }
      set { _loopNotificationWorldMap = value; }
    }
    /// <summary>
    /// A repeated member with no DefaultValue, so an empty list writes nothing. Because the
    /// property has no setter and the list already exists, protobuf-net adds decoded entries to
    /// this same instance, and callers change it with Add or Clear rather than replacing it.
    /// </summary>
    [UnityEngine.SerializeField]
    private List<int> _reminderYears = new List<int>();
    [global::ProtoBuf.ProtoMember(17, Name=@"reminderYears", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> reminderYears
    {
      get { return _reminderYears; }
    }
      
    /// <summary>
    /// A separate list from reminderYears. Nothing here keeps the two lists the same length or
    /// pairs their entries by index.
    /// </summary>
    [UnityEngine.SerializeField]
    private List<int> _reminderWeeks = new List<int>();
    [global::ProtoBuf.ProtoMember(18, Name=@"reminderWeeks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> reminderWeeks
    {
      get { return _reminderWeeks; }
    }
      
    [UnityEngine.SerializeField]
    private int _isStartOffer = default(int);
    /// <summary>
    /// Another int used in place of a bool. Zero is omitted on write, and any other value
    /// round-trips as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"isStartOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int isStartOffer
    {
      get { return _isStartOffer; }
      set { _isStartOffer = value; }
    }
    [UnityEngine.SerializeField]
    private string _tweetAuthorId = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"tweetAuthorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string tweetAuthorId
    {
      get { return _tweetAuthorId; }
      set { _tweetAuthorId = value; }
    }
    [UnityEngine.SerializeField]
    private string _tweetTextId = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"tweetTextId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string tweetTextId
    {
      get { return _tweetTextId; }
      set { _tweetTextId = value; }
    }
    [UnityEngine.SerializeField]
    private int _tweetLikesMin = default(int);
    /// <summary>
    /// tweetLikesMin and tweetLikesMax are independent. Nothing here enforces min &lt;= max, and
    /// both default to 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"tweetLikesMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int tweetLikesMin
    {
      get { return _tweetLikesMin; }
      set { _tweetLikesMin = value; }
    }
    [UnityEngine.SerializeField]
    private int _tweetLikesMax = default(int);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"tweetLikesMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int tweetLikesMax
    {
      get { return _tweetLikesMax; }
      set { _tweetLikesMax = value; }
    }
    /// <summary>
    /// Each element is written as its own nested SpecialOfferItem message. Reading into an instance
    /// that already has items appends to this list, so deserializing the same data twice into one
    /// object gives twice as many items.
    /// </summary>
    [UnityEngine.SerializeField]
    private List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem> _item = new List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem>();
    [global::ProtoBuf.ProtoMember(24, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<LorriTra.DataModel.SpecialOffer.SpecialOfferItem> item
    {
      get { return _item; }
    }
      
    [UnityEngine.SerializeField]
    private List<string> _pushNotificationID = new List<string>();
    /// <summary>
    /// A repeated string member. An empty list adds nothing to the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, Name=@"pushNotificationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> pushNotificationID
    {
      get { return _pushNotificationID; }
    }
      
    [UnityEngine.SerializeField]
    private string _pushNotificationI18N = "";
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"pushNotificationI18N", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string pushNotificationI18N
    {
      get { return _pushNotificationI18N; }
      set { _pushNotificationI18N = value; }
    }
    [UnityEngine.SerializeField]
    private int _displayPriority = default(int);
    /// <summary>
    /// Tag 37 follows tag 26 with no tags declared in between. The gap does not matter on the wire.
    /// Any of tags 27 to 36 met while reading is treated as unknown and kept in extensionObject.
    /// </summary>
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"displayPriority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int displayPriority
    {
      get { return _displayPriority; }
      set { _displayPriority = value; }
    }
    /// <summary>
    /// Store for tags this contract does not declare. It stays null until protobuf-net meets an
    /// unknown tag or a caller asks for it with createIfMissing set to true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through IExtensible. The field is passed by
    /// ref so that Extensible.GetExtensionObject can create the store on first need and save it
    /// back into this instance.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// One reward line of an offer. It uses the same field-and-property pattern as the outer class.
    /// Its tags start again at 1 without clashing, because each message has its own tag numbering.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"SpecialOfferItem")]
    public class SpecialOfferItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Needed by protobuf-net to create each element while it fills the item list.
        /// </summary>
        public SpecialOfferItem() {}

        /// <summary>
        /// The same null test as the outer class: if (entry) is true for any non-null item, even
        /// one holding only defaults.
        /// </summary>
        public static implicit operator bool(SpecialOfferItem exists)
        {
            return exists != null;
        }

        [UnityEngine.SerializeField]
        private int _amount = default(int);
        /// <summary>
        /// An amount of 0 is not written and reads back as 0. Negative values cost ten bytes as
        /// varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int amount
        {
          get { return _amount; }
          set { _amount = value; }
        }
        [UnityEngine.SerializeField]
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
          get { return _name; }
          set { _name = value; }
        }
        [UnityEngine.SerializeField]
        private string _icon = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string icon
        {
          get { return _icon; }
          set { _icon = value; }
        }
        [UnityEngine.SerializeField]
        private int _nbMatches = default(int);
        /// <summary>
        /// A plain int with default 0. No range is enforced.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nbMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int nbMatches
        {
          get { return _nbMatches; }
          set { _nbMatches = value; }
        }
        [UnityEngine.SerializeField]
        private string _chestSpecialID = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"chestSpecialID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string chestSpecialID
        {
          get { return _chestSpecialID; }
          set { _chestSpecialID = value; }
        }
        /// <summary>
        /// Both the initializer and DefaultValue are EffectTypes.HC, so an HC item is not written
        /// and a missing tag reads back as HC. If the initializer were changed to another value but
        /// DefaultValue left as HC, an HC item would still be skipped on write and then read back
        /// as that other value.
        /// </summary>
        [UnityEngine.SerializeField]
        private EffectTypes _typeItem = EffectTypes.HC;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"typeItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(EffectTypes.HC)]
        public EffectTypes typeItem
        {
          get { return _typeItem; }
          set { _typeItem = value; }
        }
        /// <summary>
        /// Each item has its own store for undeclared tags, separate from the outer offer's store.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

  }
  
}
