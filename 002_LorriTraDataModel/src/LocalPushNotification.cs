/*
 * Records one push notification as a protobuf-net message: the ID of its definition, a send time
 * in ticks, a list of argument strings, a weight offset and a format string index. Scalars wrap
 * Unity-serialized private fields; the argument list is created once and filled in place.
 */
using System.Collections.Generic;
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocalPushNotification")]
  public class LocalPushNotification : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    [global::UnityEngine.SerializeField]
    private string _idDefinition = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string idDefinition {
      get { return _idDefinition; }
      set { _idDefinition = value; }
    }
    [global::UnityEngine.SerializeField]
    private long _sendDateTicks = default(long);
    /// <summary>
    /// A long under TwosComplement is a varint: a positive value needs at most nine bytes, a
    /// negative one always ten, and 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sendDateTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long sendDateTicks {
      get { return _sendDateTicks; }
      set { _sendDateTicks = value; }
    }
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<string> _argsStringFormat = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Each string is written as a separate tag-3 entry in list order, and a reader rebuilds it in
    /// that same order; an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"argsStringFormat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> argsStringFormat {
      get { return _argsStringFormat; }
    }

    [global::UnityEngine.SerializeField]
    private int _weightOffset = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"weightOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int weightOffset {
      get { return _weightOffset; }
      set { _weightOffset = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _formatStringIndex = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"formatStringIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int formatStringIndex {
      get { return _formatStringIndex; }
      set { _formatStringIndex = value; }
    }
    public static implicit operator bool (LocalPushNotification exists) {
		return exists != null;
	}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
