/*
 * Holds one level's numeric settings as a protobuf-net message of six optional integers: the level
 * number, XP amounts, an hcReward value and XP granted after a match victory or defeat. Each
 * property wraps a Unity-serialized private field, and every field uses DataFormat.TwosComplement
 * with a default of 0.
 */
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelConfiguration")]
  public class LevelConfiguration : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    [global::UnityEngine.SerializeField]
    private int _level = default(int);
    /// <summary>
    /// Tags 1 to 6 each fit in a one-byte key. A reader matches the tag, not the property name or
    /// declaration order, so tags must not be reused or renumbered.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _xpAmount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xpAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int xpAmount {
      get { return _xpAmount; }
      set { _xpAmount = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _xpToNextLevel = default(int);
    /// <summary>
    /// Under TwosComplement a positive value like 300 encodes as two varint bytes, but a negative
    /// value such as -1 takes ten bytes because it is sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"xpToNextLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int xpToNextLevel {
      get { return _xpToNextLevel; }
      set { _xpToNextLevel = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _hcReward = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hcReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hcReward {
      get { return _hcReward; }
      set { _hcReward = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _matchXPAfterVictory = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"matchXPAfterVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int matchXPAfterVictory {
      get { return _matchXPAfterVictory; }
      set { _matchXPAfterVictory = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _matchXPAfterDefeat = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"matchXPAfterDefeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int matchXPAfterDefeat {
      get { return _matchXPAfterDefeat; }
      set { _matchXPAfterDefeat = value; }
    }
    /// <summary>
    /// Gives a null-to-false conversion so a configuration can be tested with if (config) instead
    /// of a null comparison.
    /// </summary>
    public static implicit operator bool (LevelConfiguration exists) {
		return exists != null;
	}
    /// <summary>
    /// Undeclared tags met on read are kept in extensionObject and written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
