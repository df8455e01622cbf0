/*
 * Groups price rows by tactic card class. It stores a class identifier under tag 1 and a repeated
 * list of TacticSellingPricesRanked rows under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name=@"TacticSellingPricesRankedContainer")]
	public class TacticSellingPricesRankedContainer : IExtensible
	{

		private IExtension extensionObject;
		[UnityEngine.SerializeField]
		private string _matchTacticCardClassId = "";

		public TacticSellingPricesRankedContainer()
		{
		}

		public static implicit operator bool(TacticSellingPricesRankedContainer exists)
		{
			return exists != null;
		}

		/// <summary>
		/// The list exists from construction and has no setter, so protobuf-net fills this same
		/// instance when reading, and callers add or clear rows in place. Rows keep their encoded
		/// order; nothing here sorts them by rank or rejects duplicate ranks.
		/// </summary>
		[UnityEngine.SerializeField]
		private List<TacticSellingPricesRanked> _item = new List<TacticSellingPricesRanked>();
		[ProtoMember(2, Name=@"item", DataFormat = DataFormat.Default)]
		public List<TacticSellingPricesRanked> item
		{
			get { return _item; }
		}

		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name=@"matchTacticCardClassId", DataFormat = DataFormat.Default)]
		public string matchTacticCardClassId
		{
			get { return _matchTacticCardClassId; }
			set { _matchTacticCardClassId = value; }
		}

		#region IExtensible Members

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
