/*
 * Pairs a rank with a like count as a two-field protobuf-net message, tags 1 and 2, with each
 * property backed by a Unity-serialized private field. Its tags and formats match BaseLikesRank,
 * so the same bytes deserialize as either type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable]
	[ProtoContract(Name = "BaseLikeNewRank")]
	public class BaseLikeNewRank : IExtensible
	{
		/// <summary>
		/// True for any non-null instance.
		/// </summary>
		public static implicit operator bool(BaseLikeNewRank exists)
		{
			return exists != null;
		}

		[ProtoMember(1, IsRequired = false, Name = "rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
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

		[ProtoMember(2, IsRequired = false, Name = "likes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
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
