/*
 * Pairs a tactic card ID string with a level as a two-field protobuf-net message stored in
 * Unity-serialized private fields.
 */
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeveledMatchTacticCard")]
  public class LeveledMatchTacticCard : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    [global::UnityEngine.SerializeField]
    private string _tacticCardId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tacticCardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tacticCardId {
      get { return _tacticCardId; }
      set { _tacticCardId = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _level = default(int);
    /// <summary>
    /// Level uses ZigZag, unlike the TwosComplement ints elsewhere: -1 encodes as 1 and 2 as 4, so
    /// negatives stay one byte. A reader decoding it as TwosComplement would see -1 as 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    public static implicit operator bool (LeveledMatchTacticCard exists) {
		return exists != null;
	}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
