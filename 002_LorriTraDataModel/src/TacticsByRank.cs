/*
 * Maps a tactic family identifier to a list of integer ranks, one entry per level in list order.
 * The identifier is tag 1 and the list is repeated tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name=@"TacticsByRank")]
	public class TacticsByRank : IExtensible
	{

		private IExtension extensionObject;
		[UnityEngine.SerializeField]
		private string _tacticFamilyID = "";

		public TacticsByRank()
		{
		}

		public static implicit operator bool(TacticsByRank exists)
		{
			return exists != null;
		}

		/// <summary>
		/// Get-only and created up front, so the list is not null after construction and
		/// protobuf-net appends the values it reads to it. IsPacked is not set, so each int is
		/// written with its own tag.
		/// </summary>
		[UnityEngine.SerializeField]
		private List<int> _rankByLevel = new List<int>();
		[ProtoMember(2, Name=@"rankByLevel", DataFormat = DataFormat.TwosComplement)]
		public List<int> rankByLevel
		{
			get { return _rankByLevel; }
		}

		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name=@"tacticFamilyID", DataFormat = DataFormat.Default)]
		public string tacticFamilyID
		{
			get { return _tacticFamilyID; }
			set { _tacticFamilyID = value; }
		}

		#region IExtensible Members

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
