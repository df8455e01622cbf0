/*
 * Stores a rank and a like count as protobuf-net tags 1 and 2. Both are ints written as varints
 * and skipped when 0, and their private [SerializeField] fields let Unity serialize the same
 * state.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable]
	[ProtoContract(Name = "BaseLikesRank")]
	public class BaseLikesRank : IExtensible
	{
		public static implicit operator bool(BaseLikesRank exists)
		{
			return exists != null;
		}

		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name = "rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rank
		{
			get
			{
				return this._rank;
			}
			set
			{
				this._rank = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "likes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int likes
		{
			get
			{
				return this._likes;
			}
			set
			{
				this._likes = value;
			}
		}

		/// <summary>
		/// Keeps any extra tags met while reading so they survive being written again.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private IExtension extensionObject;

		[SerializeField]
		private int _rank;

		[SerializeField]
		private int _likes;
	}
}
