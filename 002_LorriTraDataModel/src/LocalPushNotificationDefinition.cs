/*
 * Describes a push notification definition as a protobuf-net message of fifteen optional fields:
 * IDs and an i18n string ID, a weight, a list of float time slots, cooldown and delay integers, a
 * start-date enum and double, a segment string and watch settings. Each scalar wraps a
 * Unity-serialized private field with a default that protobuf-net omits on write. The time-slot
 * list is created once and filled in place.
 */
using System.Collections.Generic;
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocalPushNotificationDefinition")]
  public class LocalPushNotificationDefinition : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    [global::UnityEngine.SerializeField]
    private string _id = "";
    /// <summary>
    /// Tags 1 to 15 run in declaration order here and all fit in one-byte keys; a sixteenth field
    /// would get a two-byte key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _i18nStringId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"i18nStringId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string i18nStringId {
      get { return _i18nStringId; }
      set { _i18nStringId = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _weight = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int weight {
      get { return _weight; }
      set { _weight = value; }
    }
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<float> _timeSlots = new global::System.Collections.Generic.List<float>();
    /// <summary>
    /// Not packed: every float in timeSlots is written as its own tag-4 key plus four fixed bytes,
    /// so three slots cost fifteen bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"timeSlots", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> timeSlots {
      get { return _timeSlots; }
    }

    [global::UnityEngine.SerializeField]
    private int _cooldownDuration = default(int);
    /// <summary>
    /// cooldownDuration, conditionalArg and numFormats are plain ints; each is left out of the
    /// stream at 0, so 0 and absent read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cooldownDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cooldownDuration {
      get { return _cooldownDuration; }
      set { _cooldownDuration = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _conditionalArg = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"conditionalArg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int conditionalArg {
      get { return _conditionalArg; }
      set { _conditionalArg = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _numFormats = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"numFormats", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numFormats {
      get { return _numFormats; }
      set { _numFormats = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _argListFormat = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"argListFormat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string argListFormat {
      get { return _argListFormat; }
      set { _argListFormat = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue both name NO_TYPE. NO_TYPE is not written, and a reader
    /// missing the field falls back to the initializer, so the two must change together.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private LorriTra.DataModel.TypeStartingDatePushNotification _typeStartingDate = LorriTra.DataModel.TypeStartingDatePushNotification.NO_TYPE;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"typeStartingDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LorriTra.DataModel.TypeStartingDatePushNotification.NO_TYPE)]
    public LorriTra.DataModel.TypeStartingDatePushNotification typeStartingDate {
      get { return _typeStartingDate; }
      set { _typeStartingDate = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _delayRestrictionType = "";
    /// <summary>
    /// delayRestrictionType is a free-form string rather than an enum, so the contract does not
    /// check its values; "" is the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"delayRestrictionType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string delayRestrictionType {
      get { return _delayRestrictionType; }
      set { _delayRestrictionType = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _delayAfterStartDate = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"delayAfterStartDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int delayAfterStartDate {
      get { return _delayAfterStartDate; }
      set { _delayAfterStartDate = value; }
    }
    [global::UnityEngine.SerializeField]
    private double _startDate = default(double);
    /// <summary>
    /// startDate is a double; 0.0 equals the DefaultValue and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double startDate {
      get { return _startDate; }
      set { _startDate = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _segment = "";
    /// <summary>
    /// segment defaults to "", so a null or empty segment is not written and reads back as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"segment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string segment {
      get { return _segment; }
      set { _segment = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _timeReference = default(int);
    /// <summary>
    /// timeReference and numberDaysToWatch, tags 14 and 15, are the last tags with one-byte keys;
    /// both default to 0 and are omitted at 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"timeReference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeReference {
      get { return _timeReference; }
      set { _timeReference = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _numberDaysToWatch = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"numberDaysToWatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numberDaysToWatch {
      get { return _numberDaysToWatch; }
      set { _numberDaysToWatch = value; }
    }
    /// <summary>
    /// Converts to false for null, letting callers test a looked-up definition with if
    /// (definition).
    /// </summary>
    public static implicit operator bool (LocalPushNotificationDefinition exists) {
		return exists != null;
	}
    /// <summary>
    /// Tags beyond those declared are kept in extensionObject on read and written back out, so this
    /// class passes through fields it does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
