/*
 * Defines data records for match tactic cards, deck setups, offerwall and display caps, tactic
 * selling thresholds, and NPC event parameters, portraits and tennis-level tables. Each class
 * keeps its values in private [SerializeField] fields so Unity can serialize them, and exposes
 * them through properties with ProtoMember tags so protobuf-net can read and write the same
 * objects. Every scalar field's initializer matches the DefaultValue on its property, and every
 * collection is a get-only list created at construction that protobuf-net fills in place. Types
 * nest: a weight-rule record holds a list of conditions, and a tennis-level record holds lists of
 * interval and repartition rows. Two classes also have private CSV-loader helpers that parse a
 * JSON array string and replace their list wholesale.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
	//-------------------------------- Class: MatchTacticCardCondition  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"MatchTacticCardCondition")]
	public class MatchTacticCardCondition : IExtensible
	{
		/// <summary>
		/// The parameterless constructor lets protobuf-net and Unity create instances before
		/// filling members, so every starting value comes from the field initializers below.
		/// </summary>
		public MatchTacticCardCondition() {}

	
		/// <summary>
		/// Holds fields read from the wire whose tag numbers this class does not declare, so they
		/// are written back out when the object is serialized again instead of being dropped; it
		/// stays null until protobuf-net asks for it with createIfMissing set.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// Each initializer must stay equal to the DefaultValue on the matching property:
		/// protobuf-net does not write a member whose value equals its DefaultValue, and a reader
		/// then keeps the initializer, so a mismatch would turn an explicit default into the
		/// initializer value after a round trip.
		/// </summary>
		[SerializeField]
		private MatchTacticCardClass.ConditionType _conditionType = MatchTacticCardClass.ConditionType.PlayerStateValue;

		[SerializeField]
		private MatchPlayerTarget _player1 = MatchPlayerTarget.Self;

		[SerializeField]
		private string _stateId = "";
		[SerializeField]
		private ComparisonOperator _operator = ComparisonOperator.Equal;
		[SerializeField]
		private int _value = default(int);

		[SerializeField]
		private int _value2 = default(int);

		[SerializeField]
		private int _value3 = default(int);
		[SerializeField]
		private float _weight = default(float);
		[SerializeField]
		private MatchKeyMoment _keyMoment = MatchKeyMoment.TieBreak;
	

		/// <summary>
		/// Lets callers test an instance directly, as in if (condition), and also treats a null
		/// reference as false; it checks only for null and says nothing about the contents.
		/// </summary>
		public static implicit operator bool(MatchTacticCardCondition exists)
		{
			return exists != null;
		}

		
		/// <summary>
		/// The tag number 1, not the property name, identifies this member on the wire, so renaming
		/// the property is harmless but changing the number stops existing data from being read
		/// into it.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"conditionType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(MatchTacticCardClass.ConditionType.PlayerStateValue)]
		public MatchTacticCardClass.ConditionType conditionType
		{
			get { return _conditionType; }
			set { _conditionType = value; }
		}
	
		/// <summary>
		/// The enum is written by its numeric value, so giving a member of MatchPlayerTarget a
		/// different number changes what stored data means.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"player1", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(MatchPlayerTarget.Self)]
		public MatchPlayerTarget player1
		{
			get { return _player1; }
			set { _player1 = value; }
		}
	
		/// <summary>
		/// An empty string equals the DefaultValue and is not written, so a null string and an
		/// empty string are not told apart once the object has been read back.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"stateId", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string stateId
		{
			get { return _stateId; }
			set { _stateId = value; }
		}
	
		/// <summary>
		/// The @ prefix is needed because operator is a C# keyword; the name written on the wire
		/// stays plain operator.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"operator", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(ComparisonOperator.Equal)]
		public ComparisonOperator @operator
		{
			get { return _operator; }
			set { _operator = value; }
		}
		/// <summary>
		/// ZigZag maps signed values to small unsigned varints, for example 0 to 0, -1 to 1, 1 to 2
		/// and -2 to 3, so a small negative threshold takes one byte instead of the ten a negative
		/// two's-complement varint needs; switching the format would misread data already written.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"value", DataFormat = DataFormat.ZigZag)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
		/// <summary>
		/// Uses the same ZigZag encoding as value; the three values are stored independently and
		/// nothing here enforces any order between them.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"value2", DataFormat = DataFormat.ZigZag)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int value2
		{
			get { return _value2; }
			set { _value2 = value; }
		}
		[ProtoMember(7, IsRequired = false, Name=@"value3", DataFormat = DataFormat.ZigZag)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int value3
		{
			get { return _value3; }
			set { _value3 = value; }
		}
		/// <summary>
		/// FixedSize stores the float as four raw bytes, so fractional and negative weights
		/// round-trip exactly; a weight of 0 is not written and reads back as 0 from the
		/// initializer.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"weight", DataFormat = DataFormat.FixedSize)]
				[System.ComponentModel.DefaultValue(default(float))]
		public float weight
		{
			get { return _weight; }
			set { _weight = value; }
		}
		/// <summary>
		/// Defaults to TieBreak in both the initializer and DefaultValue, so a condition that never
		/// sets keyMoment reads back as TieBreak whatever number that enum member has.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name=@"keyMoment", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(MatchKeyMoment.TieBreak)]
		public MatchKeyMoment keyMoment
		{
			get { return _keyMoment; }
			set { _keyMoment = value; }
		}
	
		/// <summary>
		/// Explicit interface implementation that hands protobuf-net the extension store;
		/// Extensible.GetExtensionObject allocates it into extensionObject on first request when
		/// createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}


	//-------------------------------- Class: MatchTacticCardContextualWeightCalculusRules  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"MatchTacticCardContextualWeightCalculusRules")]
	public class MatchTacticCardContextualWeightCalculusRules : IExtensible
	{
		public MatchTacticCardContextualWeightCalculusRules() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// Starts as an empty string, matching its DefaultValue, so a rule with no class id writes
		/// no bytes for this field.
		/// </summary>
		[SerializeField]
		private string _matchTacticCardClassId = "";
		[SerializeField]
		private float _baseWeight = default(float);
		/// <summary>
		/// Created at construction and exposed get-only, so protobuf-net appends decoded conditions
		/// to this list instead of replacing it; reading into an object that already holds
		/// conditions adds to them.
		/// </summary>
		[SerializeField]
		private List<MatchTacticCardCondition> _conditions = new List<MatchTacticCardCondition>();
	

		public static implicit operator bool(MatchTacticCardContextualWeightCalculusRules exists)
		{
			return exists != null;
		}

		
		[ProtoMember(1, IsRequired = false, Name=@"matchTacticCardClassId", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string matchTacticCardClassId
		{
			get { return _matchTacticCardClassId; }
			set { _matchTacticCardClassId = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"baseWeight", DataFormat = DataFormat.FixedSize)]
		[System.ComponentModel.DefaultValue(default(float))]
		public float baseWeight
		{
			get { return _baseWeight; }
			set { _baseWeight = value; }
		}
		/// <summary>
		/// A repeated member carries no DefaultValue: an empty list writes nothing and reads back
		/// as the empty list from the initializer, and conditions never returns null after
		/// construction.
		/// </summary>
		[ProtoMember(3, Name=@"conditions", DataFormat = DataFormat.Default)]
		public List<MatchTacticCardCondition> conditions
		{
			get { return _conditions; }
		}
	
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
		#region CSV Loader
		/// <summary>
		/// Parses a JSON array string through Helpers.GetJsonArray and swaps in a new list built
		/// from the result, so the previous conditions are replaced, not appended to, and any
		/// reference a caller held to the old list stops reflecting this object. With an array of
		/// two conditions, conditions ends up holding exactly those two; the List constructor
		/// throws ArgumentNullException if the helper returns null.
		/// </summary>
		private void ConditionCSVDeserialize(string value)
		{
			LorriTra.DataModel.MatchTacticCardCondition[] arrayValues = Helpers.GetJsonArray< LorriTra.DataModel.MatchTacticCardCondition>(value);
			_conditions = new List<LorriTra.DataModel.MatchTacticCardCondition>(arrayValues);
		}
		#endregion
	}


	//-------------------------------- Class: MatchTacticCardDeck  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"MatchTacticCardDeck")]
	public class MatchTacticCardDeck : IExtensible
	{
		public MatchTacticCardDeck() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// Card ids are kept as plain strings in the order given; duplicates and empty strings are
		/// stored as they are, since nothing here checks them.
		/// </summary>
		[SerializeField]
		private List<string> _matchTacticCardIds = new List<string>();
	

		public static implicit operator bool(MatchTacticCardDeck exists)
		{
			return exists != null;
		}

		
		/// <summary>
		/// Get-only like the other lists, so protobuf-net fills the list created by the initializer
		/// and an empty deck round-trips as an empty, non-null list.
		/// </summary>
		[ProtoMember(1, Name=@"matchTacticCardIds", DataFormat = DataFormat.Default)]
		public List<string> matchTacticCardIds
		{
			get { return _matchTacticCardIds; }
		}
	
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}


	//-------------------------------- Class: MatchTacticCardDeckConfiguration  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"MatchTacticCardDeckConfiguration")]
	public class MatchTacticCardDeckConfiguration : IExtensible
	{
		public MatchTacticCardDeckConfiguration() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		[SerializeField]
		private string _deckId = "";
		[SerializeField]
		private string _deckType = "";
		/// <summary>
		/// minRank and maxRank are stored independently with default 0; nothing here requires
		/// minRank to be at most maxRank.
		/// </summary>
		[SerializeField]
		private int _minRank = default(int);
		[SerializeField]
		private int _maxRank = default(int);
		/// <summary>
		/// No check ties handSize to the number of entries in tacticCards, so a hand larger than
		/// the list, or a zero hand, is stored unchanged.
		/// </summary>
		[SerializeField]
		private int _handSize = default(int);

		/// <summary>
		/// Unity serializes this private list through SerializeField, while protobuf-net reaches it
		/// through the get-only tacticCards property under tag 6.
		/// </summary>
		[SerializeField]
		private List<LeveledMatchTacticCard> _tacticCards = new List<LeveledMatchTacticCard>();
	

		public static implicit operator bool(MatchTacticCardDeckConfiguration exists)
		{
			return exists != null;
		}

		
		[ProtoMember(1, IsRequired = false, Name=@"deckId", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string deckId
		{
			get { return _deckId; }
			set { _deckId = value; }
		}
	
		[ProtoMember(2, IsRequired = false, Name=@"deckType", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string deckType
		{
			get { return _deckType; }
			set { _deckType = value; }
		}
		[ProtoMember(3, IsRequired = false, Name=@"minRank", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int minRank
		{
			get { return _minRank; }
			set { _minRank = value; }
		}
		[ProtoMember(4, IsRequired = false, Name=@"maxRank", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int maxRank
		{
			get { return _maxRank; }
			set { _maxRank = value; }
		}
		[ProtoMember(5, IsRequired = false, Name=@"handSize", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int handSize
		{
			get { return _handSize; }
			set { _handSize = value; }
		}
		[ProtoMember(6, Name=@"tacticCards", DataFormat = DataFormat.Default)]
		public List<LeveledMatchTacticCard> tacticCards
		{
			get { return _tacticCards; }
		}
	
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
		#region CSV Loader
		/// <summary>
		/// Works like the conditions loader: the parsed array becomes a brand-new tacticCards list,
		/// replacing whatever was there, so loading three cards over an existing five leaves
		/// exactly three.
		/// </summary>
		private void CardCSVDeserialize(string value)
		{
			LorriTra.DataModel.LeveledMatchTacticCard[] arrayValues = Helpers.GetJsonArray< LorriTra.DataModel.LeveledMatchTacticCard>(value);
			_tacticCards = new List<LorriTra.DataModel.LeveledMatchTacticCard>(arrayValues);
		}
		#endregion
	}


	//-------------------------------- Class: MaxCollectOfferwallPerRank  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"MaxCollectOfferwallPerRank")]
	public class MaxCollectOfferwallPerRank : IExtensible
	{
		public MaxCollectOfferwallPerRank() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// One row pairing a rank with a cap; both default to 0, which protobuf-net does not write,
		/// so a row of rank 0 and max 0 encodes to no field bytes at all.
		/// </summary>
		[SerializeField]
		private int _rank = default(int);

		[SerializeField]
		private int _max = default(int);
	

		public static implicit operator bool(MaxCollectOfferwallPerRank exists)
		{
			return exists != null;
		}

		
		[ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		/// <summary>
		/// Stored as a two's-complement varint, so a negative max is accepted but costs ten bytes
		/// on the wire; nothing here limits its range.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"max", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int max
		{
			get { return _max; }
			set { _max = value; }
		}
	
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}


	//-------------------------------- Class: MaxDisplayedPerType  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"MaxDisplayedPerType")]
	public class MaxDisplayedPerType : IExtensible
	{
		public MaxDisplayedPerType() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// Keyed by a string id rather than a number; two rows with the same authorTypeId can
		/// coexist, since nothing here checks uniqueness.
		/// </summary>
		[SerializeField]
		private string _authorTypeId = "";
		[SerializeField]
		private int _numberMaxDisplay = default(int);
		/// <summary>
		/// A second cap stored alongside numberMaxDisplay with the same default of 0; nothing here
		/// relates the two values to each other.
		/// </summary>
		[SerializeField]
		private int _numberMaxDisplayNewRank = default(int);
	

		public static implicit operator bool(MaxDisplayedPerType exists)
		{
			return exists != null;
		}

		
		[ProtoMember(1, IsRequired = false, Name=@"authorTypeId", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string authorTypeId
		{
			get { return _authorTypeId; }
			set { _authorTypeId = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"numberMaxDisplay", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int numberMaxDisplay
		{
			get { return _numberMaxDisplay; }
			set { _numberMaxDisplay = value; }
		}
		[ProtoMember(3, IsRequired = false, Name=@"numberMaxDisplayNewRank", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int numberMaxDisplayNewRank
		{
			get { return _numberMaxDisplayNewRank; }
			set { _numberMaxDisplayNewRank = value; }
		}
	
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}


	//-------------------------------- Class: MultipleTacticSelling  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"MultipleTacticSelling")]
	public class MultipleTacticSelling : IExtensible
	{
		public MultipleTacticSelling() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// Two independent counts with default 0; nothing here checks that the sellable count fits
		/// within the required count or the other way round.
		/// </summary>
		[SerializeField]
		private int _numberTacticsSellable = default(int);
		[SerializeField]
		private int _numberTacticsRequired = default(int);
	

		public static implicit operator bool(MultipleTacticSelling exists)
		{
			return exists != null;
		}

		
		[ProtoMember(1, IsRequired = false, Name=@"numberTacticsSellable", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int numberTacticsSellable
		{
			get { return _numberTacticsSellable; }
			set { _numberTacticsSellable = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"numberTacticsRequired", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int numberTacticsRequired
		{
			get { return _numberTacticsRequired; }
			set { _numberTacticsRequired = value; }
		}
	
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}


	//-------------------------------- Class: NPCEventParameters  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"NPCEventParameters")]
	public class NPCEventParameters : IExtensible
	{
		public NPCEventParameters() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// The identifier strings in this class all default to empty and are not validated here, so
		/// an unset id and an explicit empty id look the same after a round trip.
		/// </summary>
		[SerializeField]
		private string _NPCConfigID = "";
		[SerializeField]
		private string _eventCampaignConfigID = "";
		/// <summary>
		/// Bools are written as varints; false equals the DefaultValue and is not written, so only
		/// true values take space.
		/// </summary>
		[SerializeField]
		private bool _isABossOfEvent = false;
		[SerializeField]
		private string _countryCode = "";
		[SerializeField]
		private string _firstName = "";
		[SerializeField]
		private string _lastName = "";
		[SerializeField]
		private string _eventPortraitID = "";

		/// <summary>
		/// Unlike most members of this class, this list has no setter: protobuf-net and the Unity
		/// serializer fill the instance created here.
		/// </summary>
		[SerializeField]
		private List<string> _portraitListIDBodyPartsExtra = new List<string>();
		[SerializeField]
		private string _playStyle = "";
		/// <summary>
		/// Defaults to NoNPCWinTag in both the initializer and DefaultValue, so a parameter set
		/// that never sets it reads back with that tag.
		/// </summary>
		[SerializeField]
		private NPCWinTag _winAgainstTag = NPCWinTag.NoNPCWinTag;
		[SerializeField]
		private int _tennisLevelConfigParameter = default(int);
		/// <summary>
		/// rankParameter1 and rankParameter2 are separate ints with default 0; nothing here orders
		/// them or checks them against tennisLevelConfigParameter.
		/// </summary>
		[SerializeField]
		private int _rankParameter1 = default(int);

		[SerializeField]
		private int _rankParameter2 = default(int);
		[SerializeField]
		private bool _canBePickedTwiceRow = false;
		[SerializeField]
		private string _alternativePortraitSpriteId = "";
		/// <summary>
		/// Tag 16 is the highest tag used in this class; a new member needs an unused tag, as
		/// reusing a number would mix its data with an existing field.
		/// </summary>
		[SerializeField]
		private string _alternativeThreeLettersId = "";
	

		public static implicit operator bool(NPCEventParameters exists)
		{
			return exists != null;
		}

		
		[ProtoMember(1, IsRequired = false, Name=@"NPCConfigID", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string NPCConfigID
		{
			get { return _NPCConfigID; }
			set { _NPCConfigID = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"eventCampaignConfigID", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string eventCampaignConfigID
		{
			get { return _eventCampaignConfigID; }
			set { _eventCampaignConfigID = value; }
		}
		[ProtoMember(3, IsRequired = false, Name=@"isABossOfEvent", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(false)]
		public bool isABossOfEvent
		{
			get { return _isABossOfEvent; }
			set { _isABossOfEvent = value; }
		}
		[ProtoMember(4, IsRequired = false, Name=@"countryCode", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string countryCode
		{
			get { return _countryCode; }
			set { _countryCode = value; }
		}
		[ProtoMember(5, IsRequired = false, Name=@"firstName", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string firstName
		{
			get { return _firstName; }
			set { _firstName = value; }
		}
		[ProtoMember(6, IsRequired = false, Name=@"lastName", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string lastName
		{
			get { return _lastName; }
			set { _lastName = value; }
		}
		[ProtoMember(7, IsRequired = false, Name=@"eventPortraitID", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string eventPortraitID
		{
			get { return _eventPortraitID; }
			set { _eventPortraitID = value; }
		}
		/// <summary>
		/// Tag 8 sits between the scalar tags; protobuf-net writes members in tag order, so the
		/// list lands between eventPortraitID and playStyle on the wire.
		/// </summary>
		[ProtoMember(8, Name=@"portraitListIDBodyPartsExtra", DataFormat = DataFormat.Default)]
		public List<string> portraitListIDBodyPartsExtra
		{
			get { return _portraitListIDBodyPartsExtra; }
		}
		[ProtoMember(9, IsRequired = false, Name=@"playStyle", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string playStyle
		{
			get { return _playStyle; }
			set { _playStyle = value; }
		}
		[ProtoMember(10, IsRequired = false, Name=@"winAgainstTag", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(NPCWinTag.NoNPCWinTag)]
		public NPCWinTag winAgainstTag
		{
			get { return _winAgainstTag; }
			set { _winAgainstTag = value; }
		}
		[ProtoMember(11, IsRequired = false, Name=@"tennisLevelConfigParameter", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int tennisLevelConfigParameter
		{
			get { return _tennisLevelConfigParameter; }
			set { _tennisLevelConfigParameter = value; }
		}
		[ProtoMember(12, IsRequired = false, Name=@"rankParameter1", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int rankParameter1
		{
			get { return _rankParameter1; }
			set { _rankParameter1 = value; }
		}
		[ProtoMember(13, IsRequired = false, Name=@"rankParameter2", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
		public int rankParameter2
		{
			get { return _rankParameter2; }
			set { _rankParameter2 = value; }
		}
		[ProtoMember(14, IsRequired = false, Name=@"canBePickedTwiceRow", DataFormat = DataFormat.Default)]
				[System.ComponentModel.DefaultValue(false)]
		public bool canBePickedTwiceRow
		{
			get { return _canBePickedTwiceRow; }
			set { _canBePickedTwiceRow = value; }
		}
		[ProtoMember(15, IsRequired = false, Name=@"alternativePortraitSpriteId", DataFormat = DataFormat.Default)]
				[System.ComponentModel.DefaultValue("")]
		public string alternativePortraitSpriteId
		{
			get { return _alternativePortraitSpriteId; }
			set { _alternativePortraitSpriteId = value; }
		}
		[ProtoMember(16, IsRequired = false, Name=@"alternativeThreeLettersId", DataFormat = DataFormat.Default)]
				[System.ComponentModel.DefaultValue("")]
		public string alternativeThreeLettersId
		{
			get { return _alternativeThreeLettersId; }
			set { _alternativeThreeLettersId = value; }
		}
	
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}


	//-------------------------------- Class: NPCEventPortrait  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"NPCEventPortrait")]
	public class NPCEventPortrait : IExtensible
	{
		public NPCEventPortrait() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		[SerializeField]
		private string _eventPortraitID = "";

		/// <summary>
		/// Holds part ids in the order given, and protobuf-net appends to this list when reading,
		/// so reading twice into the same object doubles the entries.
		/// </summary>
		[SerializeField]
		private List<string> _portraitListIDBodyParts = new List<string>();
	

		public static implicit operator bool(NPCEventPortrait exists)
		{
			return exists != null;
		}

		
		[ProtoMember(1, IsRequired = false, Name=@"eventPortraitID", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string eventPortraitID
		{
			get { return _eventPortraitID; }
			set { _eventPortraitID = value; }
		}
		[ProtoMember(2, Name=@"portraitListIDBodyParts", DataFormat = DataFormat.Default)]
		public List<string> portraitListIDBodyParts
		{
			get { return _portraitListIDBodyParts; }
		}
	
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}


	//-------------------------------- Class: NPCEventTennisLevel  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"NPCEventTennisLevel")]
	public class NPCEventTennisLevel : IExtensible
	{
		public NPCEventTennisLevel() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// Groups two tables under one campaign id: a list of interval rows and a list of
		/// ranking-weight rows, each read and written as nested messages.
		/// </summary>
		[SerializeField]
		private string _eventCampaignID = "";

		/// <summary>
		/// Interval rows are kept in list order; nothing here sorts them or checks that
		/// neighbouring intervals do not overlap.
		/// </summary>
		[SerializeField]
		private List<NPCEventTennisLevelInterval> _npcTennisLevelInterval = new List<NPCEventTennisLevelInterval>();

		/// <summary>
		/// Repartition rows are kept as given, and their weights are not normalised or summed here.
		/// </summary>
		[SerializeField]
		private List<NPCEventTennisLevelRepartition> _npcEventTennisLevelRepartition = new List<NPCEventTennisLevelRepartition>();
	

		public static implicit operator bool(NPCEventTennisLevel exists)
		{
			return exists != null;
		}

		
		[ProtoMember(1, IsRequired = false, Name=@"eventCampaignID", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string eventCampaignID
		{
			get { return _eventCampaignID; }
			set { _eventCampaignID = value; }
		}
		[ProtoMember(2, Name=@"npcTennisLevelInterval", DataFormat = DataFormat.Default)]
		public List<NPCEventTennisLevelInterval> npcTennisLevelInterval
		{
			get { return _npcTennisLevelInterval; }
		}
		[ProtoMember(3, Name=@"npcEventTennisLevelRepartition", DataFormat = DataFormat.Default)]
		public List<NPCEventTennisLevelRepartition> npcEventTennisLevelRepartition
		{
			get { return _npcEventTennisLevelRepartition; }
		}
	
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}


	//-------------------------------- Class: NPCEventTennisLevelInterval  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"NPCEventTennisLevelInterval")]
	public class NPCEventTennisLevelInterval : IExtensible
	{
		public NPCEventTennisLevelInterval() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// Three independent floats stored as four raw bytes each; nothing here requires min to be
		/// at most the player value or the player value to be at most max.
		/// </summary>
		[SerializeField]
		private float _tennisLevelMin = default(float);
		[SerializeField]
		private float _tennisLevelPlayer = default(float);
		[SerializeField]
		private float _tennisLevelMax = default(float);
	

		public static implicit operator bool(NPCEventTennisLevelInterval exists)
		{
			return exists != null;
		}

		
		[ProtoMember(1, IsRequired = false, Name=@"tennisLevelMin", DataFormat = DataFormat.FixedSize)]
		[System.ComponentModel.DefaultValue(default(float))]
		public float tennisLevelMin
		{
			get { return _tennisLevelMin; }
			set { _tennisLevelMin = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"tennisLevelPlayer", DataFormat = DataFormat.FixedSize)]
				[System.ComponentModel.DefaultValue(default(float))]
		public float tennisLevelPlayer
		{
			get { return _tennisLevelPlayer; }
			set { _tennisLevelPlayer = value; }
		}
		[ProtoMember(3, IsRequired = false, Name=@"tennisLevelMax", DataFormat = DataFormat.FixedSize)]
				[System.ComponentModel.DefaultValue(default(float))]
		public float tennisLevelMax
		{
			get { return _tennisLevelMax; }
			set { _tennisLevelMax = value; }
		}
	
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}


	//-------------------------------- Class: NPCEventTennisLevelRepartition  ---------------------------------------------------
	[System.Serializable, ProtoContract(Name=@"NPCEventTennisLevelRepartition")]
	public class NPCEventTennisLevelRepartition : IExtensible
	{
		public NPCEventTennisLevelRepartition() {}

	
		private ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// A ranking paired with a float weight; duplicate rankings in one list are not rejected
		/// here.
		/// </summary>
		[SerializeField]
		private int _ranking = default(int);
		[SerializeField]
		private float _weight = default(float);
	

		public static implicit operator bool(NPCEventTennisLevelRepartition exists)
		{
			return exists != null;
		}

		
		[ProtoMember(1, IsRequired = false, Name=@"ranking", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int ranking
		{
			get { return _ranking; }
			set { _ranking = value; }
		}
		/// <summary>
		/// FixedSize keeps the exact float bits, so a weight such as 0.25 reads back unchanged; a
		/// weight of 0 is not written and comes back as 0 from the initializer.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"weight", DataFormat = DataFormat.FixedSize)]
				[System.ComponentModel.DefaultValue(default(float))]
		public float weight
		{
			get { return _weight; }
			set { _weight = value; }
		}
	
		/// <summary>
		/// Same extension hook as the other classes: unknown fields from newer data are kept in
		/// extensionObject and written back out.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}
}
