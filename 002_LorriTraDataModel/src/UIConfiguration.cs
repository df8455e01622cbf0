/*
 * Wraps a nested TimeDisplayConfiguration type that pairs a Context value with an integer
 * threshold and a format string. The outer UIConfiguration declares no data members of its own, so
 * an instance serializes with only the extension fields protobuf-net kept. Both types use the same
 * pattern of SerializeField backing fields behind tagged properties.
 */
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UIConfiguration")]
  public class UIConfiguration : global::ProtoBuf.IExtensible
  {
    public static implicit operator bool(UIConfiguration exists) { return exists != null; }

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TimeDisplayConfiguration")]
    public class TimeDisplayConfiguration : global::ProtoBuf.IExtensible
    {
      public static implicit operator bool(TimeDisplayConfiguration exists) { return exists != null; }

      private global::ProtoBuf.IExtension extensionObject;

      /// <summary>
      /// Starts at Context.None, matching its DefaultValue, so None is left out of the output and
      /// an absent context reads back as None.
      /// </summary>
      [SerializeField]
      private Context _context = Context.None;
      [SerializeField]
      private int _threshold = 0;
      [SerializeField]
      private string _format = "";

      /// <summary>
      /// With TwosComplement the enum goes on the wire as the Value number of its ProtoEnum, 0 to
      /// 3, not as its name.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(Context.None)]
      public Context context { get { return _context; } set { _context = value; } }

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"threshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int threshold { get { return _threshold; } set { _threshold = value; } }

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"format", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string format { get { return _format; } set { _format = value; } }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// None is 0 and the default; the other three contexts are 1 to 3.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name = @"Context")]
      public enum Context
      {

        [global::ProtoBuf.ProtoEnum(Name = @"None", Value = 0)]
        None = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"TimeLeft", Value = 1)]
        TimeLeft = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"TimeLeftFull", Value = 2)]
        TimeLeftFull = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"TimeLeftHoursMax", Value = 3)]
        TimeLeftHoursMax = 3
      }

    }

  }
}
