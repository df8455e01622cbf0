/*
 * Holds two int lists as a protobuf-net message, tags 1 and 2, each backed by a private list that
 * Unity serializes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable]
	[ProtoContract(Name = "BaseDisplayProbability")]
	public class BaseDisplayProbability : IExtensible
	{
		public static implicit operator bool(BaseDisplayProbability exists)
		{
			return exists != null;
		}

		/// <summary>
		/// The property is get-only, so when reading, protobuf-net appends to the list the
		/// initializer created, and that field must never be null. Without IsPacked, each element
		/// is written with its own key, and an empty list writes nothing.
		/// </summary>
		[ProtoMember(1, Name = "tournamentStars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> tournamentStars
		{
			get
			{
				return this._tournamentStars;
			}
		}

		[ProtoMember(2, Name = "tournamentRounds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> tournamentRounds
		{
			get
			{
				return this._tournamentRounds;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private IExtension extensionObject;

		[SerializeField]
		private List<int> _tournamentStars = new List<int>();

		[SerializeField]
		private List<int> _tournamentRounds = new List<int>();
	}
}
