/*
 * Holds one entry of ChestPerPurchaseAndRank: a purchase count, a chest id, a currency type and a
 * list of int prices. It is stored both as a protobuf message through the properties and as
 * Unity-serialized private fields.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestPerPurchaseAndRankItem")]
  public class ChestPerPurchaseAndRankItem : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    public static implicit operator bool(ChestPerPurchaseAndRankItem exists) {
       return exists != null;
    }

    /// <summary>
    /// 0 is the default and is not written, so an entry with no purchases set omits field 1.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nbPurchases", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nbPurchases
    {
      get { return _nbPurchases; }
      set { _nbPurchases = value; }
    }
    [SerializeField]
    private int _nbPurchases = default(int);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string idChest
    {
      get { return _idChest; }
      set { _idChest = value; }
    }
    [SerializeField]
    private string _idChest = "";

    /// <summary>
    /// The default is EffectTypes.HC rather than whatever the enum's zero member is. protobuf-net
    /// omits HC when writing, and a missing field leaves the initializer, also HC, so both must
    /// stay equal. Any other member is written as its varint number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"typeCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::LorriTra.DataModel.EffectTypes.HC)]
    public global::LorriTra.DataModel.EffectTypes typeCurrency
    {
      get { return _typeCurrency; }
      set { _typeCurrency = value; }
    }
    [SerializeField]
    private global::LorriTra.DataModel.EffectTypes _typeCurrency = global::LorriTra.DataModel.EffectTypes.HC;

    /// <summary>
    /// Not packed, so each price is written as its own tagged varint and a negative price costs ten
    /// bytes. The list keeps order and duplicates exactly as given.
    /// </summary>
    [SerializeField]
    private List<int> _listPrices = new List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"listPrices", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> listPrices
    {
      get { return _listPrices; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
