/*
 * Carries two per-platform display flags and a segmentationName string as a protobuf message. Its
 * values are backed by Unity-serialized private fields.
 */
using ProtoBuf;
using System.ComponentModel;
using UnityEngine;
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CodeContentDisplay")]
  public class CodeContentDisplay : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    public static implicit operator bool(CodeContentDisplay exists) {
       return exists != null;
    }

    /// <summary>
    /// Both flags default to false, and false is not written. A message that sets neither flag
    /// reads back with both false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isDisplayedAndroid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isDisplayedAndroid
    {
      get { return _isDisplayedAndroid; }
      set { _isDisplayedAndroid = value; }
    }
    [SerializeField]
    private bool _isDisplayedAndroid = default(bool);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isDisplayedIOS", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isDisplayedIOS
    {
      get { return _isDisplayedIOS; }
      set { _isDisplayedIOS = value; }
    }
    [SerializeField]
    private bool _isDisplayedIOS = default(bool);

    /// <summary>
    /// Empty by default and skipped when empty or null, so it reads back as the empty string when
    /// unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"segmentationName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string segmentationName
    {
      get { return _segmentationName; }
      set { _segmentationName = value; }
    }
    [SerializeField]
    private string _segmentationName = "";

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
