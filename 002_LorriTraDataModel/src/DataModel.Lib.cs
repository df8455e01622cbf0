/*
 * Holds four game-data records that protobuf-net reads and writes by field tag: a soft-currency
 * reward configuration, a match stat definition, a set of stat probability weights, and a tactic
 * card class with its nested trigger and effect records. Each record also carries Unity
 * SerializeField markers on its private fields, so the same values can be stored by Unity's own
 * serializer. Every class keeps a protobuf extension object, so fields with tags it does not
 * declare are kept rather than lost. Only the tactic card class has logic beyond storage: it
 * builds its base effect list from a JSON array and checks those effects for a freeze aimed at the
 * opponent.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	#region MatchSoftCurrencyConfiguration
	/// <summary>
	/// Nine scalar settings: an id string, six float factors and rewards, and an int rank range; no
	/// member checks the values or how they relate to each other.
	/// </summary>
	[System.Serializable()]
	[ProtoContract(Name=@"MatchSoftCurrencyConfiguration")]
	public class MatchSoftCurrencyConfiguration : global::ProtoBuf.IExtensible
	{

		#region Constructors

		/// <summary>
		/// Lets an instance be tested directly in a condition; the result is true for any non-null
		/// reference, whatever its field values.
		/// </summary>
		public static implicit operator bool(MatchSoftCurrencyConfiguration exists)
		{return exists != null;}

		#endregion

		#region Attributes

		/// <summary>
		/// Stays null until protobuf-net asks for it with createIfMissing set; it then holds the
		/// data of any wire fields this class does not declare, so they are written back on the
		/// next serialize.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Each initializer matches the DefaultValue on its property. protobuf-net does not write a
		/// value equal to DefaultValue, and on read the field keeps its initializer, so if the two
		/// differ, a value equal to DefaultValue would come back as the initializer instead.
		/// </summary>
		[UnityEngine.SerializeField()]
		private string _matchSCConfigurationID = "";
		[UnityEngine.SerializeField()]
		private float _victoryFactor = 0f;
		[UnityEngine.SerializeField()]
		private float _defeatFactor = 0f;
		[UnityEngine.SerializeField()]
		private float _minimalBaseReward = 0f;
		[UnityEngine.SerializeField()]
		private float _resultBaseReward = 0f;
		[UnityEngine.SerializeField()]
		private float _victoryRoundFactor = 0f;
		[UnityEngine.SerializeField()]
		private float _defeatRoundFactor = 0f;
		[UnityEngine.SerializeField()]
		private int _minRank = 0;
		[UnityEngine.SerializeField()]
		private int _maxRank = 0;

		#endregion

		#region Getter/Setter

		/// <summary>
		/// The number in ProtoMember is the field's identity on the wire, not the property name or
		/// its order in the class; changing a number or a DataFormat makes data already serialized
		/// read into the wrong member or fail to read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchSCConfigurationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string matchSCConfigurationID
		{
			get { return _matchSCConfigurationID; }
			set { _matchSCConfigurationID = value; }
		}
		/// <summary>
		/// FixedSize stores the float as four bytes, the standard protobuf encoding for a 32-bit
		/// float.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"victoryFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float victoryFactor
		{
			get { return _victoryFactor; }
			set { _victoryFactor = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"defeatFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float defeatFactor
		{
			get { return _defeatFactor; }
			set { _defeatFactor = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"minimalBaseReward", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float minimalBaseReward
		{
			get { return _minimalBaseReward; }
			set { _minimalBaseReward = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"resultBaseReward", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float resultBaseReward
		{
			get { return _resultBaseReward; }
			set { _resultBaseReward = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"victoryRoundFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float victoryRoundFactor
		{
			get { return _victoryRoundFactor; }
			set { _victoryRoundFactor = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"defeatRoundFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float defeatRoundFactor
		{
			get { return _defeatRoundFactor; }
			set { _defeatRoundFactor = value; }
		}
		/// <summary>
		/// TwosComplement writes the int as a plain varint: small positive ranks take one or two
		/// bytes, while any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"minRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minRank
		{
			get { return _minRank; }
			set { _minRank = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"maxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRank
		{
			get { return _maxRank; }
			set { _maxRank = value; }
		}

		#endregion

		#region Base

		/// <summary>
		/// Explicit interface implementation, so the method is reached only through IExtensible; it
		/// passes the field by ref so the helper can create and store the extension object on first
		/// use.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		#endregion
	}
	#endregion

	#region MatchStatDefinition
	/// <summary>
	/// Six settings for one match stat, keyed by id: int weights and modifier, a display time, an
	/// int flag-like count and a float cooldown, all stored as given.
	/// </summary>
	[System.Serializable()]
	[ProtoContract(Name = @"MatchStatDefinition")]
	public class MatchStatDefinition : global::ProtoBuf.IExtensible
	{

		#region Constructors

		public static implicit operator bool(MatchStatDefinition exists)
		{return exists != null;}

		#endregion

		#region Attributes

		private global::ProtoBuf.IExtension extensionObject;
		[UnityEngine.SerializeField()]
		private string _id = "";
		[UnityEngine.SerializeField()]
		private int _baseWeight = 0;
		[UnityEngine.SerializeField()]
		private int _alreadyTriggeredModifier = 0;
		[UnityEngine.SerializeField()]
		private float _timeToBeDisplayed = 0f;
		[UnityEngine.SerializeField()]
		private int _endlessRallyBeingUsed = 0;
		[UnityEngine.SerializeField()]
		private float _cooldown = 0f;

		#endregion

		#region Getter/Setter

		/// <summary>
		/// Tags 1 to 6 follow declaration order here; the ints use varint encoding and the floats
		/// the four-byte fixed form, the same scheme as the currency configuration.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		[ProtoMember(2, IsRequired = false, Name = @"baseWeight", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int baseWeight
		{
			get { return _baseWeight; }
			set { _baseWeight = value; }
		}
		[ProtoMember(3, IsRequired = false, Name = @"alreadyTriggeredModifier", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int alreadyTriggeredModifier
		{
			get { return _alreadyTriggeredModifier; }
			set { _alreadyTriggeredModifier = value; }
		}
		[ProtoMember(4, IsRequired = false, Name = @"timeToBeDisplayed", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float timeToBeDisplayed
		{
			get { return _timeToBeDisplayed; }
			set { _timeToBeDisplayed = value; }
		}
		[ProtoMember(5, IsRequired = false, Name = @"endlessRallyBeingUsed", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int endlessRallyBeingUsed
		{
			get { return _endlessRallyBeingUsed; }
			set { _endlessRallyBeingUsed = value; }
		}
		[ProtoMember(6, IsRequired = false, Name = @"cooldown", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float cooldown
		{
			get { return _cooldown; }
			set { _cooldown = value; }
		}

		#endregion

		#region Base

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		#endregion
	}
	#endregion

	#region MatchStatProbability
	/// <summary>
	/// Six independent int weights stored as given; nothing here adds them up or turns them into a
	/// probability.
	/// </summary>
	[System.Serializable()]
	[ProtoContract(Name = @"MatchStatProbability")]
	public class MatchStatProbability : global::ProtoBuf.IExtensible
	{

		#region Constructors

		public static implicit operator bool(MatchStatProbability exists)
		{return exists != null;}

		#endregion

		#region Attributes

		private global::ProtoBuf.IExtension extensionObject;
		[UnityEngine.SerializeField()]
		private int _weightZeroTactics = 0;
		[UnityEngine.SerializeField()]
		private int _set1 = 0;
		[UnityEngine.SerializeField()]
		private int _set2 = 0;
		[UnityEngine.SerializeField()]
		private int _set3 = 0;
		[UnityEngine.SerializeField()]
		private int _noStats = 0;
		[UnityEngine.SerializeField()]
		private int _baseProba = 0;

		#endregion

		#region Getter/Setter

		/// <summary>
		/// All six members use TwosComplement varints with a default of 0, so a weight left at 0 is
		/// not written at all and reads back as 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"weightZeroTactics", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int weightZeroTactics
		{
			get { return _weightZeroTactics; }
			set { _weightZeroTactics = value; }
		}
		[ProtoMember(2, IsRequired = false, Name = @"set1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int set1
		{
			get { return _set1; }
			set { _set1 = value; }
		}
		[ProtoMember(3, IsRequired = false, Name = @"set2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int set2
		{
			get { return _set2; }
			set { _set2 = value; }
		}
		[ProtoMember(4, IsRequired = false, Name = @"set3", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int set3
		{
			get { return _set3; }
			set { _set3 = value; }
		}
		[ProtoMember(5, IsRequired = false, Name = @"noStats", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int noStats
		{
			get { return _noStats; }
			set { _noStats = value; }
		}
		[ProtoMember(6, IsRequired = false, Name = @"baseProba", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int baseProba
		{
			get { return _baseProba; }
			set { _baseProba = value; }
		}

		#endregion

		#region Base

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		#endregion
	}
	#endregion

	#region MatchTacticCardClass
	/// <summary>
	/// Definition of one tactic card: ids for text and art, level and cooldown, a base effect list,
	/// optional favorable and unfavorable triggers that each come with their own effect list, and
	/// training class ids the card requires.
	/// </summary>
	[System.Serializable()]
	[ProtoContract(Name = @"MatchTacticCardClass")]
	public class MatchTacticCardClass : global::ProtoBuf.IExtensible
	{

		#region Constructors

		public static implicit operator bool(MatchTacticCardClass exists)
		{return exists != null;}

		#endregion

		#region Nested Classes

		/// <summary>
		/// Condition attached to a card as its favorable or unfavorable trigger; trigger picks the
		/// kind of context, and the other members carry the values that kind of context is matched
		/// against or shown with.
		/// </summary>
		[System.Serializable()]
		[ProtoContract(Name = @"ContextTrigger")]
		public class ContextTrigger : global::ProtoBuf.IExtensible
		{

			#region Constructors

			public static implicit operator bool(ContextTrigger exists)
			{return exists != null;}

			#endregion

			#region Attributes

			private global::ProtoBuf.IExtension extensionObject;
			[UnityEngine.SerializeField()]
			private ContextTriggerType _trigger = ContextTriggerType.None;
			[UnityEngine.SerializeField()]
			private string _surfaceId = "";
			[UnityEngine.SerializeField()]
			private int _feedbackStaffCategory = 0;
			/// <summary>
			/// Created empty with the object, so the getter below never returns null for an
			/// instance built by its constructor.
			/// </summary>
			[UnityEngine.SerializeField()]
			private System.Collections.Generic.List<string> _feedbackTextId = new System.Collections.Generic.List<string>();
			[UnityEngine.SerializeField()]
			private int _duration = 0;
			[UnityEngine.SerializeField()]
			private int _energyLevel = 0;
			[UnityEngine.SerializeField()]
			private string _target = "";

			#endregion

			#region Getter/Setter

			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"trigger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(global::LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.None)]
			public ContextTriggerType trigger
			{
				get { return _trigger; }
				set { _trigger = value; }
			}
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"surfaceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string surfaceId
			{
				get { return _surfaceId; }
				set { _surfaceId = value; }
			}
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"feedbackStaffCategory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int feedbackStaffCategory
			{
				get { return _feedbackStaffCategory; }
				set { _feedbackStaffCategory = value; }
			}
			/// <summary>
			/// No setter and no DefaultValue: protobuf-net treats this as a repeated field and adds
			/// the read strings to the list the getter returns, so the list has to exist before
			/// deserialization, which its initializer ensures.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, Name = @"feedbackTextId", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public System.Collections.Generic.List<string> feedbackTextId
			{
				get { return _feedbackTextId; }
			}
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int duration
			{
				get { return _duration; }
				set { _duration = value; }
			}
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"energyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int energyLevel
			{
				get { return _energyLevel; }
				set { _energyLevel = value; }
			}
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string target
			{
				get { return _target; }
				set { _target = value; }
			}

			#endregion

			#region Base

			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			#endregion
		}

		/// <summary>
		/// One effect of a card: a chance value, an energy amount, the player it applies to, a
		/// float tennis level shift and a freeze switch.
		/// </summary>
		[System.Serializable()]
		[ProtoContract(Name = @"Effect")]
		public class Effect : global::ProtoBuf.IExtensible
		{

			#region Constructors

			public static implicit operator bool(Effect exists)
			{return exists != null;}

			#endregion

			#region Attributes

			private global::ProtoBuf.IExtension extensionObject;
			[UnityEngine.SerializeField()]
			private int _probability = 0;
			[UnityEngine.SerializeField()]
			private int _usedEnergy = 0;
			/// <summary>
			/// Self is both the initializer and the DefaultValue, so an effect read without tag 6
			/// targets Self.
			/// </summary>
			[UnityEngine.SerializeField()]
			private MatchPlayerTarget _targetPlayer = MatchPlayerTarget.Self;
			[UnityEngine.SerializeField()]
			private float _tennisLevelOffset = 0f;
			[UnityEngine.SerializeField()]
			private bool _freezeEffect = false;

			#endregion

			#region Getter/Setter

			/// <summary>
			/// Stored as given by protobuf; only BaseEffectCSVDeserialize rewrites 0 to 100, and
			/// only for base effects.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int probability
			{
				get { return _probability; }
				set { _probability = value; }
			}
			/// <summary>
			/// Tags 2 to 4 are not used by any member of Effect; a new member must take a number no
			/// member here uses. ZigZag encoding keeps a negative energy such as -3 to one byte
			/// instead of ten.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"usedEnergy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int usedEnergy
			{
				get { return _usedEnergy; }
				set { _usedEnergy = value; }
			}
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"targetPlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(global::LorriTra.DataModel.MatchPlayerTarget.Self)]
			public MatchPlayerTarget targetPlayer
			{
				get { return _targetPlayer; }
				set { _targetPlayer = value; }
			}
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"tennisLevelOffset", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			[global::System.ComponentModel.DefaultValue(default(float))]
			public float tennisLevelOffset
			{
				get { return _tennisLevelOffset; }
				set { _tennisLevelOffset = value; }
			}
			/// <summary>
			/// A bool with DataFormat.Default is written as a varint 0 or 1, and false is skipped
			/// because it equals the DefaultValue.
			/// </summary>
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"freezeEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool freezeEffect
			{
				get { return _freezeEffect; }
				set { _freezeEffect = value; }
			}

			#endregion

			#region Base

			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			#endregion
		}

		/// <summary>
		/// The ProtoEnum values are what goes on the wire, so renaming a member is harmless but
		/// renumbering one changes what stored triggers mean; None, value 0, is the initializer
		/// used by ContextTrigger.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"ContextTriggerType")]
		public enum ContextTriggerType
		{
			[global::ProtoBuf.ProtoEnum(Name = @"None", Value = 0)]
			None = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"Surface", Value = 1)]
			Surface = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"TieBreak", Value = 2)]
			TieBreak = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"FinalSet", Value = 3)]
			FinalSet = 3,
			[global::ProtoBuf.ProtoEnum(Name = @"LowEnergy", Value = 4)]
			LowEnergy = 4,
			[global::ProtoBuf.ProtoEnum(Name = @"LowTL", Value = 5)]
			LowTL = 5,
			[global::ProtoBuf.ProtoEnum(Name = @"HighTL", Value = 6)]
			HighTL = 6,
		}
		/// <summary>
		/// Has no member for 0, so a variable of this type left at its default holds 0, which
		/// matches none of these names.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"ConditionType")]
		public enum ConditionType
		{
			[global::ProtoBuf.ProtoEnum(Name = @"PlayerStateValue", Value = 1)]
			PlayerStateValue = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"PlayerEnergyLevel", Value = 2)]
			PlayerEnergyLevel = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"PlayerLeading", Value = 3)]
			PlayerLeading = 3,
			[global::ProtoBuf.ProtoEnum(Name = @"PlayerStatesCount", Value = 4)]
			PlayerStatesCount = 4,
			[global::ProtoBuf.ProtoEnum(Name = @"KeyTime", Value = 5)]
			KeyTime = 5,
		}
		#endregion

		#region Attributes

		private global::ProtoBuf.IExtension extensionObject;
		[UnityEngine.SerializeField()]
		private string _matchTacticCardClassId = "";
		[UnityEngine.SerializeField()]
		private string _matchTacticCardId = "";
		[UnityEngine.SerializeField()]
		private string _iconId = "";
		[UnityEngine.SerializeField()]
		private int _level = 0;
		[UnityEngine.SerializeField()]
		private int _cooldown = 0;
		/// <summary>
		/// Filled either by protobuf, which adds to this list, or by BaseEffectCSVDeserialize,
		/// which replaces it with a new list.
		/// </summary>
		[UnityEngine.SerializeField()]
		private System.Collections.Generic.List<global::LorriTra.DataModel.MatchTacticCardClass.Effect> _baseEffects = new System.Collections.Generic.List<global::LorriTra.DataModel.MatchTacticCardClass.Effect>();
		[UnityEngine.SerializeField()]
		private string _titleId = "";
		[UnityEngine.SerializeField()]
		private bool _ignoreCooldown = false;
		[UnityEngine.SerializeField()]
		private string _frameLevelSpriteId = "";
		[UnityEngine.SerializeField()]
		private string _skinId = "";
		[UnityEngine.SerializeField()]
		private System.Collections.Generic.List<string> _requiredTrainingClassIds = new System.Collections.Generic.List<string>();
		[UnityEngine.SerializeField()]
		private string _descrId = "";
		[UnityEngine.SerializeField()]
		private string _contextualBehaviourID = "";
		/// <summary>
		/// Null means the card has no favorable trigger; the DefaultValue(null) on the property
		/// matches this, and protobuf-net writes nothing for a null reference anyway.
		/// </summary>
		[UnityEngine.SerializeField()]
		private global::LorriTra.DataModel.MatchTacticCardClass.ContextTrigger _favorableTrigger = null;
		[UnityEngine.SerializeField()]
		private System.Collections.Generic.List<global::LorriTra.DataModel.MatchTacticCardClass.Effect> _favorableEffects = new System.Collections.Generic.List<MatchTacticCardClass.Effect>();
		[UnityEngine.SerializeField()]
		private global::LorriTra.DataModel.MatchTacticCardClass.ContextTrigger _unfavorableTrigger = null;
		[UnityEngine.SerializeField()]
		private System.Collections.Generic.List<global::LorriTra.DataModel.MatchTacticCardClass.Effect> _unfavorableEffects = new System.Collections.Generic.List<MatchTacticCardClass.Effect>();
		[UnityEngine.SerializeField()]
		private int _duration = 0;
		[UnityEngine.SerializeField()]
		private bool _showOnlyWhenPossessed = false;
		[UnityEngine.SerializeField()]
		private int _priorityPickTacticFinalSet = 0;
		[UnityEngine.SerializeField()]
		private string _matchTacticCardFamily = "";

		#endregion

		#region Getter/Setter

		[ProtoMember(1, IsRequired = false, Name = @"matchTacticCardClassId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string matchTacticCardClassId
		{
			get { return _matchTacticCardClassId; }
			set { _matchTacticCardClassId = value; }
		}
		[ProtoMember(2, IsRequired = false, Name = @"matchTacticCardId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string matchTacticCardId
		{
			get { return _matchTacticCardId; }
			set { _matchTacticCardId = value; }
		}
		[ProtoMember(3, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		/// <summary>
		/// level and cooldown on the card use ZigZag, unlike the TwosComplement used for duration
		/// and priorityPickTacticFinalSet, so each member must keep its own format to stay
		/// readable.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		[ProtoMember(5, IsRequired = false, Name = @"cooldown", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int cooldown
		{
			get { return _cooldown; }
			set { _cooldown = value; }
		}
		/// <summary>
		/// Getter only, like the other lists on this class; code that keeps this list across a call
		/// to BaseEffectCSVDeserialize holds the old list, not the new one.
		/// </summary>
		[ProtoMember(6, Name = @"baseEffects", DataFormat = DataFormat.Default)]
		public List<Effect> baseEffects
		{
			get { return _baseEffects; }
		}
  
		[ProtoMember(7, IsRequired = false, Name = @"titleId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}
		[ProtoMember(8, IsRequired = false, Name = @"ignoreCooldown", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool ignoreCooldown
		{
			get { return _ignoreCooldown; }
			set { _ignoreCooldown = value; }
		}
		/// <summary>
		/// Tag 28 sits between tags 8 and 9 in the source; protobuf-net matches by number, so this
		/// placement has no effect on the wire.
		/// </summary>
		[ProtoMember(28, IsRequired = false, Name = @"frameLevelSpriteId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string frameLevelSpriteId
		{
			get { return _frameLevelSpriteId; }
			set { _frameLevelSpriteId = value; }
		}
		[ProtoMember(9, IsRequired = false, Name = @"skinId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string skinId
		{
			get { return _skinId; }
			set { _skinId = value; }
		}
		[ProtoMember(20, Name = @"requiredTrainingClassIds", DataFormat = DataFormat.Default)]
		public List<string> requiredTrainingClassIds
		{
			get { return _requiredTrainingClassIds; }
		}
  
		[ProtoMember(21, IsRequired = false, Name = @"descrId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string descrId
		{
			get { return _descrId; }
			set { _descrId = value; }
		}
		[ProtoMember(22, IsRequired = false, Name = @"contextualBehaviourID", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string contextualBehaviourID
		{
			get { return _contextualBehaviourID; }
			set { _contextualBehaviourID = value; }
		}
		/// <summary>
		/// Paired with favorableEffects by their names; nothing here links the two, so a trigger
		/// can be set with an empty effect list or the reverse.
		/// </summary>
		[ProtoMember(23, IsRequired = false, Name = @"favorableTrigger", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ContextTrigger favorableTrigger
		{
			get { return _favorableTrigger; }
			set { _favorableTrigger = value; }
		}
		[ProtoMember(24, Name = @"favorableEffects", DataFormat = DataFormat.Default)]
		public List<Effect> favorableEffects
		{
			get { return _favorableEffects; }
		}
  
		[ProtoMember(25, IsRequired = false, Name = @"unfavorableTrigger", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ContextTrigger unfavorableTrigger
		{
			get { return _unfavorableTrigger; }
			set { _unfavorableTrigger = value; }
		}
		[ProtoMember(26, Name = @"unfavorableEffects", DataFormat = DataFormat.Default)]
		public List<Effect> unfavorableEffects
		{
			get { return _unfavorableEffects; }
		}
  
		[ProtoMember(27, IsRequired = false, Name = @"duration", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int duration
		{
			get { return _duration; }
			set { _duration = value; }
		}
		[ProtoMember(29, IsRequired = false, Name = @"showOnlyWhenPossessed", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool showOnlyWhenPossessed
		{
			get { return _showOnlyWhenPossessed; }
			set { _showOnlyWhenPossessed = value; }
		}
		[ProtoMember(30, IsRequired = false, Name = @"priorityPickTacticFinalSet", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int priorityPickTacticFinalSet
		{
			get { return _priorityPickTacticFinalSet; }
			set { _priorityPickTacticFinalSet = value; }
		}
		[ProtoMember(31, IsRequired = false, Name = @"matchTacticCardFamily", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string matchTacticCardFamily
		{
			get { return _matchTacticCardFamily; }
			set { _matchTacticCardFamily = value; }
		}

		#endregion

		#region Base

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		#endregion

		#region CSV Deserialization
		
		/// <summary>
		/// Builds the base effects from a JSON array text. Helpers.GetJsonArray turns the text into
		/// Effect objects, a probability of 0 is then replaced with 100, and the result becomes a
		/// new list, so any base effects held before are dropped rather than merged.
		/// </summary>
		void BaseEffectCSVDeserialize(string value)
		{
			Effect[] effects = Helpers.GetJsonArray<Effect>(value);
			for (int i = 0; i < effects.Length; i++)
			{
				// 0 is also the value an Effect holds when its probability was never set, so an
				// effect given no probability ends up at 100: for example, probabilities 0 and 40
				// become 100 and 40.
				if (effects[i].probability == 0)
				{
					effects[i].probability = 100;
				}
			}
			
			// Copies the array into a fresh List so the field holds a resizable list rather than
			// the array from the parser.
			_baseEffects = new List<Effect>(effects);
		}

		#endregion

		#region Utilities

		/// <summary>
		/// Looks only at baseEffects; effects in favorableEffects and unfavorableEffects are not
		/// checked, however they are set.
		/// </summary>
		public bool HasFreezeEffectOnOpponent()
		{
			// Returns false on a null list the same way as on an empty one, so callers never need
			// their own null check.
			if (baseEffects == null)
				return false;
			
			for (int i = 0; i < baseEffects.Count; i++)
			{
				// Both conditions must hold on the same effect: a list with a freeze on Self and a
				// non-freeze on Other gives false, while one effect with freezeEffect true and
				// target Other gives true at once.
				if (baseEffects[i].freezeEffect && baseEffects[i].targetPlayer == MatchPlayerTarget.Other)
					return true;
			}

			// Reached when no effect matched, including the case of an empty list.
			return false;
		}

		#endregion
		
	}
	#endregion
}
