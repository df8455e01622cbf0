/*
 * Pairs two chest ids, chestClassId and chestRankedId, with a minRank and maxRank pair in one
 * small protobuf message. Unity also serializes the message through its private [SerializeField]
 * fields.
 */
using ProtoBuf;
using System.ComponentModel;
using UnityEngine;
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestPerRank")]
  public class ChestPerRank : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Presence check: true for any non-null reference.
    /// </summary>
    public static implicit operator bool(ChestPerRank exists) {
       return exists != null;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chestClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chestClassId
    {
      get { return _chestClassId; }
      set { _chestClassId = value; }
    }
    [SerializeField]
    private string _chestClassId = "";

    /// <summary>
    /// Nothing here checks minRank against maxRank or says whether the bounds are inclusive. Both
    /// default to 0 and are omitted when 0, so a message carrying neither field reads back as 0 and
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int minRank
    {
      get { return _minRank; }
      set { _minRank = value; }
    }
    [SerializeField]
    private int _minRank = default(int);

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRank
    {
      get { return _maxRank; }
      set { _maxRank = value; }
    }
    [SerializeField]
    private int _maxRank = default(int);

    /// <summary>
    /// The empty string is the default, so a missing chestRankedId and an empty one cannot be told
    /// apart after reading.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chestRankedId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chestRankedId
    {
      get { return _chestRankedId; }
      set { _chestRankedId = value; }
    }
    [SerializeField]
    private string _chestRankedId = "";

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
