/*
 * Holds fourteen int settings as a protobuf-net message, with tags 1 to 14 in declaration order.
 * They are minimum counts and waits before a display, a base probability, five values named as
 * decreases, and a display count that must be reached before another button is offered. Each
 * property passes straight to a private [SerializeField] field, so protobuf-net and Unity's
 * serializer read and write the same state. Every value defaults to 0, which is never written, so
 * an absent tag and an explicit 0 read back the same.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable]
	[ProtoContract(Name = "BaseFUOIPopupProbability")]
	public class BaseFUOIPopupProbability : IExtensible
	{
		/// <summary>
		/// Lets callers write if (settings). It checks only for null, not whether any threshold has
		/// been set.
		/// </summary>
		public static implicit operator bool(BaseFUOIPopupProbability exists)
		{
			return exists != null;
		}

		/// <summary>
		/// protobuf-net reads by tag, so a new setting needs an unused number such as 15, and
		/// existing numbers must stay fixed for stored data to load.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "minimumCarreerBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int minimumCarreerBeforeDisplay
		{
			get
			{
				return this._minimumCarreerBeforeDisplay;
			}
			set
			{
				this._minimumCarreerBeforeDisplay = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "minimumYearBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		[ProtoMember(3, IsRequired = false, Name = "minimumWeekBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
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
		/// Counts like this are plain ints. Nothing here rejects a negative value, which encodes as
		/// a ten-byte varint, and 0 is not written.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(4, IsRequired = false, Name = "minimumNbTimeFbPopupDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minimumNbTimeFbPopupDisplayed
		{
			get
			{
				return this._minimumNbTimeFbPopupDisplayed;
			}
			set
			{
				this._minimumNbTimeFbPopupDisplayed = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(5, IsRequired = false, Name = "minimumNbMatchPlayedSinceLastFbPopup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minimumNbMatchPlayedSinceLastFbPopup
		{
			get
			{
				return this._minimumNbMatchPlayedSinceLastFbPopup;
			}
			set
			{
				this._minimumNbMatchPlayedSinceLastFbPopup = value;
			}
		}

		[ProtoMember(6, IsRequired = false, Name = "minimumNbWeekPlayedSinceLastFUOI", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int minimumNbWeekPlayedSinceLastFUOI
		{
			get
			{
				return this._minimumNbWeekPlayedSinceLastFUOI;
			}
			set
			{
				this._minimumNbWeekPlayedSinceLastFUOI = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(7, IsRequired = false, Name = "baseProbabilityToDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// The five decrease values, tags 8 to 12, are stored independently. No sum or clamp
		/// against baseProbabilityToDisplay happens here, so any bound must be enforced where they
		/// are used.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name = "userHasNotSeenRatingPopupDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int userHasNotSeenRatingPopupDecrease
		{
			get
			{
				return this._userHasNotSeenRatingPopupDecrease;
			}
			set
			{
				this._userHasNotSeenRatingPopupDecrease = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(9, IsRequired = false, Name = "userHasNotRatedDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userHasNotRatedDecrease
		{
			get
			{
				return this._userHasNotRatedDecrease;
			}
			set
			{
				this._userHasNotRatedDecrease = value;
			}
		}

		[ProtoMember(10, IsRequired = false, Name = "lessThanFiveStarsRatedProbabilityDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int lessThanFiveStarsRatedProbabilityDecrease
		{
			get
			{
				return this._lessThanFiveStarsRatedProbabilityDecrease;
			}
			set
			{
				this._lessThanFiveStarsRatedProbabilityDecrease = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(11, IsRequired = false, Name = "lessThanFourStarsRatedProbabilityDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lessThanFourStarsRatedProbabilityDecrease
		{
			get
			{
				return this._lessThanFourStarsRatedProbabilityDecrease;
			}
			set
			{
				this._lessThanFourStarsRatedProbabilityDecrease = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(12, IsRequired = false, Name = "otherPopupAboutToBeDisplayedDecrease", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int otherPopupAboutToBeDisplayedDecrease
		{
			get
			{
				return this._otherPopupAboutToBeDisplayedDecrease;
			}
			set
			{
				this._otherPopupAboutToBeDisplayedDecrease = value;
			}
		}

		/// <summary>
		/// Tags 13 and 14 are the last ones and still fit a one-byte key, as every field number up
		/// to 15 does; tag 16 would need two bytes.
		/// </summary>
		[ProtoMember(13, IsRequired = false, Name = "minimumNbOfWeeksToWaitIfDisplayFailed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int minimumNbOfWeeksToWaitIfDisplayFailed
		{
			get
			{
				return this._minimumNbOfWeeksToWaitIfDisplayFailed;
			}
			set
			{
				this._minimumNbOfWeeksToWaitIfDisplayFailed = value;
			}
		}

		[ProtoMember(14, IsRequired = false, Name = "minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable
		{
			get
			{
				return this._minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable;
			}
			set
			{
				this._minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable = value;
			}
		}

		/// <summary>
		/// Returns the store for tags this class does not declare, creating it only when
		/// createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Not Unity-serialized, since it has no [SerializeField] and its type is an interface.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Every backing field starts at 0 from C# zero-initialisation, which matches the
		/// DefaultValue(0) on its property.
		/// </summary>
		[SerializeField]
		private int _minimumCarreerBeforeDisplay;

		[SerializeField]
		private int _minimumYearBeforeDisplay;

		[SerializeField]
		private int _minimumWeekBeforeDisplay;

		[SerializeField]
		private int _minimumNbTimeFbPopupDisplayed;

		[SerializeField]
		private int _minimumNbMatchPlayedSinceLastFbPopup;

		[SerializeField]
		private int _minimumNbWeekPlayedSinceLastFUOI;

		[SerializeField]
		private int _baseProbabilityToDisplay;

		[SerializeField]
		private int _userHasNotSeenRatingPopupDecrease;

		[SerializeField]
		private int _userHasNotRatedDecrease;

		[SerializeField]
		private int _lessThanFiveStarsRatedProbabilityDecrease;

		[SerializeField]
		private int _lessThanFourStarsRatedProbabilityDecrease;

		[SerializeField]
		private int _otherPopupAboutToBeDisplayedDecrease;

		[SerializeField]
		private int _minimumNbOfWeeksToWaitIfDisplayFailed;

		[SerializeField]
		private int _minimumNbOfDisplayBeforeNeverAskAgainButtonIsAvailable;
	}
}
