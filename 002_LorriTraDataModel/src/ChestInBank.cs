/*
 * Describes one chest entry of the bank for protobuf and Unity serialization. It holds an
 * identifier, a normal-chest flag, rank and purchase limits, three reset integers, and sprite and
 * localisation identifiers for a bank layout and a popup. It also holds two thematic-image
 * positions, a list of chest conditions with an AND/OR selector, and push-notification data. Every
 * scalar is optional and left off the wire while it equals its declared default. The two list
 * properties have no setter, so they are filled in place. No member derives one field from
 * another.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


namespace LorriTra.DataModel
{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ChestInBank")]
	[Serializable]
	public partial class ChestInBank : global::ProtoBuf.IExtensible
    {
		[SerializeField]
        private string _chestGlobalID = "";
		/// <summary>
		/// No uniqueness across entries is enforced here; a duplicate id serializes like any other
		/// string.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"chestGlobalID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string chestGlobalID
        {
            get { return _chestGlobalID; }
            set { _chestGlobalID = value; }
        }
		[SerializeField]
        private bool _isChestNormal = default(bool);
		/// <summary>
		/// A bool is a one-byte varint after tag (2 &lt;&lt; 3) | 0 = 16. false is the default and
		/// is not written, so only true appears on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isChestNormal", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool isChestNormal
        {
            get { return _isChestNormal; }
            set { _isChestNormal = value; }
        }
		[SerializeField]
        private int _minimumRank = default(int);
		/// <summary>
		/// minimumRank and maxNumberPurchasable read back as 0 when absent, so a reader cannot tell
		/// an explicit 0 from a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"minimumRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int minimumRank
        {
            get { return _minimumRank; }
            set { _minimumRank = value; }
        }
		[SerializeField]
        private int _maxNumberPurchasable = default(int);
		/// <summary>
		/// Negative limits are accepted and encode as ten-byte twos-complement varints.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"maxNumberPurchasable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxNumberPurchasable
        {
            get { return _maxNumberPurchasable; }
            set { _maxNumberPurchasable = value; }
        }
		[SerializeField]
        private int _resetDay = default(int);
		/// <summary>
		/// resetDay, resetTime and resetTimeReference are three independent ints. This class does
		/// not combine them into a date or time, and does not check their ranges.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"resetDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int resetDay
        {
            get { return _resetDay; }
            set { _resetDay = value; }
        }
		[SerializeField]
        private int _resetTime = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"resetTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int resetTime
        {
            get { return _resetTime; }
            set { _resetTime = value; }
        }
		[SerializeField]
        private int _resetTimeReference = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"resetTimeReference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int resetTimeReference
        {
            get { return _resetTimeReference; }
            set { _resetTimeReference = value; }
        }
		[SerializeField]
        private string _bankLayoutBackgroundSpriteID = "";
		/// <summary>
		/// The bank group below and the popup group further down each hold a layout background
		/// sprite, a title, a chest background sprite and a thematic image sprite, all as plain
		/// string identifiers that nothing in this class resolves.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"bankLayoutBackgroundSpriteID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string bankLayoutBackgroundSpriteID
        {
            get { return _bankLayoutBackgroundSpriteID; }
            set { _bankLayoutBackgroundSpriteID = value; }
        }
		[SerializeField]
        private string _bankTitleLocaID = "";
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"bankTitleLocaID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string bankTitleLocaID
        {
            get { return _bankTitleLocaID; }
            set { _bankTitleLocaID = value; }
        }
		[SerializeField]
        private string _bankChestBackgroundSpriteID = "";
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"bankChestBackgroundSpriteID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string bankChestBackgroundSpriteID
        {
            get { return _bankChestBackgroundSpriteID; }
            set { _bankChestBackgroundSpriteID = value; }
        }
		[SerializeField]
        private string _bankThematicImageSpriteID = "";
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"bankThematicImageSpriteID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string bankThematicImageSpriteID
        {
            get { return _bankThematicImageSpriteID; }
            set { _bankThematicImageSpriteID = value; }
        }
		/// <summary>
		/// Both thematic-position fields start at NO_CHEST_POPUP_THEMATIC_POSITION, the same member
		/// named in DefaultValueAttribute. If the initializer and the attribute disagreed, writing
		/// the attribute's value would be skipped, and a reader would get the initializer's value
		/// back instead.
		/// </summary>
		[SerializeField]
        private PositionChestThematicImage _bankThematicImagePosition = PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION;
		/// <summary>
		/// Enum members go on the wire as their underlying integer, so renumbering a member of
		/// PositionChestThematicImage changes how stored positions decode.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"bankThematicImagePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION)]
        public PositionChestThematicImage bankThematicImagePosition
        {
            get { return _bankThematicImagePosition; }
            set { _bankThematicImagePosition = value; }
        }
		[SerializeField]
        private string _popupLayoutBackgroundSpriteID = "";
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"popupLayoutBackgroundSpriteID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string popupLayoutBackgroundSpriteID
        {
            get { return _popupLayoutBackgroundSpriteID; }
            set { _popupLayoutBackgroundSpriteID = value; }
        }
		[SerializeField]
        private string _popupTitleLocaID = "";
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"popupTitleLocaID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string popupTitleLocaID
        {
            get { return _popupTitleLocaID; }
            set { _popupTitleLocaID = value; }
        }
		[SerializeField]
        private string _popupDescriptionLocaID = "";
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"popupDescriptionLocaID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string popupDescriptionLocaID
        {
            get { return _popupDescriptionLocaID; }
            set { _popupDescriptionLocaID = value; }
        }
		[SerializeField]
        private string _popupQuantityLocaID = "";
		/// <summary>
		/// From field 16 on, each key takes two bytes. For example, (16 &lt;&lt; 3) | 2 = 130 is
		/// encoded as 0x82 0x01, so these later strings cost one byte more each than fields 1 to
		/// 15.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"popupQuantityLocaID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string popupQuantityLocaID
        {
            get { return _popupQuantityLocaID; }
            set { _popupQuantityLocaID = value; }
        }
		[SerializeField]
        private string _popupLevelLocaID = "";
		[global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"popupLevelLocaID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string popupLevelLocaID
        {
            get { return _popupLevelLocaID; }
            set { _popupLevelLocaID = value; }
        }
		[SerializeField]
        private string _popupChestBackgroundSpriteID = "";
		[global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"popupChestBackgroundSpriteID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string popupChestBackgroundSpriteID
        {
            get { return _popupChestBackgroundSpriteID; }
            set { _popupChestBackgroundSpriteID = value; }
        }
		[SerializeField]
        private string _popupThematicImageSpriteID = "";
		[global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"popupThematicImageSpriteID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string popupThematicImageSpriteID
        {
            get { return _popupThematicImageSpriteID; }
            set { _popupThematicImageSpriteID = value; }
        }
		[SerializeField]
        private PositionChestThematicImage _popupThematicImagePosition = PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION;
		[global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"popupThematicImagePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION)]
        public PositionChestThematicImage popupThematicImagePosition
        {
            get { return _popupThematicImagePosition; }
            set { _popupThematicImagePosition = value; }
        }
		[SerializeField]
        private List<ChestCondition> _chestConditions = new List<ChestCondition>();
		/// <summary>
		/// The list is written as one field-21 varint entry per element, unpacked because IsPacked
		/// is not set. An empty list writes nothing and reads back as the empty list from the
		/// initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(21, Name=@"chestConditions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ChestCondition> chestConditions
		{
			get { return _chestConditions; }
		}
		
		[SerializeField]
        private ChestConditionAndOR _chestConditionAndOr = ChestConditionAndOR.AND;
		/// <summary>
		/// Starts at AND, which is also the declared default, so AND is never written, and any
		/// message lacking field 22 reads as AND.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"chestConditionAndOr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(ChestConditionAndOR.AND)]
        public ChestConditionAndOR chestConditionAndOr
        {
            get { return _chestConditionAndOr; }
            set { _chestConditionAndOr = value; }
        }
		[SerializeField]
        private List<string> _pushNotificationID = new List<string>();
		/// <summary>
		/// This is a repeated string, unlike the single pushNotificationI18N below; each entry
		/// becomes its own field-23 record.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(23, Name=@"pushNotificationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> pushNotificationID
		{
			get { return _pushNotificationID; }
		}
		
		[SerializeField]
        private string _pushNotificationI18N = "";
		/// <summary>
		/// A single optional string at field 24, stored apart from the list at 23; setting one
		/// leaves the other untouched.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"pushNotificationI18N", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string pushNotificationI18N
        {
            get { return _pushNotificationI18N; }
            set { _pushNotificationI18N = value; }
        }
		[SerializeField]
        private string _popupBuyButtonLocaID = "";
		/// <summary>
		/// Field 25 is the highest tag in this class, so its key also needs two bytes: (25 &lt;&lt;
		/// 3) | 2 = 202.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"popupBuyButtonLocaID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string popupBuyButtonLocaID
        {
            get { return _popupBuyButtonLocaID; }
            set { _popupBuyButtonLocaID = value; }
        }
        /// <summary>
        /// Fields whose tags are not declared above are kept here on deserialization, so they
        /// survive a read-then-write cycle through this object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	
		/// <summary>
		/// Because the conversion is implicit, a ChestInBank can stand wherever a bool is expected,
		/// as in if (chest) or !chest, and null gives false.
		/// </summary>
		public static implicit operator bool(ChestInBank exists)
		{
			return exists != null;
		}
	}
	
}
