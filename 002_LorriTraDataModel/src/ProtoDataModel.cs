/*
 * Defines plain data classes that protobuf-net and Unity can both serialize: each class keeps its
 * state in private fields marked for Unity serialization and exposes them through public
 * properties whose ProtoMember numbers fix their identity on the wire. Scalar properties have
 * setters and DefaultValue attributes, so a value equal to its default is left off the wire and
 * comes back from the field initializer on read. List properties are get-only and created at
 * construction, so deserialization adds into them. Each class also keeps unknown wire fields in a
 * lazily created extension object and converts to bool as a null check.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace LorriTra.DataModel
{
  /// <summary>
  /// Top-level message with one nested message type, Discount, whose instances are held in the item
  /// list. Serializable plus the Unity SerializeField markers let Unity store an instance as a
  /// field or list element. ProtoContract gives protobuf-net the contract name. Property
  /// declaration order does not matter on the wire; only each ProtoMember number does, and each
  /// number must stay unique within this class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DiscountHC")]
  public class DiscountHC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds wire fields that this contract does not know, such as a tag number not declared here.
    /// It stays null until GetExtensionObject is called with createIfMissing true, so a message
    /// with no unknown fields never allocates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Each backing field is private, and SerializeField is what lets Unity store and show it. The
    /// string initializers make a new instance start with empty strings, not null, which matches
    /// the DefaultValue of the property.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _discountUniqueID = "";
    [global::UnityEngine.SerializeField]
    private int _isEnabled = default(int);
    [global::UnityEngine.SerializeField]
    private string _segment = "";
    [global::UnityEngine.SerializeField]
    private int _firstAvailableYear = default(int);
    [global::UnityEngine.SerializeField]
    private int _firstAvailableWeek = default(int);
    [global::UnityEngine.SerializeField]
    private int _lastAvailableYear = default(int);
    [global::UnityEngine.SerializeField]
    private int _lastAvailableWeek = default(int);
    [global::UnityEngine.SerializeField]
    private int _firstAvailableRank = default(int);
    [global::UnityEngine.SerializeField]
    private int _lastAvailableRank = default(int);
    [global::UnityEngine.SerializeField]
    private float _minAmountSpend = default(float);
    [global::UnityEngine.SerializeField]
    private float _maxAmountSpend = default(float);
    [global::UnityEngine.SerializeField]
    private int _timeReference = default(int);
    [global::UnityEngine.SerializeField]
    private double _startDate = default(double);
    [global::UnityEngine.SerializeField]
    private int _timeRecurrency = default(int);
    [global::UnityEngine.SerializeField]
    private int _timeDuration = default(int);
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<string> _pushNotificationID = new global::System.Collections.Generic.List<string>();
    [global::UnityEngine.SerializeField]
    private string _pushNotificationI18N = "";
    [global::UnityEngine.SerializeField]
    private string _title = "";
    [global::UnityEngine.SerializeField]
    private string _subTitle = "";
    [global::UnityEngine.SerializeField]
    private int _displayPriority = default(int);
    [global::UnityEngine.SerializeField]
    private string _backgroundPopUpImageID = "";
    [global::UnityEngine.SerializeField]
    private string _headerImageID = "";
    [global::UnityEngine.SerializeField]
    private string _globalBackgroundImageID = "";
    [global::UnityEngine.SerializeField]
    private int _nbPurchasesBeforeKill = default(int);
    [global::UnityEngine.SerializeField]
    private int _shouldImageBeDisplayedInBank = default(int);
    [global::UnityEngine.SerializeField]
    private string _imageToDisplayInBankID = "";
    /// <summary>
    /// Holds the nested Discount entries. It is written under ProtoMember 24, even though it sits
    /// among fields with other numbers.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<global::LorriTra.DataModel.DiscountHC.Discount> _item = new global::System.Collections.Generic.List<global::LorriTra.DataModel.DiscountHC.Discount>();
    [global::UnityEngine.SerializeField]
    private int _firstAvailableCareer = default(int);
    [global::UnityEngine.SerializeField]
    private int _lastAvailableCareer = default(int);
    [global::UnityEngine.SerializeField]
    private string _bankHeaderLoca = "";
    [global::UnityEngine.SerializeField]
    private int _worldMapNotificationType = default(int);
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _remindersDisplay = new global::System.Collections.Generic.List<int>();
    [global::UnityEngine.SerializeField]
    private string _worldMapLoca = "";

    /// <summary>
    /// Lets callers write if (discount) instead of if (discount != null). It is true for any
    /// non-null instance, whatever its field values, so an instance with every field at its default
    /// still tests true.
    /// </summary>
    public static implicit operator bool(DiscountHC exists) { return exists != null; }

    /// <summary>
    /// Because IsRequired is false and the default is the empty string, protobuf-net omits this
    /// field when the value is "". A reader then keeps the initializer's "", so "" and absent read
    /// back the same. A null assigned here would also be left off the wire and come back as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"discountUniqueID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string discountUniqueID
    {
      get { return _discountUniqueID; }
      set { _discountUniqueID = value; }
    }

    /// <summary>
    /// TwosComplement writes the int as a plain varint. Small non-negative values are short: 1
    /// takes one byte after the tag. A negative value such as -1 takes ten bytes. The default 0 is
    /// not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"isEnabled", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isEnabled
    {
      get { return _isEnabled; }
      set { _isEnabled = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"segment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string segment
    {
      get { return _segment; }
      set { _segment = value; }
    }

    /// <summary>
    /// The first/last pairs for year, week, rank and career are separate scalar fields. No code
    /// here checks that a first value is at most its last value, so any ordering a reader expects
    /// must be enforced elsewhere.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"firstAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int firstAvailableYear
    {
      get { return _firstAvailableYear; }
      set { _firstAvailableYear = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"firstAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int firstAvailableWeek
    {
      get { return _firstAvailableWeek; }
      set { _firstAvailableWeek = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"lastAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastAvailableYear
    {
      get { return _lastAvailableYear; }
      set { _lastAvailableYear = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"lastAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastAvailableWeek
    {
      get { return _lastAvailableWeek; }
      set { _lastAvailableWeek = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"firstAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int firstAvailableRank
    {
      get { return _firstAvailableRank; }
      set { _firstAvailableRank = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"lastAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastAvailableRank
    {
      get { return _lastAvailableRank; }
      set { _lastAvailableRank = value; }
    }

    /// <summary>
    /// FixedSize stores the float as four raw bytes rather than a varint. For example, 2.5f takes
    /// four bytes after the tag. Only a value of exactly 0 is skipped, because of the DefaultValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"minAmountSpend", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float minAmountSpend
    {
      get { return _minAmountSpend; }
      set { _minAmountSpend = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"maxAmountSpend", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float maxAmountSpend
    {
      get { return _maxAmountSpend; }
      set { _maxAmountSpend = value; }
    }

    /// <summary>
    /// Like the other int fields, this is stored as the raw number the data provides. This class
    /// gives no names to its values, so any meaning lives in the code that reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"timeReference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeReference
    {
      get { return _timeReference; }
      set { _timeReference = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double startDate
    {
      get { return _startDate; }
      set { _startDate = value; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"timeRecurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeRecurrency
    {
      get { return _timeRecurrency; }
      set { _timeRecurrency = value; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"timeDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeDuration
    {
      get { return _timeDuration; }
      set { _timeDuration = value; }
    }

    /// <summary>
    /// A repeated field carries no DefaultValue or IsRequired. An empty list writes nothing, and
    /// each string is written under tag 17 on its own. The getter returns the live list, so changes
    /// made by callers show up in the next serialization.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, Name = @"pushNotificationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> pushNotificationID
    {
      get { return _pushNotificationID; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"pushNotificationI18N", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string pushNotificationI18N
    {
      get { return _pushNotificationI18N; }
      set { _pushNotificationI18N = value; }
    }

    /// <summary>
    /// Tag numbers here jump from 18 to 31. Numbers only need to be unique, not contiguous. Giving
    /// an existing number to a different property would make older encoded data decode into the
    /// wrong field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"subTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string subTitle
    {
      get { return _subTitle; }
      set { _subTitle = value; }
    }

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"displayPriority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int displayPriority
    {
      get { return _displayPriority; }
      set { _displayPriority = value; }
    }

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"backgroundPopUpImageID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string backgroundPopUpImageID
    {
      get { return _backgroundPopUpImageID; }
      set { _backgroundPopUpImageID = value; }
    }

    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"headerImageID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string headerImageID
    {
      get { return _headerImageID; }
      set { _headerImageID = value; }
    }

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"globalBackgroundImageID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string globalBackgroundImageID
    {
      get { return _globalBackgroundImageID; }
      set { _globalBackgroundImageID = value; }
    }

    /// <summary>
    /// Stored as a plain int. Nothing in this class counts purchases or acts on this value; it only
    /// carries the number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"nbPurchasesBeforeKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nbPurchasesBeforeKill
    {
      get { return _nbPurchasesBeforeKill; }
      set { _nbPurchasesBeforeKill = value; }
    }

    /// <summary>
    /// Kept as an int rather than a bool, so any non-zero value is preserved and written exactly.
    /// Only 0 is omitted on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"shouldImageBeDisplayedInBank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shouldImageBeDisplayedInBank
    {
      get { return _shouldImageBeDisplayedInBank; }
      set { _shouldImageBeDisplayedInBank = value; }
    }

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"imageToDisplayInBankID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string imageToDisplayInBankID
    {
      get { return _imageToDisplayInBankID; }
      set { _imageToDisplayInBankID = value; }
    }

    /// <summary>
    /// Each Discount element is written as a length-delimited submessage under tag 24. On read, a
    /// new Discount is built for each occurrence and appended, so reading into a non-empty list
    /// adds to it rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::LorriTra.DataModel.DiscountHC.Discount> item
    {
      get { return _item; }
    }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"firstAvailableCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int firstAvailableCareer
    {
      get { return _firstAvailableCareer; }
      set { _firstAvailableCareer = value; }
    }

    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"lastAvailableCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastAvailableCareer
    {
      get { return _lastAvailableCareer; }
      set { _lastAvailableCareer = value; }
    }

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"bankHeaderLoca", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string bankHeaderLoca
    {
      get { return _bankHeaderLoca; }
      set { _bankHeaderLoca = value; }
    }

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"worldMapNotificationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int worldMapNotificationType
    {
      get { return _worldMapNotificationType; }
      set { _worldMapNotificationType = value; }
    }

    /// <summary>
    /// Without IsPacked, each int is written with its own tag-29 prefix. For example, the list [3,
    /// 7] becomes two separate tag/varint pairs rather than one packed block.
    /// </summary>
    [global::ProtoBuf.ProtoMember(29, Name = @"remindersDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> remindersDisplay
    {
      get { return _remindersDisplay; }
    }

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"worldMapLoca", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string worldMapLoca
    {
      get { return _worldMapLoca; }
      set { _worldMapLoca = value; }
    }
    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls when it meets unknown fields on
    /// read, and when it writes them back out. Passing the field by ref lets the helper create and
    /// store the extension object the first time createIfMissing is true. Unknown data therefore
    /// survives a read-then-write round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      /// <summary>
      /// Nested message used only through DiscountHC.item. Its ProtoMember numbers, 1 to 6, are
      /// separate from the parent's: numbers only need to be unique within each contract, so tag 1
      /// here does not clash with the parent's tag 1.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Discount")]
      public class Discount : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Separate from the parent's extensionObject, so unknown fields inside a Discount
        /// submessage are kept with that element and not merged into the outer message.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        [global::UnityEngine.SerializeField]
        private string _packOriginalID = "";
        [global::UnityEngine.SerializeField]
        private int _discount = default(int);
        [global::UnityEngine.SerializeField]
        private string _packNewID = "";
        [global::UnityEngine.SerializeField]
        private int _maxPurchasable = default(int);
        [global::UnityEngine.SerializeField]
        private string _labelLoca = "";
        [global::UnityEngine.SerializeField]
        private int _overrideBestDeal = default(int);

        /// <summary>
        /// Same null-check conversion as the parent, declared on the nested type so that if (entry)
        /// works on list elements.
        /// </summary>
        public static implicit operator bool(DiscountHC.Discount exists) { return exists != null; }

        /// <summary>
        /// Empty string is both the initializer and the DefaultValue, so an entry with no value for
        /// this field is not written, and it reads back as "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"packOriginalID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string packOriginalID
        {
          get { return _packOriginalID; }
          set { _packOriginalID = value; }
        }

        /// <summary>
        /// Plain varint int, left off the wire when 0. This class does not check its range; any int
        /// round-trips unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int discount
        {
          get { return _discount; }
          set { _discount = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"packNewID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string packNewID
        {
          get { return _packNewID; }
          set { _packNewID = value; }
        }

        /// <summary>
        /// Stored without limits. The parent's nbPurchasesBeforeKill is a separate field with no
        /// link in code to this one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"maxPurchasable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxPurchasable
        {
          get { return _maxPurchasable; }
          set { _maxPurchasable = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"labelLoca", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string labelLoca
        {
          get { return _labelLoca; }
          set { _labelLoca = value; }
        }

        /// <summary>
        /// An int rather than a bool, so values other than 0 and 1 are kept as they are. Only 0 is
        /// omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"overrideBestDeal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int overrideBestDeal
        {
          get { return _overrideBestDeal; }
          set { _overrideBestDeal = value; }
        }
      /// <summary>
      /// Same lazy extension storage as in the parent, working on the nested instance's own field.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }

  }

  /// <summary>
  /// Pairs a string id with two int lists. Nothing in the class ties the lengths of the two lists
  /// together, so code that reads them index by index must handle lists of different lengths.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DisplayWeightAuthor")]
  public class DisplayWeightAuthor : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::UnityEngine.SerializeField]
    private string _authorTypeId = "";
    /// <summary>
    /// Both lists start empty and are only ever filled in place. An instance read from data that
    /// lacks tag 2 or tag 3 keeps an empty list, not null.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _tournamentStars = new global::System.Collections.Generic.List<int>();
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _tournamentRounds = new global::System.Collections.Generic.List<int>();

    public static implicit operator bool(DisplayWeightAuthor exists) { return exists != null; }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"authorTypeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string authorTypeId
    {
      get { return _authorTypeId; }
      set { _authorTypeId = value; }
    }

    /// <summary>
    /// Each int is written under its own tag 2 because IsPacked is not set. Element order is kept
    /// exactly, so index positions stay meaningful across a round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"tournamentStars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> tournamentStars
    {
      get { return _tournamentStars; }
    }

    [global::ProtoBuf.ProtoMember(3, Name = @"tournamentRounds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> tournamentRounds
    {
      get { return _tournamentRounds; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The contract name is exactly the class name, including its letter case. A serializer that
  /// matches on names needs the same string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DisplayWeightAuthorNewRAnk")]
  public class DisplayWeightAuthorNewRAnk : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::UnityEngine.SerializeField]
    private string _authorTypeId = "";
    /// <summary>
    /// One ordered int list. A reader that looks up values by position gets an empty list, not
    /// null, when the data has no tag 2.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _rankweights = new global::System.Collections.Generic.List<int>();

    public static implicit operator bool(DisplayWeightAuthorNewRAnk exists) { return exists != null; }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"authorTypeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string authorTypeId
    {
      get { return _authorTypeId; }
      set { _authorTypeId = value; }
    }

    /// <summary>
    /// TwosComplement varints: each non-negative weight below 128 takes one byte after its tag, and
    /// negative entries take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"rankweights", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> rankweights
    {
      get { return _rankweights; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds two parallel int lists and one scalar. Any probability logic that uses them lives
  /// outside this class; here they are stored and serialized only.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DontAskAgainProbability")]
  public class DontAskAgainProbability : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Nothing in this class makes the two lists the same length or checks their sums. Both start
    /// empty, so code that reads them must handle zero elements.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _starsProbabilities = new global::System.Collections.Generic.List<int>();
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _numberOfDisplayProbabilities = new global::System.Collections.Generic.List<int>();
    [global::UnityEngine.SerializeField]
    private int _minNumberOfDisplay = default(int);

    public static implicit operator bool(DontAskAgainProbability exists) { return exists != null; }

    [global::ProtoBuf.ProtoMember(1, Name = @"starsProbabilities", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> starsProbabilities
    {
      get { return _starsProbabilities; }
    }

    [global::ProtoBuf.ProtoMember(2, Name = @"numberOfDisplayProbabilities", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> numberOfDisplayProbabilities
    {
      get { return _numberOfDisplayProbabilities; }
    }

    /// <summary>
    /// A plain int that defaults to 0 and is omitted when 0, so a reader cannot tell an explicit 0
    /// from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"minNumberOfDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int minNumberOfDisplay
    {
      get { return _minNumberOfDisplay; }
      set { _minNumberOfDisplay = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A keyed container for a list of ParticipantDistributionPerRank messages under tag 2, paired
  /// with a string id under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DynamicDifficultyParticipantDistribution")]
  public class DynamicDifficultyParticipantDistribution : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::UnityEngine.SerializeField]
    private string _dynamicDifficultyParticipantDistributionId = "";
    /// <summary>
    /// Elements are submessages of another contract. An empty list writes nothing, and reading adds
    /// one new element for each occurrence on the wire.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<global::LorriTra.DataModel.ParticipantDistributionPerRank> _distributionPerRank = new global::System.Collections.Generic.List<global::LorriTra.DataModel.ParticipantDistributionPerRank>();

    public static implicit operator bool(DynamicDifficultyParticipantDistribution exists) { return exists != null; }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dynamicDifficultyParticipantDistributionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string dynamicDifficultyParticipantDistributionId
    {
      get { return _dynamicDifficultyParticipantDistributionId; }
      set { _dynamicDifficultyParticipantDistributionId = value; }
    }

    /// <summary>
    /// DataFormat.Default here means each element is encoded as a length-delimited nested message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"distributionPerRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::LorriTra.DataModel.ParticipantDistributionPerRank> distributionPerRank
    {
      get { return _distributionPerRank; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// An id with four separate int fields, written under tags 2 to 5. They are individual fields,
  /// not a list, so any code that joins them must read each one by name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EmojiDefinition")]
  public class EmojiDefinition : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::UnityEngine.SerializeField]
    private string _emojiId = "";
    /// <summary>
    /// Each of the four code fields defaults to 0, and a 0 is not written. A reader gets 0 back for
    /// every field that was absent.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private int _emojiDecimalCode1 = default(int);
    [global::UnityEngine.SerializeField]
    private int _emojiDecimalCode2 = default(int);
    [global::UnityEngine.SerializeField]
    private int _emojiDecimalCode3 = default(int);
    [global::UnityEngine.SerializeField]
    private int _emojiDecimalCode4 = default(int);

    public static implicit operator bool(EmojiDefinition exists) { return exists != null; }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"emojiId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string emojiId
    {
      get { return _emojiId; }
      set { _emojiId = value; }
    }

    /// <summary>
    /// Each value is written as a varint. Values up to 127 fit in one byte after the tag; larger
    /// values take more bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"emojiDecimalCode1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int emojiDecimalCode1
    {
      get { return _emojiDecimalCode1; }
      set { _emojiDecimalCode1 = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"emojiDecimalCode2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int emojiDecimalCode2
    {
      get { return _emojiDecimalCode2; }
      set { _emojiDecimalCode2 = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"emojiDecimalCode3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int emojiDecimalCode3
    {
      get { return _emojiDecimalCode3; }
      set { _emojiDecimalCode3 = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"emojiDecimalCode4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int emojiDecimalCode4
    {
      get { return _emojiDecimalCode4; }
      set { _emojiDecimalCode4 = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Maps a string id to an ordered list of int values. The list keeps its order across
  /// serialization, so positions in the list stay meaningful.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EndOfCareerParametersDefinition")]
  public class EndOfCareerParametersDefinition : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::UnityEngine.SerializeField]
    private string _endOfCareerParameterId = "";
    /// <summary>
    /// Created empty and filled in place. There is no setter, so replacing the whole sequence means
    /// calling Clear and then adding the new values.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _endOfCareerParameterValue = new global::System.Collections.Generic.List<int>();

    public static implicit operator bool(EndOfCareerParametersDefinition exists) { return exists != null; }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"endOfCareerParameterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string endOfCareerParameterId
    {
      get { return _endOfCareerParameterId; }
      set { _endOfCareerParameterId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name = @"endOfCareerParameterValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> endOfCareerParameterValue
    {
      get { return _endOfCareerParameterValue; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A simple id/value pair. A collection of these acts as a named float table, but nothing here
  /// makes the ids unique.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnergyEconomics")]
  public class EnergyEconomics : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::UnityEngine.SerializeField]
    private string _id = "";
    /// <summary>
    /// The float starts at 0 and, because of the DefaultValue, a value of exactly 0 is never
    /// written. It still reads back as 0 from this initializer.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private float _value = default(float);

    public static implicit operator bool(EnergyEconomics exists) { return exists != null; }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Written as four fixed bytes. The setter assigns the incoming value to the backing field
    /// unchanged, so NaN or infinity passes through.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float value
    {
      get { return _value; }
      set { _value = value; }
    }
    /// <summary>
    /// Same lazy unknown-field storage as in the other contracts, kept on this instance's own
    /// extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
