/*
 * Holds a popup notification's settings as a protobuf-net message: a string ID, an integer type,
 * an i18nStringId string and a float display time, each wrapped around a Unity-serialized private
 * field.
 */
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocalPopupNotification")]
  public class LocalPopupNotification : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    [global::UnityEngine.SerializeField]
    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _type = default(int);
    /// <summary>
    /// type is a plain int rather than an enum, so any integer round-trips unchecked; 0 is the
    /// default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _i18nStringId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"i18nStringId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string i18nStringId {
      get { return _i18nStringId; }
      set { _i18nStringId = value; }
    }
    [global::UnityEngine.SerializeField]
    private float _displayTime = default(float);
    /// <summary>
    /// FixedSize writes the float as four raw bytes after a one-byte key, so every nonzero
    /// displayTime costs five bytes; 0f matches the DefaultValue and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"displayTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float displayTime {
      get { return _displayTime; }
      set { _displayTime = value; }
    }
    /// <summary>
    /// Null converts to false, so if (popup) works as a null test.
    /// </summary>
    public static implicit operator bool (LocalPopupNotification exists) {
		return exists != null;
	}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
