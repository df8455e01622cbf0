/*
 * Defines three protobuf-net message classes for in-game event settings: the event campaign, its
 * content (bosses and opponents) and its currency rules. Each class stores its values in private
 * fields marked for Unity serialization and exposes them through properties tagged with protobuf
 * field numbers. Both Unity and protobuf-net therefore read and write the same storage. The
 * classes only hold data: they contain no validation, no computed values and no links between one
 * another beyond matching ID strings. Each class also keeps a protobuf extension object for fields
 * it does not recognise and defines an implicit bool conversion that reports only whether the
 * reference is non-null.
 */
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;
using System.Collections.Generic;

namespace LorriTra.DataModel
{
	/// <summary>
	/// The contract Name fixes the message name protobuf-net uses for this type, and
	/// System.Serializable lets Unity serialize instances embedded in other serialized objects. The
	/// numbers in the ProtoMember attributes are the wire identity of each field, so renumbering a
	/// member makes previously written data load into the wrong property.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InGameEventConfiguration")]
	public class InGameEventConfiguration : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net creates instances through this parameterless constructor, so the field
		/// initializers below run before any data is read. A field absent from the stream keeps its
		/// initializer value.
		/// </summary>
		public InGameEventConfiguration() { }
	
		/// <summary>
		/// Lets callers write if (config) as a null test. The result depends only on whether the
		/// reference is null, never on the enabled flag or any other member, so an empty or
		/// disabled configuration still converts to true.
		/// </summary>
		public static implicit operator bool(InGameEventConfiguration exists)
		{
			// The class defines no == or != operator, so this is a plain reference comparison. It
			// does not call back into this conversion and cannot recurse.
			return exists != null;
		}
		
		/// <summary>
		/// With IsRequired false, protobuf-net leaves out a value equal to this default when
		/// writing. The backing field also starts as "", so an omitted ID reads back as "" rather
		/// than null. If only one of the two defaults changed, a written empty string and a missing
		/// field would no longer load the same way.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventCampaignConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string eventCampaignConfigID
		{
			get { return _eventCampaignConfigID; }
			set { _eventCampaignConfigID= value; }
		}
		
		/// <summary>
		/// A false value matches the declared default and is not written, so a reader sees false
		/// whether the flag was cleared or never set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}
		
		/// <summary>
		/// TwosComplement encodes the int as a plain varint. For example, 2024 takes two bytes, 0
		/// is omitted as the default, and any negative value such as -1 takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"firstAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int firstAvailableYear
		{
			get { return _firstAvailableYear; }
			set { _firstAvailableYear = value; }
		}
		
		/// <summary>
		/// Year and week are kept as two separate ints for each bound. Nothing here combines them
		/// or checks their ranges or their order against the last-available pair.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"firstAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int firstAvailableWeek
		{
			get { return _firstAvailableWeek; }
			set { _firstAvailableWeek = value; }
		}
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lastAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lastAvailableYear
		{
			get { return _lastAvailableYear; }
			set { _lastAvailableYear = value; }
		}
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lastAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lastAvailableWeek
		{
			get { return _lastAvailableWeek; }
			set { _lastAvailableWeek = value; }
		}
		
		/// <summary>
		/// The first and last rank bounds are stored independently. Any comparison of a rank
		/// against them is left to the code that reads this object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"firstAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int firstAvailableRank
		{
			get { return _firstAvailableRank; }
			set { _firstAvailableRank = value; }
		}
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lastAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lastAvailableRank
		{
			get { return _lastAvailableRank; }
			set { _lastAvailableRank = value; }
		}
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"campaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string campaignID
		{
			get { return _campaignID; }
			set { _campaignID = value; }
		}
		
		/// <summary>
		/// An int stored as-is. Nothing in this class relates it to startDate, timeDuration or the
		/// other timing fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"timeReference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timeReference
		{
			get { return _timeReference; }
			set { _timeReference = value; }
		}
		
		/// <summary>
		/// This is the only floating-point member in the message. A value of exactly 0.0 equals the
		/// default and is left out when writing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(double))]
		public double startDate
		{
			get { return _startDate; }
			set { _startDate = value; }
		}
		
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"timeDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timeDuration
		{
			get { return _timeDuration; }
			set { _timeDuration = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"remainingTimeEventWarning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainingTimeEventWarning
		{
			get { return _remainingTimeEventWarning; }
			set { _remainingTimeEventWarning = value; }
		}
		
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"disappearanceTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int disappearanceTime
		{
			get { return _disappearanceTime; }
			set { _disappearanceTime = value; }
		}
		
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"eventPriority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int eventPriority
		{
			get { return _eventPriority; }
			set { _eventPriority = value; }
		}
		
		/// <summary>
		/// This repeated field has no DefaultValue and no IsRequired setting. Each string is
		/// written as its own field-16 entry, and an empty list writes nothing. The public setter
		/// can swap in another list instance, and that new instance is what gets serialized.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, Name="segmentationList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> segmentationList { get { return _segmentationList; } set { _segmentationList = value; } }
		
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"assetBundleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int assetBundleID
		{
			get { return _assetBundleID; }
			set { _assetBundleID = value; }
		}
		
		/// <summary>
		/// The remote and local bundle names are independent strings. A default of "" for either
		/// one is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"remoteAssetBundleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string remoteAssetBundleName
		{
			get { return _remoteAssetBundleName; }
			set { _remoteAssetBundleName = value; }
		}
		
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"localAssetBundleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string localAssetBundleName
		{
			get { return _localAssetBundleName; }
			set { _localAssetBundleName = value; }
		}
		
		/// <summary>
		/// Kept as an opaque string. This class neither parses nor checks it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"distantServerURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string distantServerURL
		{
			get { return _distantServerURL; }
			set { _distantServerURL = value; }
		}
		
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"assetEventDictionaryName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string assetEventDictionaryName
		{
			get { return _assetEventDictionaryName; }
			set { _assetEventDictionaryName = value; }
		}
		
		/// <summary>
		/// These ID strings all follow the same pattern: they default to "" and are only kept here.
		/// InGameEventContentConfiguration and InGameEventCurrencyConfiguration each carry an ID
		/// member with the same name as fields 24 and 27, but no code in this file connects the
		/// objects.
		/// </summary>
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"eventLayoutConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventLayoutConfigID
		{
			get { return _eventLayoutConfigID; }
			set { _eventLayoutConfigID = value; }
		}
		
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"eventTextConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventTextConfigID
		{
			get { return _eventTextConfigID; }
			set { _eventTextConfigID = value; }
		}
		
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"eventContentConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventContentConfigID
		{
			get { return _eventContentConfigID; }
			set { _eventContentConfigID = value; }
		}
		
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"eventTournamentID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventTournamentID
		{
			get { return _eventTournamentID; }
			set { _eventTournamentID = value; }
		}
		
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"eventReputationConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventReputationConfigID
		{
			get { return _eventReputationConfigID; }
			set { _eventReputationConfigID = value; }
		}
		
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"eventCurrencyConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventCurrencyConfigID
		{
			get { return _eventCurrencyConfigID; }
			set { _eventCurrencyConfigID = value; }
		}
		
		/// <summary>
		/// Field 28 and field 29 below are repeated string fields built like segmentationList: one
		/// entry per element, nothing written for an empty list, and the list replaceable through
		/// the setter.
		/// </summary>
		[global::ProtoBuf.ProtoMember(28, Name="eventLootPieces", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> eventLootPieces { get { return _eventLootPieces; } set { _eventLootPieces = value; } }
		
		[global::ProtoBuf.ProtoMember(29, Name="achievementsIDS", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> achievementsIDS { get { return _achievementsIDS; } set { _achievementsIDS = value; } }
		
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"eventAudioID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventAudioID
		{
			get { return _eventAudioID; }
			set { _eventAudioID = value; }
		}
		
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"eventCurrencyID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventCurrencyID
		{
			get { return _eventCurrencyID; }
			set { _eventCurrencyID = value; }
		}
		
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"assetEventAudioDictionaryName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string assetEventAudioDictionaryName
		{
			get { return _assetEventAudioDictionaryName; }
			set { _assetEventAudioDictionaryName = value; }
		}
		
		/// <summary>
		/// Unlike its neighbour at field 34, which holds a single string, this member holds a list
		/// of strings.
		/// </summary>
		[global::ProtoBuf.ProtoMember(33, Name="pushNotificationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> pushNotificationID { get { return _pushNotificationID; } set { _pushNotificationID = value; } }
		
		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"pushNotificationI18N", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string pushNotificationI18N
		{
			get { return _pushNotificationI18N; }
			set { _pushNotificationI18N = value; }
		}
		
		/// <summary>
		/// Like the other ints here, this value carries no unit or range check in this class. Zero
		/// is the unwritten default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"collectabilityPeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int collectabilityPeriod
		{
			get { return _collectabilityPeriod; }
			set { _collectabilityPeriod = value; }
		}
		
		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"editionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int editionID
		{
			get { return _editionID; }
			set { _editionID = value; }
		}
		
		[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"mainHeaderEditionText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mainHeaderEditionText
		{
			get { return _mainHeaderEditionText; }
			set { _mainHeaderEditionText = value; }
		}
		
		/// <summary>
		/// A plain flag. This class does not combine it with enabled or any other member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"useStaffBonusesForTLSetup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool useStaffBonusesForTLSetup
		{
			get { return _useStaffBonusesForTLSetup; }
			set { _useStaffBonusesForTLSetup = value; }
		}
		
		/// <summary>
		/// Each private field carries SerializeField so that Unity stores it even though it is not
		/// public, while protobuf-net reaches the same field through its property. An initializer
		/// has to match the DefaultValue on its property for omitted values to load back the same.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private string _eventCampaignConfigID = "";
		
		[global::UnityEngine.SerializeField]
		private bool _enabled = default(bool);
		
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
		private string _campaignID = "";
		
		[global::UnityEngine.SerializeField]
		private int _timeReference = default(int);
		
		[global::UnityEngine.SerializeField]
		private double _startDate = default(double);
		
		[global::UnityEngine.SerializeField]
		private int _timeDuration = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _remainingTimeEventWarning = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _disappearanceTime = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _eventPriority = default(int);
		
		/// <summary>
		/// Creating the list here means a new or freshly deserialized instance exposes an empty
		/// list rather than null, so callers can add to it without a null check.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private List<string> _segmentationList = new List<string>();

		[global::UnityEngine.SerializeField]
		private int _assetBundleID = default(int);
		
		[global::UnityEngine.SerializeField]
		private string _remoteAssetBundleName = "";
		
		[global::UnityEngine.SerializeField]
		private string _localAssetBundleName = "";
		
		[global::UnityEngine.SerializeField]
		private string _distantServerURL = "";
		
		[global::UnityEngine.SerializeField]
		private string _assetEventDictionaryName = "";
		
		[global::UnityEngine.SerializeField]
		private string _eventLayoutConfigID = "";
		
		[global::UnityEngine.SerializeField]
		private string _eventTextConfigID = "";
		
		[global::UnityEngine.SerializeField]
		private string _eventContentConfigID = "";
		
		[global::UnityEngine.SerializeField]
		private string _eventTournamentID = "";
		
		[global::UnityEngine.SerializeField]
		private string _eventReputationConfigID = "";
		
		[global::UnityEngine.SerializeField]
		private string _eventCurrencyConfigID = "";
		
		[global::UnityEngine.SerializeField]
		private List<string> _eventLootPieces = new List<string>();
		
		[global::UnityEngine.SerializeField]
		private List<string> _achievementsIDS = new List<string>();
		
		[global::UnityEngine.SerializeField]
		private string _eventAudioID = "";
		
		[global::UnityEngine.SerializeField]
		private string _eventCurrencyID = "";
		
		[global::UnityEngine.SerializeField]
		private string _assetEventAudioDictionaryName = "";
		
		[global::UnityEngine.SerializeField]
		private List<string> _pushNotificationID = new List<string>();
		
		[global::UnityEngine.SerializeField]
		private string _pushNotificationI18N = "";
		
		[global::UnityEngine.SerializeField]
		private int _collectabilityPeriod = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _editionID = default(int);
		
		[global::UnityEngine.SerializeField]
		private string _mainHeaderEditionText = "";
		
		[global::UnityEngine.SerializeField]
		private bool _useStaffBonusesForTLSetup = default(bool);
		
		/// <summary>
		/// Holds protobuf fields this class does not recognise, so they are written back on
		/// re-serialization instead of being dropped. The field has no SerializeField and is not
		/// public, so Unity does not keep it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Explicit IExtensible implementation. The Extensible helper creates the extension object
		/// through the ref parameter when createIfMissing is true. Otherwise it returns the current
		/// value, which stays null until something has been stored in it.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Content settings for an event: one ID, a final boss ID and a list of opponent IDs. It uses
	/// the same attribute, default and extension pattern as InGameEventConfiguration.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InGameEventContentConfiguration")]
	public class InGameEventContentConfiguration : global::ProtoBuf.IExtensible
	{
		public InGameEventContentConfiguration() { }
	
		public static implicit operator bool(InGameEventContentConfiguration exists)
		{
			return exists != null;
		}
		
		/// <summary>
		/// Shares its name and string type with field 24 of InGameEventConfiguration. This class
		/// holds only the value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventContentConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventContentConfigID
		{
			get { return _eventContentConfigID; }
			set { _eventContentConfigID = value; }
		}
		
		/// <summary>
		/// A single ID string that defaults to "" and is only stored here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"finalBossID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string finalBossID
		{
			get { return _finalBossID; }
			set { _finalBossID = value; }
		}
		
		/// <summary>
		/// This list is get-only, so deserialization cannot replace it. protobuf-net adds the
		/// incoming entries to the instance created by the field initializer. Callers edit the list
		/// in place and cannot assign a new one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name="opponentsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> opponentsID => _opponentsID;

		[global::UnityEngine.SerializeField]
		private string _eventContentConfigID = "";
		
		[global::UnityEngine.SerializeField]
		private string _finalBossID = "";

		/// <summary>
		/// Must stay initialized: with no setter, a null field would leave the getter returning
		/// null.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private List<string> _opponentsID = new List<string>();

		/// <summary>
		/// Carries unknown fields across a read-write cycle, the same as in the other classes.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Creates the extension storage on demand only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
			

	/// <summary>
	/// Currency rules for an event, split between official and training matches and between victory
	/// and defeat. It uses the same attribute, default and extension pattern as the other two
	/// classes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InGameEventCurrencyConfiguration")]
	public class InGameEventCurrencyConfiguration : global::ProtoBuf.IExtensible
	{
		public InGameEventCurrencyConfiguration() { }
	
		public static implicit operator bool(InGameEventCurrencyConfiguration exists)
		{
			return exists != null;
		}
		
		/// <summary>
		/// Shares its name and string type with field 27 of InGameEventConfiguration. This class
		/// holds only the value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventCurrencyConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventCurrencyConfigID
		{
			get { return _eventCurrencyConfigID; }
			set { _eventCurrencyConfigID = value; }
		}
		
		/// <summary>
		/// The official victory bounds are stored as two unrelated ints. Nothing here ensures that
		/// min is not greater than max, and both default to 0, which leaves them out of the written
		/// data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"officialMinVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int officialMinVictory
		{
			get { return _officialMinVictory; }
			set { _officialMinVictory = value; }
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"officialMaxVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int officialMaxVictory
		{
			get { return _officialMaxVictory; }
			set { _officialMaxVictory = value; }
		}
		
		/// <summary>
		/// The defeat bounds follow the same pattern as the victory bounds, with no ordering check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"officialMinDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int officialMinDefeat
		{
			get { return _officialMinDefeat; }
			set { _officialMinDefeat = value; }
		}
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"officialMaxDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int officialMaxDefeat
		{
			get { return _officialMaxDefeat; }
			set { _officialMaxDefeat = value; }
		}
		
		/// <summary>
		/// The training bounds at fields 6 to 9 mirror the official ones at fields 2 to 5 field by
		/// field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"trainingMinVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trainingMinVictory
		{
			get { return _trainingMinVictory; }
			set { _trainingMinVictory = value; }
		}
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"trainingMaxVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trainingMaxVictory
		{
			get { return _trainingMaxVictory; }
			set { _trainingMaxVictory = value; }
		}
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"trainingMinDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trainingMinDefeat
		{
			get { return _trainingMinDefeat; }
			set { _trainingMinDefeat = value; }
		}
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"trainingMaxDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trainingMaxDefeat
		{
			get { return _trainingMaxDefeat; }
			set { _trainingMaxDefeat = value; }
		}
		
		/// <summary>
		/// A get-only repeated int field with no IsPacked setting, so each element goes out as its
		/// own field-10 varint. For example, the list [5, 10] is written as two separate entries.
		/// On reading, values are added to the list created by the initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, Name="participationCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> participationCost => _participationCost;
		
		/// <summary>
		/// A starting amount kept as a plain int, with 0 as the unwritten default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"initialAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int initialAmount
		{
			get { return _initialAmount; }
			set { _initialAmount = value; }
		}
		
		/// <summary>
		/// Only stored here. Nothing in this file applies it to a balance or limits it to 0 to 100.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"excessPercentageKeptOnReset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int excessPercentageKeptOnReset
		{
			get { return _excessPercentageKeptOnReset; }
			set { _excessPercentageKeptOnReset = value; }
		}
		
		/// <summary>
		/// The four percentage fields at 13 to 16 are plain ints that no code in this file bounds
		/// or uses in any calculation.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"officialPercentageVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int officialPercentageVictory
		{
			get { return _officialPercentageVictory; }
			set { _officialPercentageVictory = value; }
		}
		
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"officialPercentageDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int officialPercentageDefeat
		{
			get { return _officialPercentageDefeat; }
			set { _officialPercentageDefeat = value; }
		}
		
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"trainingPercentageVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trainingPercentageVictory
		{
			get { return _trainingPercentageVictory; }
			set { _trainingPercentageVictory = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"trainingPercentageDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trainingPercentageDefeat
		{
			get { return _trainingPercentageDefeat; }
			set { _trainingPercentageDefeat = value; }
		}
		
		/// <summary>
		/// As in the other classes, these are the SerializeField backing fields, initialized to
		/// match the DefaultValue of each property.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private string _eventCurrencyConfigID = "";
		
		[global::UnityEngine.SerializeField]
		private int _officialMinVictory = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _officialMaxVictory = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _officialMinDefeat = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _officialMaxDefeat = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _trainingMinVictory = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _trainingMaxVictory = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _trainingMinDefeat = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _trainingMaxDefeat = default(int);
		
		/// <summary>
		/// Must remain initialized because participationCost has no setter and deserialization adds
		/// into this instance.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private List<int> _participationCost = new List<int>();
		
		[global::UnityEngine.SerializeField]
		private int _initialAmount = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _excessPercentageKeptOnReset = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _officialPercentageVictory = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _officialPercentageDefeat = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _trainingPercentageVictory = default(int);
		
		[global::UnityEngine.SerializeField]
		private int _trainingPercentageDefeat = default(int);

		/// <summary>
		/// Unrecognised-field storage, not kept by Unity. It is filled lazily through the method
		/// below.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Forwards to the shared Extensible helper, which allocates the extension object only when
		/// createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
