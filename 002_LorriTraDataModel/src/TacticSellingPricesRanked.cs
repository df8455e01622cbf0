/*
 * One row of a rank-indexed price table: a rank plus two integer amounts named sc and hc. Rows are
 * collected in the item list of TacticSellingPricesRankedContainer.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name=@"TacticSellingPricesRanked")]
	public class TacticSellingPricesRanked : IExtensible
	{

		private IExtension extensionObject;
		[UnityEngine.SerializeField]
		private int _rank = 0;
		/// <summary>
		/// sc and hc are plain ints with a default of 0, and a row whose amount is 0 omits that
		/// tag. A negative value is still accepted and takes ten bytes as a TwosComplement varint.
		/// </summary>
		[UnityEngine.SerializeField]
		private int _sc = 0;
		[UnityEngine.SerializeField]
		private int _hc = 0;

		public TacticSellingPricesRanked()
		{
		}

		public static implicit operator bool(TacticSellingPricesRanked exists)
		{
			return exists != null;
		}

		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"sc", DataFormat = DataFormat.TwosComplement)]
		public int sc
		{
			get { return _sc; }
			set { _sc = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"hc", DataFormat = DataFormat.TwosComplement)]
		public int hc
		{
			get { return _hc; }
			set { _hc = value; }
		}

		#region IExtensible Members

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
