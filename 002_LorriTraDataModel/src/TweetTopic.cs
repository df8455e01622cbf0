/*
 * Holds one topic record of four strings and an integer rank, with each property passing through
 * to a SerializeField backing field so Unity and protobuf-net see the same data. tweetTopicId has
 * the same name and tag 1 here as in Tweet, but nothing in this code links the two types.
 */
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TweetTopic")]
  public class TweetTopic : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// True for any non-null instance, so callers can write if (topic).
    /// </summary>
    public static implicit operator bool(TweetTopic exists) { return exists != null; }

    private global::ProtoBuf.IExtension extensionObject;

    [SerializeField]
    private string _tweetTopicId = "";
    [SerializeField]
    private string _topic = "";
    [SerializeField]
    private string _statusVictoryOrDefeat = "";
    [SerializeField]
    private int _rank = 0;
    [SerializeField]
    private string _statusStaff = "";

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tweetTopicId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tweetTopicId { get { return _tweetTopicId; } set { _tweetTopicId = value; } }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"topic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string topic { get { return _topic; } set { _topic = value; } }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"statusVictoryOrDefeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string statusVictoryOrDefeat { get { return _statusVictoryOrDefeat; } set { _statusVictoryOrDefeat = value; } }

    /// <summary>
    /// rank starts at 0, equal to its DefaultValue, so a rank of 0 is not written and reads back as
    /// 0. Under TwosComplement a negative rank is encoded as a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank { get { return _rank; } set { _rank = value; } }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"statusStaff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string statusStaff { get { return _statusStaff; } set { _statusStaff = value; } }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
