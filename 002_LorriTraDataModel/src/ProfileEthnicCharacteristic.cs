/*
 * Defines plain data records that protobuf-net reads and writes by field number, and that Unity
 * can also serialize through their private backing fields. Each class pairs scalar properties with
 * get-only lists, and some nest: ProfileEthnicCharacteristic holds PortraitWeightsPerEthnicGroup
 * items, PushNotifDelayRestriction holds PushNotifDelayRestrictionItem records, and RankingEntry
 * holds a PlayerProfileId. None of the types has logic beyond property access, a bool conversion
 * that tests for null, and the extension hook that keeps fields this schema does not declare.
 * Every class follows the same pattern, so a rule noted on one member holds for the matching
 * members elsewhere.
 */
namespace LorriTra.DataModel {
	using pb = global::ProtoBuf;
	using scg = global::System.Collections.Generic;


	/// <summary>
	/// Members are matched on the wire by their ProtoMember numbers, not by property names, so
	/// renaming a property keeps existing data readable but renumbering a member breaks it.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"ProfileEthnicCharacteristic")]
	  public class ProfileEthnicCharacteristic : pb::IExtensible {
	    /// <summary>
	    /// Starts null. Through the IExtensible hook below, protobuf-net fills it on demand with
	    /// data for field numbers this class does not declare, so those fields survive a read
	    /// followed by a write.
	    /// </summary>
	    private pb::IExtension extensionObject;

	    /// <summary>
	    /// Lets an instance stand directly in a condition: if (x) is true for any non-null object,
	    /// even one whose fields all hold defaults, and false only for null. The != here compares
	    /// references, because the class overloads no equality operator.
	    /// </summary>
	    public static implicit operator bool(ProfileEthnicCharacteristic exists)
	    {
	      return exists != null;
	    }

		  /// <summary>
		  /// Unity serializes this private field directly because of SerializeField, while
		  /// protobuf-net goes through the property, and both share the same storage. The
		  /// initializer must stay equal to the DefaultValue below: protobuf-net skips writing a
		  /// value equal to that default, and on reading an absent field keeps whatever the
		  /// constructor set.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private string _itemId = "";
	    [global::System.ComponentModel.DefaultValue("")]
	    [pb::ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = pb::DataFormat.Default)]
	    public string itemId {
	      get { return _itemId; }
	      set { _itemId = value; }
	    }
		  /// <summary>
		  /// Created once and exposed without a setter, so protobuf-net fills it by adding to the
		  /// existing list. Deserializing into an object that already holds items therefore appends
		  /// to them rather than replacing them.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private scg::List<PortraitWeightsPerEthnicGroup> _portraitWeightsPerEthnicGroup = new scg::List<PortraitWeightsPerEthnicGroup>();
	    [pb::ProtoMember(2, Name=@"portraitWeightsPerEthnicGroup")]
	    public scg::List<ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup> portraitWeightsPerEthnicGroup {
	      get { return _portraitWeightsPerEthnicGroup; }
	    }

	    #region IExtensible
		  /// <summary>
		  /// Implemented explicitly, so the hook is reachable only through an IExtensible
		  /// reference. With createIfMissing false the result can be null if no unknown field was
		  /// ever stored. With true, the helper creates the object and writes it back through the
		  /// ref field.
		  /// </summary>
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion

	  /// <summary>
	  /// Nested in ProfileEthnicCharacteristic, so outside code names it
	  /// ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup. The unqualified element type in
	  /// the outer field refers to the same class.
	  /// </summary>
	  [global::System.Serializable(), global::ProtoBuf.ProtoContract(Name=@"PortraitWeightsPerEthnicGroup")]
	  public class PortraitWeightsPerEthnicGroup : pb::IExtensible {
	      private pb::IExtension extensionObject;

	      public static implicit operator bool(PortraitWeightsPerEthnicGroup exists)
	      {
	        return exists != null;
	      }

		    /// <summary>
		    /// ZigZag maps signed values to unsigned ones before varint encoding, so small
		    /// negatives stay short: 0 becomes 0, -1 becomes 1, 1 becomes 2 and -2 becomes 3. With
		    /// the zero default, a group of 0 is not written at all and reads back as 0 from the
		    /// initializer.
		    /// </summary>
		    [global::UnityEngine.SerializeField]  private int _ethnicGroup = default(int);
	      [global::System.ComponentModel.DefaultValue(default(int))]
	      [pb::ProtoMember(1, IsRequired = false, Name=@"ethnicGroup", DataFormat = pb::DataFormat.ZigZag)]
	      public int ethnicGroup {
	        get { return _ethnicGroup; }
	        set { _ethnicGroup = value; }
	      }
		    /// <summary>
		    /// Each element is ZigZag encoded on its own under tag 2. Nothing in this class fixes
		    /// how many weights there are. An empty list writes nothing and reads back as the empty
		    /// list from the initializer.
		    /// </summary>
		    [global::UnityEngine.SerializeField]  private scg::List<int> _itemWeights = new scg::List<int>();
	      [pb::ProtoMember(2, Name=@"itemWeights", DataFormat = pb::DataFormat.ZigZag)]
	      public scg::List<int> itemWeights {
	        get { return _itemWeights; }
	      }

	      #region IExtensible
		    /// <summary>
		    /// Same hook as the outer class but with separate storage, so unknown fields are kept
		    /// per nested item.
		    /// </summary>
		    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	      #endregion
	    }

	    }


	/// <summary>
	/// A flat record of a country code, an ethnic group and an integer weight. All three are
	/// optional on the wire and fall back to an empty string or 0 when absent.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"ProfileEthnicGroupsPerCountry")]
	  public class ProfileEthnicGroupsPerCountry : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(ProfileEthnicGroupsPerCountry exists)
	    {
	      return exists != null;
	    }

		  /// <summary>
		  /// The setter accepts null. protobuf-net writes neither null nor the default empty
		  /// string, so after a round trip both come back as an empty string.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private string _countryCode = "";
	    [pb::ProtoMember(1, IsRequired = false, Name=@"countryCode", DataFormat = pb::DataFormat.Default)]
	    [global::System.ComponentModel.DefaultValue("")]
	    public string countryCode {
	      get { return _countryCode; }
	      set { _countryCode = value; }
	    }
		  /// <summary>
		  /// Same name, ZigZag format and zero default as the ethnicGroup members of ProfileNames
		  /// and PortraitWeightsPerEthnicGroup. Here it sits under tag 2, as in ProfileNames, while
		  /// the nested class uses tag 1.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _ethnicGroup = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(2, IsRequired = false, Name=@"ethnicGroup", DataFormat = pb::DataFormat.ZigZag)]
	    public int ethnicGroup {
	      get { return _ethnicGroup; }
	      set { _ethnicGroup = value; }
	    }
		  /// <summary>
		  /// Zero is the default and is omitted when written, so after reading, a stored weight of
		  /// 0 and a missing weight cannot be told apart.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _weight = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(3, IsRequired = false, Name=@"weight", DataFormat = pb::DataFormat.ZigZag)]
	    public int weight {
	      get { return _weight; }
	      set { _weight = value; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }


	/// <summary>
	/// Holds two ZigZag integers, and nothing in this class ties one to the other.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"ProfileHeight")]
	  public class ProfileHeight : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(ProfileHeight exists)
	    {
	      return exists != null;
	    }

		  /// <summary>
		  /// The setter accepts any int, negatives included. ZigZag keeps small negatives to a
		  /// byte, so -5 is encoded as 9.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _height = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(1, IsRequired = false, Name=@"height", DataFormat = pb::DataFormat.ZigZag)]
	    public int height {
	      get { return _height; }
	      set { _height = value; }
	    }
		  /// <summary>
		  /// As with every int default here, 0 is never written, so a reader sees 0 whether the
		  /// sender set it or left it out.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _randomWeight = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(2, IsRequired = false, Name=@"randomWeight", DataFormat = pb::DataFormat.ZigZag)]
	    public int randomWeight {
	      get { return _randomWeight; }
	      set { _randomWeight = value; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }


	/// <summary>
	/// Pairs a country code and ethnic group with two independent string lists. Nothing here keeps
	/// firstNames and lastNames the same length.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"ProfileNames")]
	  public class ProfileNames : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(ProfileNames exists)
	    {
	      return exists != null;
	    }

		  [global::UnityEngine.SerializeField]  private string _countryCode = "";
	    [pb::ProtoMember(1, IsRequired = false, Name=@"countryCode", DataFormat = pb::DataFormat.Default)]
	    [global::System.ComponentModel.DefaultValue("")]
	    public string countryCode {
	      get { return _countryCode; }
	      set { _countryCode = value; }
	    }
		  [global::UnityEngine.SerializeField]  private int _ethnicGroup = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(2, IsRequired = false, Name=@"ethnicGroup", DataFormat = pb::DataFormat.ZigZag)]
	    public int ethnicGroup {
	      get { return _ethnicGroup; }
	      set { _ethnicGroup = value; }
	    }
		  /// <summary>
		  /// Repeated field: each entry is written with its own tag in list order, and reading adds
		  /// entries in the same order, so positions survive a round trip.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private scg::List<string> _firstNames = new scg::List<string>();
	    [pb::ProtoMember(3, Name=@"firstNames")]
	    public scg::List<string> firstNames {
	      get { return _firstNames; }
	    }
		  /// <summary>
		  /// Tag 4 is read separately from tag 3, so lastNames fills on its own regardless of how
		  /// many firstNames arrive.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private scg::List<string> _lastNames = new scg::List<string>();
	    [pb::ProtoMember(4, Name=@"lastNames")]
	    public scg::List<string> lastNames {
	      get { return _lastNames; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }


	/// <summary>
	/// Shares the height name and tag 1 with ProfileHeight but is a separate contract. Here height
	/// is paired with a minimum and maximum.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"ProfileWeight")]
	  public class ProfileWeight : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(ProfileWeight exists)
	    {
	      return exists != null;
	    }

		  [global::UnityEngine.SerializeField]  private int _height = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(1, IsRequired = false, Name=@"height", DataFormat = pb::DataFormat.ZigZag)]
	    public int height {
	      get { return _height; }
	      set { _height = value; }
	    }
		  /// <summary>
		  /// The setters accept any values. Nothing in this class keeps minWeight at or below
		  /// maxWeight, so a caller that needs that order has to check it itself.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _minWeight = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(2, IsRequired = false, Name=@"minWeight", DataFormat = pb::DataFormat.ZigZag)]
	    public int minWeight {
	      get { return _minWeight; }
	      set { _minWeight = value; }
	    }
		  [global::UnityEngine.SerializeField]  private int _maxWeight = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(3, IsRequired = false, Name=@"maxWeight", DataFormat = pb::DataFormat.ZigZag)]
	    public int maxWeight {
	      get { return _maxWeight; }
	      set { _maxWeight = value; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }


	/// <summary>
	/// Groups one notification type string with a list of PushNotifDelayRestrictionItem records.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"PushNotifDelayRestriction")]
	  public class PushNotifDelayRestriction : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(PushNotifDelayRestriction exists)
	    {
	      return exists != null;
	    }

		  [global::UnityEngine.SerializeField]  private string _typeNotification = "";
	    [global::System.ComponentModel.DefaultValue("")]
	    [pb::ProtoMember(1, IsRequired = false, Name=@"typeNotification", DataFormat = pb::DataFormat.Default)]
	    public string typeNotification {
	      get { return _typeNotification; }
	      set { _typeNotification = value; }
	    }
		  /// <summary>
		  /// Each element is written as an embedded message under tag 2. On reading, protobuf-net
		  /// constructs each item, so its own field initializers supply the defaults, and then
		  /// appends it.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private scg::List<PushNotifDelayRestrictionItem> _delayBeforeNotification = new scg::List<PushNotifDelayRestrictionItem>();
	    [pb::ProtoMember(2, Name=@"delayBeforeNotification")]
	    public scg::List<PushNotifDelayRestrictionItem> delayBeforeNotification {
	      get { return _delayBeforeNotification; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }


	/// <summary>
	/// A single delay rule holding a previous notification type and an integer delay. This code
	/// does not fix the delay's unit.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"PushNotifDelayRestrictionItem")]
	  public class PushNotifDelayRestrictionItem : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(PushNotifDelayRestrictionItem exists)
	    {
	      return exists != null;
	    }

		  [global::UnityEngine.SerializeField]  private string _typeNotificationPrevious = "";
	    [global::System.ComponentModel.DefaultValue("")]
	    [pb::ProtoMember(1, IsRequired = false, Name=@"typeNotificationPrevious", DataFormat = pb::DataFormat.Default)]
	    public string typeNotificationPrevious {
	      get { return _typeNotificationPrevious; }
	      set { _typeNotificationPrevious = value; }
	    }
		  /// <summary>
		  /// ZigZag allows negative delays to be stored compactly. No range is enforced, and an
		  /// absent value reads as 0.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _delayBeforeThisNotification = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(2, IsRequired = false, Name=@"delayBeforeThisNotification", DataFormat = pb::DataFormat.ZigZag)]
	    public int delayBeforeThisNotification {
	      get { return _delayBeforeThisNotification; }
	      set { _delayBeforeThisNotification = value; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }


	/// <summary>
	/// Bundles an id, an ordered list of intervals, two integer settings and a list of notification
	/// ids. The two lists are serialized independently, and nothing here ties their lengths to each
	/// other or to loopNumber.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"PushNotifReminderLoop")]
	  public class PushNotifReminderLoop : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(PushNotifReminderLoop exists)
	    {
	      return exists != null;
	    }

		  [global::UnityEngine.SerializeField]  private string _id = "";
	    [global::System.ComponentModel.DefaultValue("")]
	    [pb::ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = pb::DataFormat.Default)]
	    public string id {
	      get { return _id; }
	      set { _id = value; }
	    }
		  /// <summary>
		  /// Order is preserved through serialization, so the element at index i after reading is
		  /// the one written at index i.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private scg::List<int> _timeIntervals = new scg::List<int>();
	    [pb::ProtoMember(2, Name=@"timeIntervals", DataFormat = pb::DataFormat.ZigZag)]
	    public scg::List<int> timeIntervals {
	      get { return _timeIntervals; }
	    }
		  /// <summary>
		  /// Defaults to 0 and is omitted when 0, so a missing value and an explicit 0 look the
		  /// same to a reader.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _loopNumber = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(3, IsRequired = false, Name=@"loopNumber", DataFormat = pb::DataFormat.ZigZag)]
	    public int loopNumber {
	      get { return _loopNumber; }
	      set { _loopNumber = value; }
	    }
		  [global::UnityEngine.SerializeField]  private int _loopTimeInterval = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(4, IsRequired = false, Name=@"loopTimeInterval", DataFormat = pb::DataFormat.ZigZag)]
	    public int loopTimeInterval {
	      get { return _loopTimeInterval; }
	      set { _loopTimeInterval = value; }
	    }
		  /// <summary>
		  /// Repeated strings under tag 5, each written separately. Reading appends them to the
		  /// list the constructor created.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private scg::List<string> _notificationsIds = new scg::List<string>();
	    [pb::ProtoMember(5, Name=@"notificationsIds")]
	    public scg::List<string> notificationsIds {
	      get { return _notificationsIds; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }


	/// <summary>
	/// Associates one rank with a list of integer points.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"RankingConfigurationEntry")]
	  public class RankingConfigurationEntry : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(RankingConfigurationEntry exists)
	    {
	      return exists != null;
	    }

		  [global::UnityEngine.SerializeField]  private int _rank = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = pb::DataFormat.ZigZag)]
	    public int rank {
	      get { return _rank; }
	      set { _rank = value; }
	    }
		  /// <summary>
		  /// Unlike the scalar fields, a list has no DefaultValue. An empty list simply writes no
		  /// tag-2 entries.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private scg::List<int> _points = new scg::List<int>();
	    [pb::ProtoMember(2, Name=@"points", DataFormat = pb::DataFormat.ZigZag)]
	    public scg::List<int> points {
	      get { return _points; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }


	/// <summary>
	/// Its four float members use FixedSize, so each takes four bytes on the wire whatever its
	/// value, unlike the varint ints beside them.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"RankingCorrectionConfiguration")]
	  public class RankingCorrectionConfiguration : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(RankingCorrectionConfiguration exists)
	    {
	      return exists != null;
	    }

		  [global::UnityEngine.SerializeField]  private int _rank = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = pb::DataFormat.ZigZag)]
	    public int rank {
	      get { return _rank; }
	      set { _rank = value; }
	    }
		  /// <summary>
		  /// A float default of 0 is skipped on write, so 0.0 and a missing value read back the
		  /// same. The max and min members have separate setters, and nothing here checks their
		  /// order.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private float _maxDiffWithTheory = default(float);
	    [global::System.ComponentModel.DefaultValue(default(float))]
	    [pb::ProtoMember(2, IsRequired = false, Name=@"maxDiffWithTheory", DataFormat = pb::DataFormat.FixedSize)]
	    public float maxDiffWithTheory {
	      get { return _maxDiffWithTheory; }
	      set { _maxDiffWithTheory = value; }
	    }
		  [global::UnityEngine.SerializeField]  private float _minDiffWithTheory = default(float);
	    [global::System.ComponentModel.DefaultValue(default(float))]
	    [pb::ProtoMember(3, IsRequired = false, Name=@"minDiffWithTheory", DataFormat = pb::DataFormat.FixedSize)]
	    public float minDiffWithTheory {
	      get { return _minDiffWithTheory; }
	      set { _minDiffWithTheory = value; }
	    }
		  /// <summary>
		  /// Same encoding and zero default as the two fields above. This pair is likewise not
		  /// checked against each other.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private float _maxScoreRebalancing = default(float);
	    [global::System.ComponentModel.DefaultValue(default(float))]
	    [pb::ProtoMember(4, IsRequired = false, Name=@"maxScoreRebalancing", DataFormat = pb::DataFormat.FixedSize)]
	    public float maxScoreRebalancing {
	      get { return _maxScoreRebalancing; }
	      set { _maxScoreRebalancing = value; }
	    }
		  [global::UnityEngine.SerializeField]  private float _minScoreRebalancing = default(float);
	    [global::System.ComponentModel.DefaultValue(default(float))]
	    [pb::ProtoMember(5, IsRequired = false, Name=@"minScoreRebalancing", DataFormat = pb::DataFormat.FixedSize)]
	    public float minScoreRebalancing {
	      get { return _minScoreRebalancing; }
	      set { _minScoreRebalancing = value; }
	    }
		  /// <summary>
		  /// A ZigZag int like the rank in tag 1. A campaign index of 0 is not written and reads
		  /// back as 0.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _campaignIndex = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(6, IsRequired = false, Name=@"campaignIndex", DataFormat = pb::DataFormat.ZigZag)]
	    public int campaignIndex {
	      get { return _campaignIndex; }
	      set { _campaignIndex = value; }
	    }
		  /// <summary>
		  /// Defaults to an empty string, which is never written. A null set here also reads back
		  /// as an empty string.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private string _activationSegmentId = "";
	    [global::System.ComponentModel.DefaultValue("")]
	    [pb::ProtoMember(7, IsRequired = false, Name=@"activationSegmentId", DataFormat = pb::DataFormat.Default)]
	    public string activationSegmentId {
	      get { return _activationSegmentId; }
	      set { _activationSegmentId = value; }
	    }
		  /// <summary>
		  /// Stored as a plain integer. This class does no rounding with it and does not guard
		  /// against 0.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _roundToTheNearest = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(8, IsRequired = false, Name=@"roundToTheNearest", DataFormat = pb::DataFormat.ZigZag)]
	    public int roundToTheNearest {
	      get { return _roundToTheNearest; }
	      set { _roundToTheNearest = value; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }


	/// <summary>
	/// One ranking row made of a rank, an optional PlayerProfileId and a score.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"RankingEntry")]
	  public class RankingEntry : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(RankingEntry exists)
	    {
	      return exists != null;
	    }

		  [global::UnityEngine.SerializeField]  private int _rank = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = pb::DataFormat.ZigZag)]
	    public int rank {
	      get { return _rank; }
	      set { _rank = value; }
	    }
		  /// <summary>
		  /// A reference member that starts null. With DefaultValue(null), a null profile is not
		  /// written, and a message without tag 2 leaves it null, so readers must test it before
		  /// use.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private PlayerProfileId _profileId = null;
	    [global::System.ComponentModel.DefaultValue(null)]
	    [pb::ProtoMember(2, IsRequired = false, Name=@"profileId", DataFormat = pb::DataFormat.Default)]
	    public PlayerProfileId profileId {
	      get { return _profileId; }
	      set { _profileId = value; }
	    }
		  /// <summary>
		  /// Signed score with ZigZag, so negative scores are stored compactly. An absent score
		  /// reads as 0.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _score = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = pb::DataFormat.ZigZag)]
	    public int score {
	      get { return _score; }
	      set { _score = value; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }


	/// <summary>
	/// Holds two rank thresholds, both ZigZag ints defaulting to 0.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"RankingGeneralConfiguration")]
	  public class RankingGeneralConfiguration : pb::IExtensible {
	    private pb::IExtension extensionObject;

	    public static implicit operator bool(RankingGeneralConfiguration exists)
	    {
	      return exists != null;
	    }

		  /// <summary>
		  /// Like every int member, 0 is omitted on write, so a reader cannot tell a threshold of 0
		  /// from an unset one.
		  /// </summary>
		  [global::UnityEngine.SerializeField]  private int _minRankToGiveUpScore = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(1, IsRequired = false, Name=@"minRankToGiveUpScore", DataFormat = pb::DataFormat.ZigZag)]
	    public int minRankToGiveUpScore {
	      get { return _minRankToGiveUpScore; }
	      set { _minRankToGiveUpScore = value; }
	    }
		  [global::UnityEngine.SerializeField]  private int _minRankForRandomScoreCalculation = default(int);
	    [global::System.ComponentModel.DefaultValue(default(int))]
	    [pb::ProtoMember(2, IsRequired = false, Name=@"minRankForRandomScoreCalculation", DataFormat = pb::DataFormat.ZigZag)]
	    public int minRankForRandomScoreCalculation {
	      get { return _minRankForRandomScoreCalculation; }
	      set { _minRankForRandomScoreCalculation = value; }
	    }

	    #region IExtensible
		  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		  { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	    #endregion
	  }

	}
