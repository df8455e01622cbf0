/*
 * Holds seven int settings as a protobuf-net message, with tags 1 to 7 in declaration order. They
 * are a base probability, two values named as decreases, two named as increases, and year and week
 * minimums. The class only stores and serializes them, and each property passes straight to a
 * private [SerializeField] field that Unity serializes as well. How the values combine is decided
 * by the reading code.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{	
	[Serializable]
	[ProtoContract(Name = "BaseFBLikePopupProbability")]
	public class BaseFBLikePopupProbability : IExtensible
	{
		/// <summary>
		/// True for any non-null instance, whatever its values.
		/// </summary>
		public static implicit operator bool(BaseFBLikePopupProbability exists)
		{
			return exists != null;
		}

		/// <summary>
		/// Named a decrease but stored as a signed int. A negative value is accepted and written as
		/// a ten-byte varint, and 0 is skipped on write as the default.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name = "specialOfferDisplayProbabilityDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int specialOfferDisplayProbabilityDecrease
		{
			get
			{
				return this._specialOfferDisplayProbabilityDecrease;
			}
			set
			{
				this._specialOfferDisplayProbabilityDecrease = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "appRatingDisplayProbabilityDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int appRatingDisplayProbabilityDecrease
		{
			get
			{
				return this._appRatingDisplayProbabilityDecrease;
			}
			set
			{
				this._appRatingDisplayProbabilityDecrease = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(3, IsRequired = false, Name = "facebookLoginProbabilityIncrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int facebookLoginProbabilityIncrease
		{
			get
			{
				return this._facebookLoginProbabilityIncrease;
			}
			set
			{
				this._facebookLoginProbabilityIncrease = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(4, IsRequired = false, Name = "fiveStarRatedProbabilityIncrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fiveStarRatedProbabilityIncrease
		{
			get
			{
				return this._fiveStarRatedProbabilityIncrease;
			}
			set
			{
				this._fiveStarRatedProbabilityIncrease = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(5, IsRequired = false, Name = "baseProbabilityToDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// This and the week minimum below are separate ints with no relation enforced between
		/// them, and a missing tag reads back as 0.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(6, IsRequired = false, Name = "minimumYearBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minimumYearBeforeDisplay
		{
			get
			{
				return this._minimumYearBeforeDisplay;
			}
			set
			{
				this._minimumYearBeforeDisplay = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(7, IsRequired = false, Name = "minimumWeekBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minimumWeekBeforeDisplay
		{
			get
			{
				return this._minimumWeekBeforeDisplay;
			}
			set
			{
				this._minimumWeekBeforeDisplay = value;
			}
		}

		/// <summary>
		/// Extra tags found while reading are kept here so they are written back out on
		/// re-serialization.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Not marked [SerializeField], so Unity does not keep it.
		/// </summary>
		private IExtension extensionObject;

		[SerializeField]
		private int _specialOfferDisplayProbabilityDecrease;

		[SerializeField]
		private int _appRatingDisplayProbabilityDecrease;

		[SerializeField]
		private int _facebookLoginProbabilityIncrease;

		[SerializeField]
		private int _fiveStarRatedProbabilityIncrease;

		[SerializeField]
		private int _baseProbabilityToDisplay;

		[SerializeField]
		private int _minimumYearBeforeDisplay;

		[SerializeField]
		private int _minimumWeekBeforeDisplay;
	}
}
