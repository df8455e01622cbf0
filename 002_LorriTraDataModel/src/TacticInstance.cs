/*
 * Pairs a tactic card class identifier with an integer count. Protobuf-net serializes them under
 * tags 1 and 2, and Unity serializes them through the private fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name=@"TacticInstance")]
	public class TacticInstance : IExtensible
	{

		private IExtension extensionObject;
		[UnityEngine.SerializeField]
		private string _tacticCardClassId = "";
		/// <summary>
		/// A count of 0 equals the default and is not written, so a stored instance with count 0
		/// reads back with only its class id, if that is set.
		/// </summary>
		[UnityEngine.SerializeField]
		private int _count = 0;

		public TacticInstance()
		{
		}

		public static implicit operator bool(TacticInstance exists)
		{
			return exists != null;
		}

		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name=@"tacticCardClassId", DataFormat = DataFormat.Default)]
		public string tacticCardClassId
		{
			get { return _tacticCardClassId; }
			set { _tacticCardClassId = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}

		#region IExtensible Members

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
