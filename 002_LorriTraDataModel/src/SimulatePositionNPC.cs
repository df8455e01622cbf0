/*
 * Defines a protobuf-net message with an integer rank as field 1 and a list of integers, results,
 * as field 2, with Unity-serialized backing fields for both.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace LorriTra.DataModel
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimulatePositionNPC")]
  public class SimulatePositionNPC : global::ProtoBuf.IExtensible
  {

    private global::ProtoBuf.IExtension extensionObject;
		
    
		/// <summary>
		/// Lets callers test an instance as a condition, so `if (msg)` is a null check.
		/// </summary>
		public static implicit operator bool(SimulatePositionNPC exists)
		{
			return exists != null;
		}

		/// <summary>
		/// Because rank matches DefaultValue, a rank of 0 is not written when serializing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _rank = default(int);

    /// <summary>
    /// Has no setter, so deserialization appends to the list created with the object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> results
    {
      get { return _results; }
    }
    
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _results = new System.Collections.Generic.List<int>();

    /// <summary>
    /// Creates the store for unknown fields only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
