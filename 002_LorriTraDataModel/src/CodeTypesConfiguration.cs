/*
 * Holds an id plus seven more string ids: title, image, button text, message text, community gift
 * reduction, duration text and one-hour text. All eight are strings that default to empty and are
 * numbered 1 to 8 in declaration order as protobuf fields. Each is backed by a private field that
 * Unity serializes, and unknown fields read from the wire are kept in the extension object.
 */
using ProtoBuf;
using System.ComponentModel;
using UnityEngine;
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CodeTypesConfiguration")]
  public class CodeTypesConfiguration : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Keeps fields with undeclared numbers so they are written back out instead of being lost.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public static implicit operator bool(CodeTypesConfiguration exists) {
       return exists != null;
    }

    /// <summary>
    /// The empty string is the default and is skipped when writing. A field never set, and one set
    /// to empty or null, both read back as empty, so an empty id cannot be told apart from a
    /// missing one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [SerializeField]
    private string _id = "";

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"titleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string titleID
    {
      get { return _titleID; }
      set { _titleID = value; }
    }
    [SerializeField]
    private string _titleID = "";

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"imageID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string imageID
    {
      get { return _imageID; }
      set { _imageID = value; }
    }
    [SerializeField]
    private string _imageID = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buttonTextID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buttonTextID
    {
      get { return _buttonTextID; }
      set { _buttonTextID = value; }
    }
    [SerializeField]
    private string _buttonTextID = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"messageTextID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string messageTextID
    {
      get { return _messageTextID; }
      set { _messageTextID = value; }
    }
    [SerializeField]
    private string _messageTextID = "";

    /// <summary>
    /// The wire identifies this field by the number 6, not by its name. Renaming the property keeps
    /// stored data readable, but changing the number would send existing values to a different
    /// field or into the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reductionCommunityGiftID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reductionCommunityGiftID
    {
      get { return _reductionCommunityGiftID; }
      set { _reductionCommunityGiftID = value; }
    }
    [SerializeField]
    private string _reductionCommunityGiftID = "";

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"durationTextID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string durationTextID
    {
      get { return _durationTextID; }
      set { _durationTextID = value; }
    }
    [SerializeField]
    private string _durationTextID = "";

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"oneHourTextID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string oneHourTextID
    {
      get { return _oneHourTextID; }
      set { _oneHourTextID = value; }
    }
    [SerializeField]
    private string _oneHourTextID = "";

    /// <summary>
    /// Lets protobuf-net fetch the extension store, creating it only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
