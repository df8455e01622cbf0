/*
 * Carries one rank and its integer reward as a two-field protobuf-net message backed by
 * Unity-serialized private fields.
 */
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InterviewReward")]
  public class InterviewReward : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    [global::UnityEngine.SerializeField]
    private int _rank = default(int);
    /// <summary>
    /// Tag 1 identifies this value on the wire; renumbering it sends previously written data to the
    /// wrong property or leaves it only as an unknown field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _reward = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward {
      get { return _reward; }
      set { _reward = value; }
    }
    public static implicit operator bool (InterviewReward exists) {
		return exists != null;
	}
    /// <summary>
    /// Tags this class does not declare are kept in extensionObject, created here on demand when
    /// createIfMissing is true, so they are written back out on reserialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
