/*
 * Holds one record of a translation table as ten plain fields shared by two serializers. Unity
 * serializes the private backing fields marked SerializeField, while protobuf-net reads and writes
 * the public properties by their tag numbers 1 to 10. Each property only forwards to its field, so
 * a value set through either path is seen by the other. Every field starts at the value its
 * DefaultValue attribute names (empty string, 0 or false); protobuf-net leaves such values out of
 * the output, and an absent field reads back as that initializer.
 */
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TranslateSystemObject")]
  public class TranslateSystemObject : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Lets a reference be tested directly, as in if (record), which is true for any non-null
    /// instance; it looks at no field values.
    /// </summary>
    public static implicit operator bool(TranslateSystemObject exists) { return exists != null; }

    /// <summary>
    /// Storage for protobuf-net extension data, the fields read from a message whose tag numbers
    /// match no property here; protobuf-net keeps them so they are written back out on the next
    /// save.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    [SerializeField]
    private string _IDSystem = "";
    [SerializeField]
    private string _IDDorrobex = "";
    [SerializeField]
    private string _CultureInfo = "";
    [SerializeField]
    private string _DorrobexIDSystem = "";
    [SerializeField]
    private string _IDFlag = "";
    [SerializeField]
    private int _Position = 0;
    [SerializeField]
    private string _Translation = "";
    [SerializeField]
    private string _regexExclude = "";
    [SerializeField]
    private bool _shouldOverrideNameDisplay = false;
    [SerializeField]
    private string _IDFont = "";

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"IDSystem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string IDSystem { get { return _IDSystem; } set { _IDSystem = value; } }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IDDorrobex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string IDDorrobex { get { return _IDDorrobex; } set { _IDDorrobex = value; } }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CultureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CultureInfo { get { return _CultureInfo; } set { _CultureInfo = value; } }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"DorrobexIDSystem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string DorrobexIDSystem { get { return _DorrobexIDSystem; } set { _DorrobexIDSystem = value; } }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"IDFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string IDFlag { get { return _IDFlag; } set { _IDFlag = value; } }

    /// <summary>
    /// Position uses TwosComplement, a plain varint in which 0 to 127 take one byte and any
    /// negative number takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Position { get { return _Position; } set { _Position = value; } }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Translation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Translation { get { return _Translation; } set { _Translation = value; } }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"regexExclude", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string regexExclude { get { return _regexExclude; } set { _regexExclude = value; } }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"shouldOverrideNameDisplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool shouldOverrideNameDisplay { get { return _shouldOverrideNameDisplay; } set { _shouldOverrideNameDisplay = value; } }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"IDFont", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string IDFont { get { return _IDFont; } set { _IDFont = value; } }

    /// <summary>
    /// Hands protobuf-net the extension store, creating it on first use when createIfMissing is
    /// true and otherwise returning it as it is, possibly null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
