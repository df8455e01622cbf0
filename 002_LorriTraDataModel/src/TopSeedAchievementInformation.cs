/*
 * Holds an id string and a value string for serialization by protobuf-net and by Unity, using the
 * same pattern as the achievement record: private Unity-serialized fields, tagged properties
 * defaulting to "", a null-check bool conversion and retained unknown protobuf fields.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

namespace LorriTra.DataModel
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TopSeedAchievementInformation")]
  public class TopSeedAchievementInformation : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    [global::UnityEngine.SerializeField]
    private string _achievementInformationId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"achievementInformationId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string achievementInformationId
    {
      get { return _achievementInformationId; }
      set { _achievementInformationId = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _achievementInformationValue = "";
    /// <summary>
    /// The value stays a string. Nothing here parses it or links it to any achievement field, and
    /// an empty value is omitted from the wire and reads back as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"achievementInformationValue", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string achievementInformationValue
    {
      get { return _achievementInformationValue; }
      set { _achievementInformationValue = value; }
    }

    public static implicit operator bool(TopSeedAchievementInformation exists)
    {
      return exists != null;
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

#endregion
