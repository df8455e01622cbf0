/*
 * Holds a type string, a set count and a list of configuration id strings, serialized by Unity and
 * protobuf-net through the same backing fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra.DataModel
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VictoryDefinition")]
  public class VictoryDefinition : global::ProtoBuf.IExtensible
  {
    public static implicit operator bool(VictoryDefinition exists) { return exists != null; }

    private global::ProtoBuf.IExtension extensionObject;

    [SerializeField]
    private string _type = "";
    [SerializeField]
    private int _numberOfWinningSets = 0;
    [SerializeField]
    private List<string> _idConfs = new List<string>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string type { get { return _type; } set { _type = value; } }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"numberOfWinningSets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numberOfWinningSets { get { return _numberOfWinningSets; } set { _numberOfWinningSets = value; } }

    /// <summary>
    /// Unlike values in Tweet, idConfs has a setter, so the list can be replaced from outside, and
    /// code still holding the old list no longer sees changes. protobuf-net appends incoming
    /// entries to the current list, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"idConfs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> idConfs { get { return _idConfs; } set { _idConfs = value; } }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
