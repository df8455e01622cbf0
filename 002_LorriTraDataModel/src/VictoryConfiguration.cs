/*
 * Stores one configuration record, an id string and seven integer settings, under protobuf tags 1
 * to 8, with Unity serializing the same private fields. The class only holds the values and checks
 * none of them against each other, so a consumer reading, say, loserMinGamesInAll and
 * loserMaxGamesInAll gets whatever pair was stored. Every integer starts at 0 and its DefaultValue
 * is 0, so a setting left at 0 is absent from the message and reads back as 0.
 */
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VictoryConfiguration")]
  public class VictoryConfiguration : global::ProtoBuf.IExtensible
  {
    public static implicit operator bool(VictoryConfiguration exists) { return exists != null; }

    private global::ProtoBuf.IExtension extensionObject;

    [SerializeField]
    private string _idConfiguration = "";
    [SerializeField]
    private int _numberSets = 0;
    [SerializeField]
    private int _loserMaxGamesPerSets = 0;
    [SerializeField]
    private int _loserMaxGamesInAll = 0;
    [SerializeField]
    private int _loserMinGamesInAll = 0;
    [SerializeField]
    private int _finalSet = 0;
    [SerializeField]
    private int _loserMinGamesFinalSet = 0;
    [SerializeField]
    private int _tieBreakAtNthSet = 0;

    /// <summary>
    /// The tag numbers, not the property names, identify fields on the wire, so renaming a property
    /// keeps old data readable while changing a tag does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"idConfiguration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string idConfiguration { get { return _idConfiguration; } set { _idConfiguration = value; } }

    /// <summary>
    /// All seven integers use TwosComplement, a plain varint: values 0 to 127 take one byte, while
    /// a negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"numberSets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numberSets { get { return _numberSets; } set { _numberSets = value; } }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"loserMaxGamesPerSets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int loserMaxGamesPerSets { get { return _loserMaxGamesPerSets; } set { _loserMaxGamesPerSets = value; } }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"loserMaxGamesInAll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int loserMaxGamesInAll { get { return _loserMaxGamesInAll; } set { _loserMaxGamesInAll = value; } }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"loserMinGamesInAll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int loserMinGamesInAll { get { return _loserMinGamesInAll; } set { _loserMinGamesInAll = value; } }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"finalSet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int finalSet { get { return _finalSet; } set { _finalSet = value; } }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"loserMinGamesFinalSet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int loserMinGamesFinalSet { get { return _loserMinGamesFinalSet; } set { _loserMinGamesFinalSet = value; } }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"tieBreakAtNthSet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tieBreakAtNthSet { get { return _tieBreakAtNthSet; } set { _tieBreakAtNthSet = value; } }

    /// <summary>
    /// Returns the extension store, created lazily only when createIfMissing is true; it holds tags
    /// this class does not declare so they survive a read and write round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
