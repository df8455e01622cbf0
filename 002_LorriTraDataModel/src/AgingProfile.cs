/*
 * Declares data-only contracts that protobuf-net reads and writes by numbered tag, and that Unity
 * can also serialize through the private [SerializeField] backing fields, so one object carries
 * both encodings. NPCGeneration gathers lists of other contract types plus one optional
 * characteristics object. NPCPickingRules holds NPCPickingRule entries, which in turn hold
 * NPCPickableTactics entries, so a single serializer call on a root type writes or reads the whole
 * tree. The classes hold no logic beyond accessors, a null-to-bool conversion and the protobuf-net
 * extension hook that keeps unknown fields between a read and a later write.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using UnityEngine;

#pragma warning disable 1591, 0612, 3021, 3016

namespace LorriTra.DataModel
{
	/// <summary>
	/// Root aggregate of list-valued tables plus one optional reference. Each list is written under
	/// its own tag, 1 to 8, and an empty list writes nothing, so an empty NPCGeneration encodes to
	/// zero bytes.
	/// </summary>
	[ProtoContract(Name = @"NPCGeneration")]
	[System.Serializable]
	public class NPCGeneration : IExtensible
	{
		/// <summary>
		/// Each list is created by its field initializer. After construction a caller can add to it
		/// without a null check, and protobuf-net can fill it while reading, because its property
		/// has no setter.
		/// </summary>
		[UnityEngine.SerializeField] private List<RetirementAge> _retirementAges = new List<RetirementAge>();
		/// <summary>
		/// The getter-only property returns the same instance every time. protobuf-net therefore
		/// reads by adding to this list, so merging data into an object that already holds entries
		/// appends to them rather than replacing them. To replace the contents, clear the list
		/// first.
		/// </summary>
		[ProtoMember(1, Name = @"retirementAges")]
		public List<RetirementAge> retirementAges { get { return _retirementAges; } }	
		[UnityEngine.SerializeField] private List<RankingPotentialsNPC> _potentialRankTemplates = new List<RankingPotentialsNPC>();
		[ProtoMember(2, Name = @"potentialRankTemplates")]
		public List<RankingPotentialsNPC> potentialRankTemplates { get { return _potentialRankTemplates; } }	
		[UnityEngine.SerializeField] private List<ProfileCountry> _countries = new List<ProfileCountry>();
		[ProtoMember(3, Name = @"countries")]
		public List<ProfileCountry> countries { get { return _countries; } }	
		[UnityEngine.SerializeField] private List<ProfileEthnicGroupsPerCountry> _ethnicGroups = new List<ProfileEthnicGroupsPerCountry>();
		[ProtoMember(4, Name = @"ethnicGroups")]
		public List<ProfileEthnicGroupsPerCountry> ethnicGroups { get { return _ethnicGroups; } }	
		[UnityEngine.SerializeField] private List<ProfileEthnicCharacteristic> _ethnicCharacteristics = new List<ProfileEthnicCharacteristic>();
		[ProtoMember(5, Name = @"ethnicCharacteristics")]
		public List<ProfileEthnicCharacteristic> ethnicCharacteristics { get { return _ethnicCharacteristics; } }
		[UnityEngine.SerializeField] private List<ProfileNames> _names = new List<ProfileNames>();
		[ProtoMember(6, Name = @"names")]
		public List<ProfileNames> names { get { return _names; } }
		[UnityEngine.SerializeField] private List<ProfileHeight> _heights = new List<ProfileHeight>();
		[ProtoMember(7, Name = @"heights")] 
		public List<ProfileHeight> heights { get { return _heights; } }
		[UnityEngine.SerializeField] private List<ProfileWeight> _weights = new List<ProfileWeight>();
		[ProtoMember(8, Name = @"weights")] 
		public List<ProfileWeight> weights { get { return _weights; } }
		/// <summary>
		/// Unlike the lists, this starts null, and stays null after a read if tag 9 is absent.
		/// Callers must check it before use.
		/// </summary>
		[UnityEngine.SerializeField] private ProfileCharacteristics _characteristics = null;
		/// <summary>
		/// DefaultValue(null) together with IsRequired = false means a null value is skipped on
		/// write. A round trip of an object without characteristics therefore gives back null, not
		/// an empty instance.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name = @"characteristics", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProfileCharacteristics characteristics
		{
			get { return _characteristics;  }
			set { _characteristics = value; }
		}

		/// <summary>
		/// Lets callers write `if (generation)` as a shorthand for a null test. A null reference
		/// converts to false and any instance converts to true, whatever its contents, so an
		/// NPCGeneration with all lists empty still counts as true.
		/// </summary>
		public static implicit operator bool(NPCGeneration exists) {
			return exists != null;
		}

		/// <summary>
		/// Holds fields whose tags this class does not declare, which protobuf-net finds while
		/// reading. It has no [SerializeField] and is of an interface type, so Unity does not
		/// serialize it, and those unknown fields live only in memory.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so it is reached only through the IExtensible interface that
		/// protobuf-net uses. It is not part of the class's public surface.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Extensible.GetExtensionObject creates the extension store on first use only when
			// createIfMissing is true. Otherwise it returns the current value, which may be null
			// when no unknown field has been read.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
    /// <summary>
    /// Pair of integers describing one entry of an NPCPickingRule. Both default to 0, so an entry
    /// with both values 0 encodes to nothing and reads back as 0 and 0.
    /// </summary>
    [ProtoContract(Name=@"NPCPickableTactics")]
    [System.Serializable]
  public class NPCPickableTactics : IExtensible
    {
        /// <summary>
        /// The initializer value must match the DefaultValue on the property. protobuf-net skips
        /// writing a value equal to DefaultValue and leaves the field untouched on read, so a
        /// mismatch would bring back the initializer instead of what was written.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _startDeck = (int)0;
        [UnityEngine.SerializeField]
        private int _pickableTactics = (int)0;

        /// <summary>
        /// TwosComplement writes a plain varint. Small non-negative values such as 3 take one byte,
        /// while any negative value takes ten. Because of DefaultValue(0), startDeck = 0 is omitted
        /// on write.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"startDeck", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int startDeck
        {
            get { return _startDeck; }
            set { _startDeck = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"pickableTactics", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pickableTactics
        {
            get { return _pickableTactics; }
            set { _pickableTactics = value; }
        }

        public static implicit operator bool(NPCPickableTactics exists) {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

  /// <summary>
  /// One rule: an integer count plus an ordered list of NPCPickableTactics entries. Order is kept
  /// through serialization, so consumers may rely on item positions.
  /// </summary>
  [ProtoContract(Name=@"NPCPickingRule")]
  [System.Serializable]
  public class NPCPickingRule : IExtensible
  {
        /// <summary>
        /// Defaults to 0 and is skipped on write when 0, so a rule read from data that lacks tag 1
        /// has numberWinningSets equal to 0.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _numberWinningSets = (int)0;
        [UnityEngine.SerializeField]
        private List<NPCPickableTactics> _items = new List<NPCPickableTactics>();

        [ProtoMember(1, IsRequired = false, Name=@"numberWinningSets", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int numberWinningSets
        {
            get { return _numberWinningSets; }
            set { _numberWinningSets = value; }
        }

        /// <summary>
        /// Getter-only like the other lists, so entries are added to the existing list. A rule with
        /// no items writes no tag 2 at all.
        /// </summary>
        [ProtoMember(2, Name=@"items")]
        public List<NPCPickableTactics> items { get { return _items; } }

        public static implicit operator bool(NPCPickingRule exists) {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

  /// <summary>
  /// Container whose only content is the ordered rule list. A message carrying zero rules reads
  /// back as an instance with an empty list, not as null.
  /// </summary>
  [ProtoContract(Name=@"NPCPickingRules")]
  [System.Serializable]
  public class NPCPickingRules : IExtensible
  {
        /// <summary>
        /// Holding the list in a wrapper type lets it be stored or sent as one protobuf message.
        /// </summary>
        [UnityEngine.SerializeField]
        private List<NPCPickingRule> _rules = new List<NPCPickingRule>();

        [ProtoMember(1, Name=@"rules")]
        public List<NPCPickingRule> rules { get { return _rules; } }

        public static implicit operator bool(NPCPickingRules exists) {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
  /// <summary>
  /// Stores its entries as strings. Nothing here parses or checks them, so any format rules live
  /// with the code that reads them.
  /// </summary>
  [ProtoContract(Name=@"NumberOfTweetdisplayedNewRank")]
  [System.Serializable]
  public class NumberOfTweetdisplayedNewRank : IExtensible
  {
        /// <summary>
        /// Each string is written under the repeated tag 1, in list order, and an empty string is
        /// still written as an element.
        /// </summary>
        [UnityEngine.SerializeField]
        private List<string> _numberTweetsDisplayedNewRank = new List<string>();

        [ProtoMember(1, Name=@"numberTweetsDisplayedNewRank")]
        public List<string> numberTweetsDisplayedNewRank { get { return _numberTweetsDisplayedNewRank; } }

        public static implicit operator bool(NumberOfTweetdisplayedNewRank exists) {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Two independent string lists under tags 1 and 2. Nothing here ties their lengths or orders
    /// to each other.
    /// </summary>
    [ProtoContract(Name=@"NumberOfTweetsDisplayed")]
    [System.Serializable]
    public class NumberOfTweetsDisplayed : IExtensible
    {
        [UnityEngine.SerializeField]
        private List<string> _numberTweetsDisplayedStars = new List<string>();
        [UnityEngine.SerializeField]
        private List<string> _numberOfTweetsDisplayedRounds = new List<string>();

        [ProtoMember(1, Name=@"numberTweetsDisplayedStars")]
        public List<string> numberTweetsDisplayedStars { get { return _numberTweetsDisplayedStars; } }

        [ProtoMember(2, Name=@"numberOfTweetsDisplayedRounds")]
        public List<string> numberOfTweetsDisplayedRounds { get { return _numberOfTweetsDisplayedRounds; } }

        public static implicit operator bool(NumberOfTweetsDisplayed exists) {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
  /// <summary>
  /// Campaign record of nine tagged fields. Each scalar defaults to 0 or "", and each is skipped on
  /// write when equal to that default.
  /// </summary>
  [ProtoContract(Name=@"OfferwallCampaign")]
  [System.Serializable]
  public class OfferwallCampaign : IExtensible
  {
        /// <summary>
        /// Starts as "" to match DefaultValue(""). An empty ID is therefore never written, and data
        /// lacking tag 1 reads back as "".
        /// </summary>
        [UnityEngine.SerializeField]
        private string _offerWallCampaignID = "";
        [UnityEngine.SerializeField]
        private int _careerMinimumNumber = (int)0;
        [UnityEngine.SerializeField]
        private int _seasonMinimumNumber = (int)0;
        [UnityEngine.SerializeField]
        private int _weekMinimumNumber = (int)0;
        /// <summary>
        /// Defaults to 0d. A campaign that never sets startDate writes no tag 5 and reads back as
        /// 0.
        /// </summary>
        [UnityEngine.SerializeField]
        private double _startDate = (double)0d;
        [UnityEngine.SerializeField]
        private int _timeDuration = 0;
        [UnityEngine.SerializeField]
        private int _recurrency = 0;
        [UnityEngine.SerializeField]
        private string _segmentofferWallCampaignID = "";
        /// <summary>
        /// Per-rank limits, kept as a getter-only list so reading appends to it. Nothing here
        /// checks for duplicates or order.
        /// </summary>
        [UnityEngine.SerializeField]
        private List<MaxCollectOfferwallPerRank> _maxToBeCollected = new List<MaxCollectOfferwallPerRank>();

        [ProtoMember(1, IsRequired = false, Name=@"offerWallCampaignID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string offerWallCampaignID
        {
            get { return _offerWallCampaignID; }
            set { _offerWallCampaignID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"careerMinimumNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int careerMinimumNumber
        {
            get { return _careerMinimumNumber; }
            set { _careerMinimumNumber = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"seasonMinimumNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int seasonMinimumNumber
        {
            get { return _seasonMinimumNumber; }
            set { _seasonMinimumNumber = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"weekMinimumNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int weekMinimumNumber
        {
            get { return _weekMinimumNumber; }
            set { _weekMinimumNumber = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"startDate", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double startDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        [ProtoMember(6, IsRequired = false, Name=@"timeDuration", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int timeDuration
        {
            get { return _timeDuration; }
            set { _timeDuration = value; }
        }

        [ProtoMember(7, IsRequired = false, Name=@"recurrency", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int recurrency
        {
            get { return _recurrency; }
            set { _recurrency = value; }
        }

        /// <summary>
        /// Second string identifier, under tag 8, with the same "" default and write-skip rule as
        /// offerWallCampaignID.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"segmentofferWallCampaignID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string segmentofferWallCampaignID
        {
            get { return _segmentofferWallCampaignID; }
            set { _segmentofferWallCampaignID = value; }
        }

        [ProtoMember(9, Name=@"maxToBeCollected")]
        public List<MaxCollectOfferwallPerRank> maxToBeCollected { get { return _maxToBeCollected; } }

        public static implicit operator bool(OfferwallCampaign exists) {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pair of 64-bit values with no unit or meaning set in this code. Both default to 0 and are
    /// omitted on write when 0.
    /// </summary>
    [ProtoContract(Name=@"OperationStatus")]
    [System.Serializable]
    public class OperationStatus : IExtensible
    {
        /// <summary>
        /// Uses long rather than int, so values above 2,147,483,647 fit. Through the TwosComplement
        /// varint they still take at most ten bytes.
        /// </summary>
        [UnityEngine.SerializeField]
        private long _creationTimestamp = (long)0;
        [UnityEngine.SerializeField]
        private long _editionTimestamp = (long)0;

        [ProtoMember(1, IsRequired = false, Name=@"creationTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long creationTimestamp
        {
            get { return _creationTimestamp; }
            set { _creationTimestamp = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"editionTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long editionTimestamp
        {
            get { return _editionTimestamp; }
            set { _editionTimestamp = value; }
        }

        public static implicit operator bool(OperationStatus exists) {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Range record: two integer bounds, two float bounds, a float list and a category string.
    /// Nothing here checks that opponentMinRank ≤ opponentMaxRank or that lowerBoundEnergyRange ≤
    /// higherBoundEnergyRange, so callers must not assume either order.
    /// </summary>
    [ProtoContract(Name=@"OpponentEnergyRange")]
    [System.Serializable]
    public class OpponentEnergyRange : IExtensible
    {
        [UnityEngine.SerializeField]
        private int _opponentMinRank = (int)0;
        [UnityEngine.SerializeField]
        private int _opponentMaxRank = (int)0;
        [UnityEngine.SerializeField]
        private float _lowerBoundEnergyRange = 0;
        [UnityEngine.SerializeField]
        private float _higherBoundEnergyRange = 0;
        [UnityEngine.SerializeField]
        private List<float> _minEnergyByRound = new List<float>();
        /// <summary>
        /// Starts as "" to match DefaultValue(""), so a record with no category writes no tag 6.
        /// </summary>
        [UnityEngine.SerializeField]
        private string _tournamentCategory = "";

        [ProtoMember(1, IsRequired = false, Name=@"opponentMinRank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int opponentMinRank
        {
            get { return _opponentMinRank; }
            set { _opponentMinRank = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"opponentMaxRank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int opponentMaxRank
        {
            get { return _opponentMaxRank; }
            set { _opponentMaxRank = value; }
        }
        
        /// <summary>
        /// FixedSize writes the float as four bytes whatever its value, so 0.5 and 1000.0 take the
        /// same space. A value of 0 is skipped because of DefaultValue.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"lowerBoundEnergyRange", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float lowerBoundEnergyRange
        {
            get { return _lowerBoundEnergyRange; }
            set { _lowerBoundEnergyRange = value; }
        }
        
        [ProtoMember(4, IsRequired = false, Name=@"higherBoundEnergyRange", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float higherBoundEnergyRange
        {
            get { return _higherBoundEnergyRange; }
            set { _higherBoundEnergyRange = value; }
        }

        /// <summary>
        /// Each float in the list is written with the fixed 32-bit encoding under tag 5, in list
        /// order. No field here links the list length to any other value.
        /// </summary>
        [ProtoMember(5, Name=@"minEnergyByRound", DataFormat = DataFormat.FixedSize)]
        public List<float> minEnergyByRound { get { return _minEnergyByRound; } }

        /// <summary>
        /// Matching between this string and other data is left to the caller, since nothing here
        /// normalises case or whitespace.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"tournamentCategory", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tournamentCategory
        {
            get { return _tournamentCategory; }
            set { _tournamentCategory = value; }
        }

        public static implicit operator bool(OpponentEnergyRange exists) {
            return exists != null;
        }
		
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Pairs one integer rank with a list of floats. Nothing here checks that the floats sum to any
    /// total, lie in any range, or have a set length.
    /// </summary>
    [ProtoContract(Name = @"ParticipantDistributionPerRank")]
    [System.Serializable]
    public class ParticipantDistributionPerRank : IExtensible
    {
        [UnityEngine.SerializeField]
        private int _rank = 0;
        /// <summary>
        /// Created empty, so a record read without tag 2 still exposes a usable, empty list.
        /// </summary>
        [UnityEngine.SerializeField]
        private List<float> _participantDistribution = new List<float>();

        [ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        [ProtoMember(2, Name=@"participantDistribution", DataFormat = DataFormat.FixedSize)]
        public List<float> participantDistribution { get { return _participantDistribution; } }

        public static implicit operator bool(ParticipantDistributionPerRank exists) {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Portrait entry mixing strings, enums, an int, a bool and three integer lists. Scalar
    /// defaults match their DefaultValue attributes, so a freshly built PlayerBodyPart encodes only
    /// its lists' elements, and nothing at all when they are empty.
    /// </summary>
    [ProtoContract(Name=@"PlayerBodyPart")]
    [System.Serializable]
    public class PlayerBodyPart : IExtensible
    {
        [UnityEngine.SerializeField]
        private string _playerPortraitId = "";

        /// <summary>
        /// Enum fields start at a named member, NOSLOT, NOCOLOR, OTHER or IS_UNLOCK, and each
        /// initializer equals the DefaultValue on its property. Changing one without the other
        /// breaks the round trip.
        /// </summary>
        [UnityEngine.SerializeField]
        private SlotPortrait _playerPortraitSlot = SlotPortrait.NOSLOT;

        [UnityEngine.SerializeField]
        private ColorPortrait _playerPortraitColor = ColorPortrait.NOCOLOR;

        [UnityEngine.SerializeField]
        private int _playerPortraitShape = (int)0;

        [UnityEngine.SerializeField]
        private string _playerPortraitSpriteName = "";

        [UnityEngine.SerializeField]
        private DefaultEntryPortrait _isDefault = DefaultEntryPortrait.OTHER;
        [UnityEngine.SerializeField]
        private BodyItemState _itemState = BodyItemState.IS_UNLOCK;
        [UnityEngine.SerializeField]
        private List<int> _ethniesWeights = new List<int>();
        [UnityEngine.SerializeField]
        private List<int> _indexDependanceListen = new List<int>();
        [UnityEngine.SerializeField]
        private List<int> _indexDependanceTrigger = new List<int>();
        [UnityEngine.SerializeField]
        private string _playerPortraitSpriteNameDependance = "";

        [UnityEngine.SerializeField]
        private bool _shouldHideColor = false;

        [UnityEngine.SerializeField]
        private string _playerPortraitSpriteNameIfNotAvailable = "";
        
        [UnityEngine.SerializeField]
        private string _playerPortraitSpriteNameIfWimbledon = "";
        

        [ProtoMember(1, IsRequired = false, Name=@"playerPortraitId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playerPortraitId
        {
            get { return _playerPortraitId; }
            set { _playerPortraitId = value; }
        }

        /// <summary>
        /// Enums are written by their underlying integer value as a varint, so renumbering an enum
        /// member changes how existing data reads back.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"playerPortraitSlot", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(SlotPortrait.NOSLOT)]
        public SlotPortrait playerPortraitSlot
        {
            get { return _playerPortraitSlot; }
            set { _playerPortraitSlot = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"playerPortraitColor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(ColorPortrait.NOCOLOR)]
        public ColorPortrait playerPortraitColor
        {
            get { return _playerPortraitColor; }
            set { _playerPortraitColor = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"playerPortraitShape", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int playerPortraitShape
        {
            get { return _playerPortraitShape; }
            set { _playerPortraitShape = value; }
        }

        /// <summary>
        /// Tags run 4 then 6; no member here uses tag 5. A new member can't assume that tag numbers
        /// follow declaration position.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"playerPortraitSpriteName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playerPortraitSpriteName
        {
            get { return _playerPortraitSpriteName; }
            set { _playerPortraitSpriteName = value; }
        }

        [ProtoMember(7, IsRequired = false, Name=@"isDefault", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(DefaultEntryPortrait.OTHER)]
        public DefaultEntryPortrait isDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }        
        
        [ProtoMember(8, IsRequired = false, Name=@"itemState", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(BodyItemState.IS_UNLOCK)]
        public BodyItemState itemState
        {
            get { return _itemState; }
            set { _itemState = value; }
        }
        
        /// <summary>
        /// Three integer lists, under tags 9, 10 and 11, written element by element in order.
        /// Nothing here relates their lengths to each other or to other tables.
        /// </summary>
        [ProtoMember(9, Name=@"ethniesWeights",DataFormat = DataFormat.TwosComplement)]
        public List<int> ethniesWeights { get { return _ethniesWeights; } }
        
        [ProtoMember(10, Name=@"indexDependanceListen", DataFormat = DataFormat.TwosComplement)]
        public List<int> indexDependanceListen { get { return _indexDependanceListen; } }
        
        [ProtoMember(11, Name=@"indexDependanceTrigger", DataFormat = DataFormat.TwosComplement)]
        public List<int> indexDependanceTrigger { get { return _indexDependanceTrigger; } }
        
        [ProtoMember(12, IsRequired = false, Name=@"playerPortraitSpriteNameDependance", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playerPortraitSpriteNameDependance
        {
            get { return _playerPortraitSpriteNameDependance; }
            set { _playerPortraitSpriteNameDependance = value; }
        }
        /// <summary>
        /// Defaults to false and is skipped on write when false. Only a true value appears in the
        /// encoded data.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name=@"shouldHideColor", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool shouldHideColor
        {
            get { return _shouldHideColor; }
            set { _shouldHideColor = value; }
        }
        /// <summary>
        /// Two further sprite-name strings, under tags 14 and 15, each defaulting to "" and omitted
        /// on write when empty.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name=@"playerPortraitSpriteNameIfNotAvailable", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playerPortraitSpriteNameIfNotAvailable
        {
            get { return _playerPortraitSpriteNameIfNotAvailable; }
            set { _playerPortraitSpriteNameIfNotAvailable = value; }
        }
        [ProtoMember(15, IsRequired = false, Name=@"playerPortraitSpriteNameIfWimbledon", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playerPortraitSpriteNameIfWimbledon
        {
            get { return _playerPortraitSpriteNameIfWimbledon; }
            set { _playerPortraitSpriteNameIfWimbledon = value; }
        }
        /// <summary>
        /// Null converts to false and any instance to true, even one holding only defaults.
        /// </summary>
        public static implicit operator bool(PlayerBodyPart exists) {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Pair of integers with the same shape as NPCPickableTactics but its own contract name and
    /// field names. Both default to 0 and are omitted on write when 0.
    /// </summary>
    [ProtoContract(Name=@"PlayerPickableTactics")]
    [System.Serializable]
    public class PlayerPickableTactics : IExtensible
    {
        [UnityEngine.SerializeField]
        private int _playerTacticsNumber = (int)0;
        [UnityEngine.SerializeField]
        private int _pickableTactics = (int)0;

        /// <summary>
        /// Varint-encoded under tag 1. A value such as 2 takes one byte, while a negative value
        /// would take ten.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"playerTacticsNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int playerTacticsNumber
        {
            get { return _playerTacticsNumber; }
            set { _playerTacticsNumber = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"pickableTactics", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pickableTactics
        {
            get { return _pickableTactics; }
            set { _pickableTactics = value; }
        }

        public static implicit operator bool(PlayerPickableTactics exists) {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
