/*
 * Groups a list of ChestPerPurchaseAndRankItem entries under one chestGlobalID as a protobuf
 * message that Unity can also serialize through its private fields. The item list is read-only and
 * created with the object, so it is never null and deserializing adds to it.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestPerPurchaseAndRank")]
  public class ChestPerPurchaseAndRank : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    public static implicit operator bool(ChestPerPurchaseAndRank exists) {
       return exists != null;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chestGlobalID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chestGlobalID
    {
      get { return _chestGlobalID; }
      set { _chestGlobalID = value; }
    }
    [SerializeField]
    private string _chestGlobalID = "";

    /// <summary>
    /// Each element is written as its own length-delimited nested message under tag 2. An empty
    /// list writes nothing and reads back empty, and order is kept as stored.
    /// </summary>
    [SerializeField]
    private List<global::LorriTra.DataModel.ChestPerPurchaseAndRankItem> _item = new List<global::LorriTra.DataModel.ChestPerPurchaseAndRankItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<global::LorriTra.DataModel.ChestPerPurchaseAndRankItem> item
    {
      get { return _item; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
