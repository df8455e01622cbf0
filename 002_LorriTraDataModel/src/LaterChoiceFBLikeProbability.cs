/*
 * Holds two integers, a popup display count and a number of weeks to wait, as an optional-field
 * protobuf-net message mirrored in Unity-serialized private fields.
 */
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LaterChoiceFBLikeProbability")]
  public class LaterChoiceFBLikeProbability : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    [global::UnityEngine.SerializeField]
    private int _numPopupDisplayed = default(int);
    /// <summary>
    /// TwosComplement writes a plain varint: 3 takes one byte after the key, while a negative count
    /// would take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"numPopupDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numPopupDisplayed {
      get { return _numPopupDisplayed; }
      set { _numPopupDisplayed = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _weeksToWait = default(int);
    /// <summary>
    /// A value of 0 matches the DefaultValue and is not written, so an absent field and an explicit
    /// 0 read back identically.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weeksToWait", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int weeksToWait {
      get { return _weeksToWait; }
      set { _weeksToWait = value; }
    }
    public static implicit operator bool (LaterChoiceFBLikeProbability exists) {
		return exists != null;
	}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
