/*
 * Holds five int settings as a protobuf-net message, with tags 1 to 5 in declaration order. Each
 * property passes straight through to a private [SerializeField] field, so Unity serialization and
 * protobuf-net share the same values. Nothing here checks or clamps a value, so units and ranges
 * are left to the reading code.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable]
	[ProtoContract(Name = "BaseAppRatingProbability")]
	public class BaseAppRatingProbability : IExtensible
	{
		/// <summary>
		/// True for any non-null instance, even when every setting is zero.
		/// </summary>
		public static implicit operator bool(BaseAppRatingProbability exists)
		{
			return exists != null;
		}

		/// <summary>
		/// Zero is both the field's C# default and its DefaultValue, so a zero is not written and a
		/// missing tag reads back as zero. An explicit zero and an unset value cannot be told
		/// apart.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "minimumCumulativeTimePlayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int minimumCumulativeTimePlayed
		{
			get
			{
				return this._minimumCumulativeTimePlayed;
			}
			set
			{
				this._minimumCumulativeTimePlayed = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "minimumNumberOfMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minimumNumberOfMatches
		{
			get
			{
				return this._minimumNumberOfMatches;
			}
			set
			{
				this._minimumNumberOfMatches = value;
			}
		}

		[ProtoMember(3, IsRequired = false, Name = "minimumTimeBetweenTwoDisplays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int minimumTimeBetweenTwoDisplays
		{
			get
			{
				return this._minimumTimeBetweenTwoDisplays;
			}
			set
			{
				this._minimumTimeBetweenTwoDisplays = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(4, IsRequired = false, Name = "minimumNumberOfMatchesBetweenTwoDisplays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minimumNumberOfMatchesBetweenTwoDisplays
		{
			get
			{
				return this._minimumNumberOfMatchesBetweenTwoDisplays;
			}
			set
			{
				this._minimumNumberOfMatchesBetweenTwoDisplays = value;
			}
		}

		/// <summary>
		/// Stored as a plain int with no range limit; a negative value is accepted and written as a
		/// ten-byte varint.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = "baseProbabilityToDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int baseProbabilityToDisplay
		{
			get
			{
				return this._baseProbabilityToDisplay;
			}
			set
			{
				this._baseProbabilityToDisplay = value;
			}
		}

		/// <summary>
		/// Returns the store for unknown tags, creating it only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private IExtension extensionObject;

		[SerializeField]
		private int _minimumCumulativeTimePlayed;

		[SerializeField]
		private int _minimumNumberOfMatches;

		[SerializeField]
		private int _minimumTimeBetweenTwoDisplays;

		[SerializeField]
		private int _minimumNumberOfMatchesBetweenTwoDisplays;

		[SerializeField]
		private int _baseProbabilityToDisplay;
	}
}
