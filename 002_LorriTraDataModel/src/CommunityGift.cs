/*
 * Holds one community gift definition as a protobuf-net contract that Unity can also serialize. It
 * carries an id and enable flag, year, week and rank bounds, a start value, a duration and a time
 * reference, a gift type with string arguments, icon and popup strings, and push-notification
 * fields. Each value is a property over a private field marked for Unity serialization, so one
 * object can be edited in Unity and also written to or read from protobuf bytes. No member holds
 * logic or validation, so the code that reads a gift decides what the fields mean and how they
 * relate. Unknown wire fields are kept in an extension object so they survive a read-write round
 * trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Serializable lets Unity and .NET serializers handle the type, and ProtoContract registers it
    /// with protobuf-net under the schema name CommunityGift. Each field is identified on the wire
    /// by its ProtoMember number below, not by its property name or its position in the source.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"CommunityGift")]
    public class CommunityGift : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Lets callers write if (gift) as a null check; it tests only the reference, not whether
        /// any field has been filled in.
        /// </summary>
        public static implicit operator bool(CommunityGift exists) { return exists != null; }
        
        /// <summary>
        /// protobuf-net fills this through GetExtensionObject with any wire fields whose numbers
        /// this class does not declare, so they are written back out unchanged. It is private and
        /// not marked SerializeField, so Unity does not keep it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Wire values run from 1 to 4 and no member has the value 0, so default(CommunityGiftType)
        /// would name no member; the communityGiftType field starts at StaffHireScPriceReduction
        /// instead.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"CommunityGiftType")]
        public enum CommunityGiftType
        {
            [ProtoEnum(Value = 1, Name = @"StaffHireScPriceReduction")]
            StaffHireScPriceReduction = 1,
            [ProtoEnum(Value = 2, Name = @"TrainingScPriceReduction")]
            TrainingScPriceReduction = 2,
            [ProtoEnum(Value = 3, Name = @"MatchScBonus")]
            MatchScBonus = 3,
            [ProtoEnum(Value = 4, Name = @"Any")]
            Any = 4
        }

        /// <summary>
        /// The values of timeReference: 0 (no member) is UTC, RealTime is the device's local time.
        /// </summary>
        public enum TimeReference
        {
            /// <summary>
            /// The timeReference property is an int rather than this enum, so callers compare it
            /// against (int)TimeReference.RealTime; any stored value other than 0 or 1 has no
            /// member here.
            /// </summary>
            RealTime = 1
        }
        
        [UnityEngine.SerializeField]
        private string _communityGiftId = "";
        /// <summary>
        /// With DefaultValue("") protobuf-net skips writing an empty id, and a message without
        /// field 1 leaves the initial ""; the setter does not block null.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"communityGiftId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string communityGiftId
        {
            get { return _communityGiftId; }
            set { _communityGiftId = value; }
        }
        [UnityEngine.SerializeField]
        private int _isEnabled = 0;
        /// <summary>
        /// This is an int rather than a bool. TwosComplement writes it as a plain varint, so a
        /// negative value takes ten bytes. A value of 0 matches the DefaultValue and is not
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"isEnabled", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }
        [UnityEngine.SerializeField]
        private string _giftCampaignId = "";
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"giftCampaignId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string giftCampaignId
        {
            get { return _giftCampaignId; }
            set { _giftCampaignId = value; }
        }
        [UnityEngine.SerializeField]
        private int _activeWithDeepLink = 0;
        /// <summary>
        /// Tags 25 and 26 are declared between tags 3 and 4. Declaration order has no effect on the
        /// wire, but changing either number would make existing data land in another field or fall
        /// into the extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"activeWithDeepLink", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int activeWithDeepLink
        {
            get { return _activeWithDeepLink; }
            set { _activeWithDeepLink = value; }
        }
        [UnityEngine.SerializeField]
        private int _activeWithCode = 0;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"activeWithCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int activeWithCode
        {
            get { return _activeWithCode; }
            set { _activeWithCode = value; }
        }
        [UnityEngine.SerializeField]
        private int _firstAvailableYear = 0;
        /// <summary>
        /// The year, week and rank bounds are independent ints. Nothing here checks that a first
        /// value comes before its last value or that weeks fall in a range, so this class accepts
        /// an all-zero window as readily as a filled one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"firstAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int firstAvailableYear
        {
            get { return _firstAvailableYear; }
            set { _firstAvailableYear = value; }
        }
        [UnityEngine.SerializeField]
        private int _firstAvailableWeek = 0;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"firstAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int firstAvailableWeek
        {
            get { return _firstAvailableWeek; }
            set { _firstAvailableWeek = value; }
        }
        [UnityEngine.SerializeField]
        private int _lastAvailableYear = 0;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"lastAvailableYear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lastAvailableYear
        {
            get { return _lastAvailableYear; }
            set { _lastAvailableYear = value; }
        }
        [UnityEngine.SerializeField]
        private int _lastAvailableWeek = 0;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"lastAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lastAvailableWeek
        {
            get { return _lastAvailableWeek; }
            set { _lastAvailableWeek = value; }
        }
        [UnityEngine.SerializeField]
        private int _firstAvailableRank = 0;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"firstAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int firstAvailableRank
        {
            get { return _firstAvailableRank; }
            set { _firstAvailableRank = value; }
        }
        [UnityEngine.SerializeField]
        private int _lastAvailableRank = 0;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"lastAvailableRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lastAvailableRank
        {
            get { return _lastAvailableRank; }
            set { _lastAvailableRank = value; }
        }
        [UnityEngine.SerializeField]
        private int _timeReference = 0;
        /// <summary>
        /// Stored as an int instead of TimeReference, so any number read from the wire is kept as
        /// it is; 0 is the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"timeReference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timeReference
        {
            get { return _timeReference; }
            set { _timeReference = value; }
        }
        [UnityEngine.SerializeField]
        private double _startDate = 0;
        /// <summary>
        /// The class attaches no unit or epoch to this value or to timeDuration; 0 is the default
        /// and is left off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double startDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
        [UnityEngine.SerializeField]
        private int _timeDuration = 0;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"timeDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timeDuration
        {
            get { return _timeDuration; }
            set { _timeDuration = value; }
        }
        [UnityEngine.SerializeField]
        private string _communityIconPopUp = "";
        [DefaultValue("")]
        [ProtoMember(15, IsRequired = false, Name = @"communityIconPopUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string communityIconPopUp
        {
            get { return _communityIconPopUp; }
            set { _communityIconPopUp = value; }
        }
        [UnityEngine.SerializeField]
        private string _communityIconBonus = "";
        [DefaultValue("")]
        [ProtoMember(16, IsRequired = false, Name = @"communityIconBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string communityIconBonus
        {
            get { return _communityIconBonus; }
            set { _communityIconBonus = value; }
        }
        [UnityEngine.SerializeField]
        private string _communityIconBonusMatch = "";
        /// <summary>
        /// Tag 24 is declared between tags 16 and 17; only the number binds this property to stored
        /// data, so it must stay 24.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(24, IsRequired = false, Name = @"communityIconBonusMatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string communityIconBonusMatch
        {
            get { return _communityIconBonusMatch; }
            set { _communityIconBonusMatch = value; }
        }
        [UnityEngine.SerializeField]
        private string _popupTitle = "";
        /// <summary>
        /// The attribute order differs from the neighbouring properties but has no effect; the
        /// string still defaults to "" and is omitted when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"popupTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string popupTitle
        {
            get { return _popupTitle; }
            set { _popupTitle = value; }
        }
        [UnityEngine.SerializeField]
        private string _popupLegend = "";
        [DefaultValue("")]
        [ProtoMember(18, IsRequired = false, Name = @"popupLegend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string popupLegend
        {
            get { return _popupLegend; }
            set { _popupLegend = value; }
        }
        [UnityEngine.SerializeField]
        private string _popupBonusTitle = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"popupBonusTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string popupBonusTitle
        {
            get { return _popupBonusTitle; }
            set { _popupBonusTitle = value; }
        }
        [UnityEngine.SerializeField]
        private string _popupBonusTitleShort = "";
        [DefaultValue("")]
        [ProtoMember(20, IsRequired = false, Name = @"popupBonusTitleShort", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string popupBonusTitleShort
        {
            get { return _popupBonusTitleShort; }
            set { _popupBonusTitleShort = value; }
        }
        [UnityEngine.SerializeField]
        private string _popupBonusDesc = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"popupBonusDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string popupBonusDesc
        {
            get { return _popupBonusDesc; }
            set { _popupBonusDesc = value; }
        }
        [UnityEngine.SerializeField]
        private string _popupButton = "";
        [DefaultValue("")]
        [ProtoMember(22, IsRequired = false, Name = @"popupButton", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string popupButton
        {
            get { return _popupButton; }
            set { _popupButton = value; }
        }
        [UnityEngine.SerializeField]
        private string _popupExpiredLegend = "";
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"popupExpiredLegend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string popupExpiredLegend
        {
            get { return _popupExpiredLegend; }
            set { _popupExpiredLegend = value; }
        }
        [UnityEngine.SerializeField]
        private CommunityGiftType _communityGiftType = CommunityGiftType.StaffHireScPriceReduction;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"communityGiftType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(CommunityGiftType.StaffHireScPriceReduction)]
        public CommunityGiftType communityGiftType
        {
            get { return _communityGiftType; }
            set { _communityGiftType = value; }
        }
        
        [UnityEngine.SerializeField]
        private List<string> _giftArguments = new List<string>();
        [global::ProtoBuf.ProtoMember(14, Name = @"giftArguments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> giftArguments { get { return _giftArguments; } }

        [UnityEngine.SerializeField]
        private List<string> _pushNotificationID = new List<string>();
        [global::ProtoBuf.ProtoMember(27, Name = @"pushNotificationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> pushNotificationID { get { return _pushNotificationID; } }

        [UnityEngine.SerializeField]
        private string _pushNotificationI18N = "";
        [DefaultValue("")]
        [ProtoMember(28, IsRequired = false, Name = @"pushNotificationI18N", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pushNotificationI18N
        {
            get { return _pushNotificationI18N; }
            set { _pushNotificationI18N = value; }
        }

        /// <summary>
        /// Explicit IExtensible member for protobuf-net. Extensible.GetExtensionObject returns the
        /// stored extension and creates one in extensionObject when createIfMissing is true. It
        /// returns null when none exists and creation is not requested.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
