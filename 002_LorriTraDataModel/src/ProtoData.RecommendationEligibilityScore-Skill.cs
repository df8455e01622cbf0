/*
 * Declares protobuf-net message contracts that Unity can also serialize. Each one keeps its data
 * in a private [SerializeField] field behind a public property that carries the ProtoMember tag.
 * Protobuf-net reads and writes through the properties and matches wire fields by tag number
 * alone. Unity's serializer works on the underscored fields, so renaming a backing field affects
 * Unity data, while changing a tag breaks binary compatibility. SetLog alone adds behavior: a
 * factory that fills its nested objects, and helpers that grow its event index list and fold
 * per-game statistics into its totals.
 */
namespace LorriTra.DataModel
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;

	using global::ProtoBuf;
	using global::UnityEngine;

	/// <summary>
	/// The message name is set explicitly, so renaming the C# class leaves the contract name
	/// unchanged. The four members use tags 1 to 4, and only those numbers matter on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecommendationEligibilityScore")]
	public class RecommendationEligibilityScore : global::ProtoBuf.IExtensible
	{
		

		/// <summary>
		/// Initialized to an empty string rather than null, so a message that omits tag 1 still
		/// yields an empty string after deserialization.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private string _recommendationScoreID = "";
		/// <summary>
		/// With IsRequired false and DefaultValue(""), protobuf-net skips writing this field when
		/// it equals the empty string. The attribute must keep matching the initializer above;
		/// otherwise an omitted value would be read back as the initializer instead of what was
		/// written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recommendationScoreID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string recommendationScoreID
		{
			get { return _recommendationScoreID; }
			set { _recommendationScoreID = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _matchPlayedConditionMetFactor = default(int);
		/// <summary>
		/// TwosComplement writes a plain varint. Small non-negative values take one or two bytes,
		/// but any negative value takes ten because it is sign-extended to 64 bits. Zero matches
		/// the declared default, so it is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"matchPlayedConditionMetFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchPlayedConditionMetFactor
		{
			get { return _matchPlayedConditionMetFactor; }
			set { _matchPlayedConditionMetFactor = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _refEligibilityScore = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refEligibilityScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int refEligibilityScore
		{
			get { return _refEligibilityScore; }
			set { _refEligibilityScore = value; }
		}

		/// <summary>
		/// A repeated field with no setter: protobuf-net appends decoded items into this existing
		/// instance. It must therefore be created by the initializer and never replaced, and
		/// elements keep their wire order, duplicates included.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private global::System.Collections.Generic.List<int> _listOfPointPerConditionsMet = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Repeated members carry no IsRequired or DefaultValue, and an empty list writes nothing.
		/// Each element is encoded as its own varint under tag 4 because the member is not marked
		/// packed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"listOfPointPerConditionsMet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> listOfPointPerConditionsMet
		{
			get { return _listOfPointPerConditionsMet; }
		}

		/// <summary>
		/// Lets callers write if (x) or if (!x) as a null test. It returns false only for a null
		/// reference and inspects no field, so an instance holding nothing but defaults still
		/// converts to true.
		/// </summary>
		public static implicit operator bool(RecommendationEligibilityScore exists)
		{
			return exists != null;
		}

		/// <summary>
		/// Holds wire fields whose tags this contract does not declare, so they survive a
		/// read-then-write round trip. It stays null until protobuf-net asks for it with
		/// createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so it is reachable only through an IExtensible reference. The
		/// helper creates the extension store on demand when asked, and otherwise returns the
		/// current one, which may still be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Same layout as the message above: an ID string, two ints and a repeated int list on tags 1
	/// to 4, with the same default-omission rules.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecommendationEligibilityTactics")]
	public class RecommendationEligibilityTactics : global::ProtoBuf.IExtensible
	{
		

		[global::UnityEngine.SerializeField]
		private string _recommendationMinTacticsID = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recommendationMinTacticsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string recommendationMinTacticsID
		{
			get { return _recommendationMinTacticsID; }
			set { _recommendationMinTacticsID = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _rankMin = default(int);
		/// <summary>
		/// rankMin and rankMax are independent fields, and this class enforces no ordering between
		/// them. Both default to zero, and zero is the value left off the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankMin
		{
			get { return _rankMin; }
			set { _rankMin = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _rankMax = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rankMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankMax
		{
			get { return _rankMax; }
			set { _rankMax = value; }
		}

		[global::UnityEngine.SerializeField]
		private global::System.Collections.Generic.List<int> _listOfTacticMinimums = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Elements are read back in the order they were written, and each is a separate varint; an
		/// empty list contributes no bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"listOfTacticMinimums", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> listOfTacticMinimums
		{
			get { return _listOfTacticMinimums; }
		}

		public static implicit operator bool(RecommendationEligibilityTactics exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// The only declared member is a repeated int list, so an instance with an empty list
	/// serializes to nothing beyond any preserved extension fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReminderCondition")]
	public class ReminderCondition : global::ProtoBuf.IExtensible
	{
		

		[global::UnityEngine.SerializeField]
		private global::System.Collections.Generic.List<int> _reminderICloud = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"reminderICloud", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> reminderICloud
		{
			get { return _reminderICloud; }
		}

		public static implicit operator bool(ReminderCondition exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReminderSystem")]
	public class ReminderSystem : global::ProtoBuf.IExtensible
	{
		

		/// <summary>
		/// Both flags default to false, and false is omitted on the wire. A true value is written
		/// as a one-byte varint under its tag.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private bool _displayNotifSettingsICloud = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"displayNotifSettingsICloud", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool displayNotifSettingsICloud
		{
			get { return _displayNotifSettingsICloud; }
			set { _displayNotifSettingsICloud = value; }
		}

		[global::UnityEngine.SerializeField]
		private bool _displayNotifICloud = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"displayNotifICloud", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool displayNotifICloud
		{
			get { return _displayNotifICloud; }
			set { _displayNotifICloud = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _lastWeekNumberRemindICloud = default(int);
		/// <summary>
		/// Zero is the default and is not written, so a stored zero and an absent field read back
		/// identically.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastWeekNumberRemindICloud", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lastWeekNumberRemindICloud
		{
			get { return _lastWeekNumberRemindICloud; }
			set { _lastWeekNumberRemindICloud = value; }
		}

		public static implicit operator bool(ReminderSystem exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Two independent ints with zero defaults. Nothing in this class ties weight to age or limits
	/// the range of either.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetirementAge")]
	public class RetirementAge : global::ProtoBuf.IExtensible
	{
		

		[global::UnityEngine.SerializeField]
		private int _age = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int age
		{
			get { return _age; }
			set { _age = value; }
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

		public static implicit operator bool(RetirementAge exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// The three unlock ints default to zero and are omitted when zero. A message with only
	/// sectionUnlockId set therefore carries just tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SectionUnlockPlaythroughDefinition")]
	public class SectionUnlockPlaythroughDefinition : global::ProtoBuf.IExtensible
	{
		

		[global::UnityEngine.SerializeField]
		private string _sectionUnlockId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sectionUnlockId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sectionUnlockId
		{
			get { return _sectionUnlockId; }
			set { _sectionUnlockId = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _yearUnlock = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"yearUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int yearUnlock
		{
			get { return _yearUnlock; }
			set { _yearUnlock = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _weekUnlock = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"weekUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int weekUnlock
		{
			get { return _weekUnlock; }
			set { _weekUnlock = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _careerUnlock = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"careerUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int careerUnlock
		{
			get { return _careerUnlock; }
			set { _careerUnlock = value; }
		}

		public static implicit operator bool(SectionUnlockPlaythroughDefinition exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SegmentationCategory")]
	public class SegmentationCategory : global::ProtoBuf.IExtensible
	{
		

		/// <summary>
		/// minAge and maxAge are plain ints with no ordering enforced here, and both are omitted on
		/// the wire when zero.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private int _minAge = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minAge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minAge
		{
			get { return _minAge; }
			set { _minAge = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _maxAge = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxAge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxAge
		{
			get { return _maxAge; }
			set { _maxAge = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _nationality = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nationality", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nationality
		{
			get { return _nationality; }
			set { _nationality = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _gender = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gender
		{
			get { return _gender; }
			set { _gender = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _bundleURL = "";
		/// <summary>
		/// Kept as an opaque string; this class does no parsing or validation of it, and an empty
		/// value is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bundleURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bundleURL
		{
			get { return _bundleURL; }
			set { _bundleURL = value; }
		}

		public static implicit operator bool(SegmentationCategory exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetLog")]
	public class SetLog : global::ProtoBuf.IExtensible
	{
		

		/// <summary>
		/// An initializer and DefaultValue of -1 mark "no winner", and hasAWinner relies on this.
		/// Because -1 equals the default, it is omitted on the wire and restored by the initializer
		/// on read.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private int _winningTeamIndex = -1;
		/// <summary>
		/// ZigZag maps -1 to 1, so when a negative value is written it costs one byte instead of
		/// the ten a TwosComplement varint needs. Changing this DataFormat changes the wire
		/// encoding of the field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"winningTeamIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(-1)]
		public int winningTeamIndex
		{
			get { return _winningTeamIndex; }
			set { _winningTeamIndex = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _winningPlayerIndex = -1;
		/// <summary>
		/// Uses the same -1 convention, but hasAWinner ignores it. AggregatePlayerStatistics reads
		/// the winning player index from each GameLog, not from this field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"winningPlayerIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(-1)]
		public int winningPlayerIndex
		{
			get { return _winningPlayerIndex; }
			set { _winningPlayerIndex = value; }
		}

		/// <summary>
		/// Holds nested GameLog messages in order. AggregatePlayerStatistics does not append here,
		/// so adding a log and folding its statistics are separate calls the caller must make.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private global::System.Collections.Generic.List<GameLog> _gameLogs = new global::System.Collections.Generic.List<GameLog>();
		[global::ProtoBuf.ProtoMember(3, Name=@"gameLogs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GameLog> gameLogs
		{
			get { return _gameLogs; }
		}

		/// <summary>
		/// Starts null. New() replaces it with an empty TeamScores, while a plain constructor call
		/// leaves it null, and a null reference writes nothing under tag 4.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private TeamScores _teamSetScores = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"teamSetScores", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TeamScores teamSetScores
		{
			get { return _teamSetScores; }
			set { _teamSetScores = value; }
		}

		[global::UnityEngine.SerializeField]
		private global::System.Collections.Generic.List<int> _eventIndexes = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Filled by AddEventIndexesRange with consecutive integers. Nothing in this class removes
		/// entries or checks for repeats.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"eventIndexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> eventIndexes
		{
			get { return _eventIndexes; }
		}

		/// <summary>
		/// Null until New() or a caller assigns it. AggregatePlayerStatistics combines into this
		/// value through the PlayerStatistics + operator and assigns the result back.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private PlayerStatistics _playerStatistics = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"playerStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerStatistics playerStatistics
		{
			get { return _playerStatistics; }
			set { _playerStatistics = value; }
		}

		public static implicit operator bool(SetLog exists)
		{
			return exists != null;
		}

		/// <summary>
		/// Use this factory rather than the constructor when the set will be aggregated. It creates
		/// both nested objects; the lists already come from field initializers, and the winner
		/// indexes start at -1.
		/// </summary>
		public static SetLog New() => new SetLog
		{
			playerStatistics = new PlayerStatistics(),
			teamSetScores = new TeamScores(),
		};

		/// <summary>
		/// Checks only the team index. A set with winningPlayerIndex assigned but winningTeamIndex
		/// still -1 reports no winner.
		/// </summary>
		public bool hasAWinner => winningTeamIndex != -1;

		/// <summary>
		/// Appends one index per element of events, counting up from `from`; only events.Count is
		/// read, never the entries. For example, from 5 with three events appends 5, 6 and 7. An
		/// empty list appends nothing, a null list throws NullReferenceException, and overlapping
		/// calls add duplicate indexes.
		/// </summary>
		public void AddEventIndexesRange(int from, List<EventLog> events)
		{
			for (var i = 0; i < events.Count; i++)
			{
				var index = from + i;
				eventIndexes.Add(index);
			}
		}

		/// <summary>
		/// Folds one game into the set totals. A null log is ignored through the implicit bool
		/// conversion. Otherwise the log's statistics are added in, the winning player's GameWon
		/// counter rises by one, and a tie-break also raises that player's TieBreakWon. Calling it
		/// twice with the same log counts the game twice.
		/// </summary>
		public void AggregatePlayerStatistics(GameLog log)
		{
			if (!log) return;
			// += reassigns playerStatistics through the property setter, so the indexer increments
			// below act on the combined result rather than on the previous object.
			playerStatistics += log.playerStatistics;
			playerStatistics[log.winningPlayerIndex, PlayerStatistic.StatisticType.GameWon]++;

			// A tie-break is already counted under GameWon above, so winning one bumps both
			// counters. For example, a tie-break won by player 1 adds one to GameWon and one to
			// TieBreakWon at index 1.
			if (log.gameType == GameLog.GameType.TieBreak)
			{
				playerStatistics[log.winningPlayerIndex, PlayerStatistic.StatisticType.TieBreakWon]++;
			}
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Settings")]
	public class Settings : global::ProtoBuf.IExtensible
	{
		

		/// <summary>
		/// These preference flags default to false, and false is not written, so a fresh Settings
		/// serializes to almost nothing.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private bool _playerWantSound = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerWantSound", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool playerWantSound
		{
			get { return _playerWantSound; }
			set { _playerWantSound = value; }
		}

		[global::UnityEngine.SerializeField]
		private bool _playerWantMusic = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerWantMusic", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool playerWantMusic
		{
			get { return _playerWantMusic; }
			set { _playerWantMusic = value; }
		}

		[global::UnityEngine.SerializeField]
		private bool _playerWantNotification = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerWantNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool playerWantNotification
		{
			get { return _playerWantNotification; }
			set { _playerWantNotification = value; }
		}

		/// <summary>
		/// Defaults to true, and DefaultValue(true) matches, so true is omitted on the wire and
		/// false is the value that gets written. The initializer and the attribute must change
		/// together.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private bool _playerWantMPH = true;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playerWantMPH", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(true)]
		public bool playerWantMPH
		{
			get { return _playerWantMPH; }
			set { _playerWantMPH = value; }
		}

		[global::UnityEngine.SerializeField]
		private float _simulationSpeedMultiplier = 1f;
		/// <summary>
		/// FixedSize writes the float as four raw bytes. A value of exactly 1f equals the default,
		/// so it is omitted and comes back from the initializer. Nothing here limits its range,
		/// including zero or negative values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"simulationSpeedMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(1f)]
		public float simulationSpeedMultiplier
		{
			get { return _simulationSpeedMultiplier; }
			set { _simulationSpeedMultiplier = value; }
		}

		public static implicit operator bool(Settings exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Holds raw ints with no normalisation. Nothing here requires them to sum to a total or to be
	/// non-negative, and their order is preserved as written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShareImageDisplayProbabilities")]
	public class ShareImageDisplayProbabilities : global::ProtoBuf.IExtensible
	{
		

		[global::UnityEngine.SerializeField]
		private global::System.Collections.Generic.List<int> _probabilities = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"probabilities", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> probabilities
		{
			get { return _probabilities; }
		}

		public static implicit operator bool(ShareImageDisplayProbabilities exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// One key/value entry encoded as its own message. Duplicate keys across entries are not
	/// detected here, and a zero key or value is omitted on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShareImageInterviewProbabilitiesKeyValues")]
	public class ShareImageInterviewProbabilitiesKeyValues : global::ProtoBuf.IExtensible
	{
		

		[global::UnityEngine.SerializeField]
		private int _key = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int key
		{
			get { return _key; }
			set { _key = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _valueProbabilities = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"valueProbabilities", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int valueProbabilities
		{
			get { return _valueProbabilities; }
			set { _valueProbabilities = value; }
		}

		public static implicit operator bool(ShareImageInterviewProbabilitiesKeyValues exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShareImageProbabilitiesBonusByInterviewDone")]
	public class ShareImageProbabilitiesBonusByInterviewDone : global::ProtoBuf.IExtensible
	{
		

		[global::UnityEngine.SerializeField]
		private int _numberInterviewsDone = default(int);
		/// <summary>
		/// Both ints default to zero and are left off the wire when zero, so a stored zero and an
		/// absent field read back identically.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"numberInterviewsDone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int numberInterviewsDone
		{
			get { return _numberInterviewsDone; }
			set { _numberInterviewsDone = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _probabilitiesPercentNextInterview = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"probabilitiesPercentNextInterview", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int probabilitiesPercentNextInterview
		{
			get { return _probabilitiesPercentNextInterview; }
			set { _probabilitiesPercentNextInterview = value; }
		}

		public static implicit operator bool(ShareImageProbabilitiesBonusByInterviewDone exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShareImageQuotePlayer")]
	public class ShareImageQuotePlayer : global::ProtoBuf.IExtensible
	{
		

		[global::UnityEngine.SerializeField]
		private string _quoteId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quoteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string quoteId
		{
			get { return _quoteId; }
			set { _quoteId = value; }
		}

		[global::UnityEngine.SerializeField]
		private string _quoteValue = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quoteValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string quoteValue
		{
			get { return _quoteValue; }
			set { _quoteValue = value; }
		}

		/// <summary>
		/// quoteRankMin and quoteRankMax are independent, and no ordering between them is enforced
		/// in this class.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private int _quoteRankMin = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quoteRankMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quoteRankMin
		{
			get { return _quoteRankMin; }
			set { _quoteRankMin = value; }
		}

		[global::UnityEngine.SerializeField]
		private int _quoteRankMax = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quoteRankMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quoteRankMax
		{
			get { return _quoteRankMax; }
			set { _quoteRankMax = value; }
		}

		public static implicit operator bool(ShareImageQuotePlayer exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimulatePositionNPCTournament")]
	public class SimulatePositionNPCTournament : global::ProtoBuf.IExtensible
	{
		

		[global::UnityEngine.SerializeField]
		private string _tournamentCategoryId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tournamentCategoryId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tournamentCategoryId
		{
			get { return _tournamentCategoryId; }
			set { _tournamentCategoryId = value; }
		}

		/// <summary>
		/// Each SimulatePositionNPC is written as its own length-delimited record under tag 2.
		/// Decoded entries are appended to this initializer-created list in wire order.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private global::System.Collections.Generic.List<SimulatePositionNPC> _item = new global::System.Collections.Generic.List<SimulatePositionNPC>();
		[global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SimulatePositionNPC> item
		{
			get { return _item; }
		}

		public static implicit operator bool(SimulatePositionNPCTournament exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Skill")]
	public class Skill : global::ProtoBuf.IExtensible
	{
		

		/// <summary>
		/// Serve is both the initializer and the DefaultValue, so a Serve skill writes no tag 1.
		/// Enums go on the wire as their integer values, so renumbering SkillType members changes
		/// the meaning of stored data.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private SkillType _name = SkillType.Serve;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(SkillType.Serve)]
		public SkillType name
		{
			get { return _name; }
			set { _name = value; }
		}

		[global::UnityEngine.SerializeField]
		private float _value = default(float);
		/// <summary>
		/// FixedSize writes four raw bytes for the float. Zero equals the default and is omitted,
		/// so it reads back as zero through the initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float value
		{
			get { return _value; }
			set { _value = value; }
		}

		public static implicit operator bool(Skill exists)
		{
			return exists != null;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
