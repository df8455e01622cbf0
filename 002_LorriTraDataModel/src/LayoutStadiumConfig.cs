/*
 * Describes a stadium layout as a protobuf-net message: a layout ID string plus a repeated list of
 * nested LayoutStadiumItem messages, each holding an item ID, a sprite ID and a sprite color
 * string. Both levels keep their values in Unity-serialized private fields and carry their own
 * extension store for undeclared tags, so nested items round-trip independently of the outer
 * config.
 */
using System.Collections.Generic;
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LayoutStadiumConfig")]
  public class LayoutStadiumConfig : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    [global::UnityEngine.SerializeField]
    private string _tournamentLayoutID = "";
    /// <summary>
    /// Empty string is the DefaultValue, so "" is not written; a null assigned here is not written
    /// either and comes back as "" from the field initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tournamentLayoutID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tournamentLayoutID {
      get { return _tournamentLayoutID; }
      set { _tournamentLayoutID = value; }
    }
    /// <summary>
    /// The list is created once and exposed without a setter; protobuf-net adds each decoded item
    /// to the instance the getter returns, so the initializer must stay.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem> _itemsLayoutList = new global::System.Collections.Generic.List<LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem>();
    /// <summary>
    /// Repeated field with no DefaultValue: an empty list writes nothing, and each item is written
    /// as its own length-prefixed entry under tag 2, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"itemsLayoutList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem> itemsLayoutList {
      get { return _itemsLayoutList; }
    }

    public static implicit operator bool (LayoutStadiumConfig exists) {
		return exists != null;
	}
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LayoutStadiumItem")]
    public class LayoutStadiumItem : global::ProtoBuf.IExtensible {
      private global::ProtoBuf.IExtension extensionObject;
      [global::UnityEngine.SerializeField]
      private string _idItem = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string idItem {
        get { return _idItem; }
        set { _idItem = value; }
      }
      [global::UnityEngine.SerializeField]
      private string _spriteID = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spriteID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string spriteID {
        get { return _spriteID; }
        set { _spriteID = value; }
      }
      [global::UnityEngine.SerializeField]
      private string _spriteColor = "";
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"spriteColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string spriteColor {
        get { return _spriteColor; }
        set { _spriteColor = value; }
      }
      public static implicit operator bool (LayoutStadiumConfig.LayoutStadiumItem exists) {
		return exists != null;
	}
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
