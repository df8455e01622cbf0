/*
 * Describes one record with three string fields and a list of string values. Unity serializes the
 * record through the SerializeField fields, and protobuf-net serializes it through the tagged
 * properties.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra.DataModel
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Tweet")]
  public class Tweet : global::ProtoBuf.IExtensible
  {
    public static implicit operator bool(Tweet exists) { return exists != null; }

    private global::ProtoBuf.IExtension extensionObject;

    [SerializeField]
    private string _tweetTopicId = "";
    [SerializeField]
    private string _tweetFormat = "";
    [SerializeField]
    private string _authorTypeId = "";
    [SerializeField]
    private List<string> _values = new List<string>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tweetTopicId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tweetTopicId { get { return _tweetTopicId; } set { _tweetTopicId = value; } }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tweetFormat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tweetFormat { get { return _tweetFormat; } set { _tweetFormat = value; } }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"authorTypeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string authorTypeId { get { return _authorTypeId; } set { _authorTypeId = value; } }

    /// <summary>
    /// values has no setter, so protobuf-net fills the list created by the initializer by adding
    /// each repeated entry. The list is never null after construction, and reading a message into
    /// an instance that already has items appends to them. An empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name = @"values", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> values { get { return _values; } }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
