/*
 * Holds one purchasable bank product as a protobuf-net message that Unity can also serialize. It
 * carries a product id and type, an int price and a float store price, store ids and tiers for
 * each platform, an effect type with two int values and a string value, bank placement,
 * localization and sprite ids, and several int flags. Each public property passes straight to a
 * private [SerializeField] field, so protobuf-net (through the properties) and Unity (through the
 * fields) share one state. Tags 1 to 24 are each used once, declared out of order, and stored data
 * stays readable only while every tag keeps its number.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[ProtoContract(Name = "BankPurchasesDefinition")]
	[Serializable]
	public class BankPurchasesDefinition : IExtensible
	{
		/// <summary>
		/// Lets callers write if (definition) in place of a null comparison. Any non-null instance
		/// is true, so a definition with every field at its default still counts as present.
		/// </summary>
		public static implicit operator bool(BankPurchasesDefinition exists)
		{
			return exists != null;
		}

		/// <summary>
		/// With IsRequired = false and DefaultValue(""), protobuf-net skips the field on write
		/// while it equals the initializer's value. A reader that finds no tag 1 keeps that
		/// initializer value, and the same holds for every string property below.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name = "productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string productId
		{
			get
			{
				return this._productId;
			}
			set
			{
				this._productId = value;
			}
		}

		/// <summary>
		/// TwosComplement writes the int as a plain varint: 0 to 127 take one byte, 300 takes two,
		/// and any negative value takes ten because it is sign-extended to 64 bits. A value of 0 is
		/// not written at all.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "productType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int productType
		{
			get
			{
				return this._productType;
			}
			set
			{
				this._productType = value;
			}
		}

		/// <summary>
		/// protobuf-net matches fields by tag number, not by position, so tag 11 sitting between
		/// tags 2 and 3 here is harmless, and reordering the properties leaves the wire format
		/// unchanged.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(11, IsRequired = false, Name = "productPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int productPrice
		{
			get
			{
				return this._productPrice;
			}
			set
			{
				this._productPrice = value;
			}
		}

		/// <summary>
		/// FixedSize stores the float as four little-endian bytes whatever its value. Tag 16 is
		/// past 15, so its key needs two bytes, and a non-zero price costs six bytes. Tags 17 to 24
		/// below pay the same extra key byte.
		/// </summary>
		[DefaultValue(0f)]
		[ProtoMember(16, IsRequired = false, Name = "productStorePrice", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float productStorePrice
		{
			get
			{
				return this._productStorePrice;
			}
			set
			{
				this._productStorePrice = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name = "storeIdIOS", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string storeIdIOS
		{
			get
			{
				return this._storeIdIOS;
			}
			set
			{
				this._storeIdIOS = value;
			}
		}

		[ProtoMember(4, IsRequired = false, Name = "storeIdANDROID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string storeIdANDROID
		{
			get
			{
				return this._storeIdANDROID;
			}
			set
			{
				this._storeIdANDROID = value;
			}
		}

		/// <summary>
		/// The DefaultValue and the field initializer both name EffectTypes.HC and must stay equal.
		/// Otherwise a value equal to the DefaultValue would be skipped on write and read back as
		/// the initializer's value instead.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = "effectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(EffectTypes.HC)]
		public EffectTypes effectType
		{
			get
			{
				return this._effectType;
			}
			set
			{
				this._effectType = value;
			}
		}

		[ProtoMember(6, IsRequired = false, Name = "effectValue1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int effectValue1
		{
			get
			{
				return this._effectValue1;
			}
			set
			{
				this._effectValue1 = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(22, IsRequired = false, Name = "effectValue2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int effectValue2
		{
			get
			{
				return this._effectValue2;
			}
			set
			{
				this._effectValue2 = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(23, IsRequired = false, Name = "effectStringValue1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string effectStringValue1
		{
			get
			{
				return this._effectStringValue1;
			}
			set
			{
				this._effectStringValue1 = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(7, IsRequired = false, Name = "bankCategory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bankCategory
		{
			get
			{
				return this._bankCategory;
			}
			set
			{
				this._bankCategory = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(8, IsRequired = false, Name = "bankIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bankIndex
		{
			get
			{
				return this._bankIndex;
			}
			set
			{
				this._bankIndex = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(9, IsRequired = false, Name = "titleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string titleId
		{
			get
			{
				return this._titleId;
			}
			set
			{
				this._titleId = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(10, IsRequired = false, Name = "descriptionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string descriptionId
		{
			get
			{
				return this._descriptionId;
			}
			set
			{
				this._descriptionId = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(14, IsRequired = false, Name = "confirmLocaId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string confirmLocaId
		{
			get
			{
				return this._confirmLocaId;
			}
			set
			{
				this._confirmLocaId = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(24, IsRequired = false, Name = "confirmLocaBoughtId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string confirmLocaBoughtId
		{
			get
			{
				return this._confirmLocaBoughtId;
			}
			set
			{
				this._confirmLocaBoughtId = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(12, IsRequired = false, Name = "spriteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string spriteId
		{
			get
			{
				return this._spriteId;
			}
			set
			{
				this._spriteId = value;
			}
		}

		[ProtoMember(13, IsRequired = false, Name = "bestDeal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int bestDeal
		{
			get
			{
				return this._bestDeal;
			}
			set
			{
				this._bestDeal = value;
			}
		}

		[ProtoMember(15, IsRequired = false, Name = "confirmPopup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int confirmPopup
		{
			get
			{
				return this._confirmPopup;
			}
			set
			{
				this._confirmPopup = value;
			}
		}

		[ProtoMember(17, IsRequired = false, Name = "sendToAnalytics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int sendToAnalytics
		{
			get
			{
				return this._sendToAnalytics;
			}
			set
			{
				this._sendToAnalytics = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(18, IsRequired = false, Name = "bestDealColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bestDealColor
		{
			get
			{
				return this._bestDealColor;
			}
			set
			{
				this._bestDealColor = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(19, IsRequired = false, Name = "bestDealLocalization", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string bestDealLocalization
		{
			get
			{
				return this._bestDealLocalization;
			}
			set
			{
				this._bestDealLocalization = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(20, IsRequired = false, Name = "tierAndroid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string tierAndroid
		{
			get
			{
				return this._tierAndroid;
			}
			set
			{
				this._tierAndroid = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(21, IsRequired = false, Name = "tierIOS", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string tierIOS
		{
			get
			{
				return this._tierIOS;
			}
			set
			{
				this._tierIOS = value;
			}
		}

		/// <summary>
		/// Gives protobuf-net a place for tags this class does not declare, so they are written
		/// back out on re-serialization. Extensible.GetExtensionObject returns the existing object
		/// and creates one through the ref field only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Stays null until an unknown tag is read. It has no [SerializeField], so Unity's
		/// serializer does not keep it.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Every string field starts at the same value its DefaultValue names, so a new instance
		/// writes no bytes for it and never reads as null unless null is assigned.
		/// </summary>
		[SerializeField]
		private string _productId = "";

		[SerializeField]
		private int _productType;

		[SerializeField]
		private int _productPrice;

		[SerializeField]
		private float _productStorePrice;

		[SerializeField]
		private string _storeIdIOS = "";

		[SerializeField]
		private string _storeIdANDROID = "";

		[SerializeField]
		private EffectTypes _effectType = EffectTypes.HC;

		[SerializeField]
		private int _effectValue1;

		[SerializeField]
		private int _effectValue2;

		[SerializeField]
		private string _effectStringValue1 = "";

		[SerializeField]
		private int _bankCategory;

		[SerializeField]
		private int _bankIndex;

		[SerializeField]
		private string _titleId = "";

		[SerializeField]
		private string _descriptionId = "";

		[SerializeField]
		private string _confirmLocaId = "";

		[SerializeField]
		private string _confirmLocaBoughtId = "";

		[SerializeField]
		private string _spriteId = "";

		[SerializeField]
		private int _bestDeal;

		[SerializeField]
		private int _confirmPopup;

		[SerializeField]
		private int _sendToAnalytics;

		[SerializeField]
		private int _bestDealColor;

		[SerializeField]
		private string _bestDealLocalization = "";

		[SerializeField]
		private string _tierAndroid = "";

		[SerializeField]
		private string _tierIOS = "";
	}
}
