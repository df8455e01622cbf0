/*
 * Holds one community gift record as a plain data container that both Unity's serializer and
 * protobuf-net can read and write. Each private field carries [SerializeField] so Unity stores it,
 * and each public property maps that same field to a protobuf tag, so the two serializers share
 * one set of backing fields. The class has no logic: properties read and write their fields
 * directly with no validation. The nested enum selects the kind of gift, and any extra parameters
 * travel as strings in giftArguments.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The ProtoContract name is the message name protobuf-net uses. Through IExtensible, fields
    /// whose tags no property here declares are kept and written back on serialization, so a
    /// read-modify-write round trip does not drop them.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TopSeedAchievements")]
    public class TopSeedAchievements : IExtensible
    {
        /// <summary>
        /// Store for unknown protobuf fields, created on demand by Extensible.GetExtensionObject.
        /// It is not marked [SerializeField], so unknown data survives only through protobuf and
        /// not through Unity's serializer.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// String fields start as "" rather than null, which matches their [DefaultValue("")]. A
        /// string never set is therefore equal to its default and is left out of protobuf output.
        /// </summary>
        [SerializeField]
        private string _communityGiftId = "";
        /// <summary>
        /// isEnabled is an int, not a bool, and this class never interprets it, so any value
        /// round-trips. With a default of 0, only non-zero values are written.
        /// </summary>
        [SerializeField]
        private int _isEnabled = default(int);
        [SerializeField]
        private string _giftCampaignId = "";
        [SerializeField]
        private int _activeWithDeepLink = default(int);
        [SerializeField]
        private int _activeWithCode = default(int);
        /// <summary>
        /// Year/week pairs and the rank pair are separate ints. Nothing here checks that first is
        /// not after last or that a week or rank lies in any range; that rule belongs to whatever
        /// reads them.
        /// </summary>
        [SerializeField]
        private int _firstAvailableYear = default(int);
        [SerializeField]
        private int _firstAvailableWeek = default(int);
        [SerializeField]
        private int _lastAvailableYear = default(int);
        [SerializeField]
        private int _lastAvailableWeek = default(int);
        [SerializeField]
        private int _firstAvailableRank = default(int);
        [SerializeField]
        private int _lastAvailableRank = default(int);
        [SerializeField]
        private int _timeReference = default(int);
        [SerializeField]
        private double _startDate = default(double);
        [SerializeField]
        private int _timeDuration = default(int);
        [SerializeField]
        private string _communityIconPopUp = "";
        [SerializeField]
        private string _communityIconBonus = "";
        [SerializeField]
        private string _communityIconBonusMatch = "";
        [SerializeField]
        private string _popupTitle = "";
        [SerializeField]
        private string _popupLegend = "";
        [SerializeField]
        private string _popupBonusTitle = "";
        [SerializeField]
        private string _popupBonusTitleShort = "";
        [SerializeField]
        private string _popupBonusDesc = "";
        [SerializeField]
        private string _popupButton = "";
        [SerializeField]
        private string _popupExpiredLegend = "";
        /// <summary>
        /// Starts as StaffHireScPriceReduction (1) because the enum has no 0 member. The property's
        /// DefaultValue names the same member, so a record left at this value writes no
        /// communityGiftType tag and reads back as it.
        /// </summary>
        [SerializeField]
        private TopSeedAchievements.CommunityGiftType _communityGiftType = TopSeedAchievements.CommunityGiftType.StaffHireScPriceReduction;
        /// <summary>
        /// Created empty so giftArguments never returns null. The property has no setter, so
        /// protobuf-net fills this existing list while deserializing, and callers change it in
        /// place. Merging into an existing instance appends items instead of replacing them.
        /// </summary>
        [SerializeField]
        private List<string> _giftArguments = new List<string> { };

        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor, so the field
        /// initializers above supply the value of every tag missing from the input.
        /// </summary>
        public TopSeedAchievements() { }

        /// <summary>
        /// Lets callers write if (record) as a null test. It checks only for null and says nothing
        /// about isEnabled or any other field.
        /// </summary>
        public static implicit operator bool(TopSeedAchievements exists) => exists != null;

        /// <summary>
        /// Each value is identified on the wire by its tag number, not by its property name or
        /// declaration order, so changing a number breaks reading of data already written. The tags
        /// are not in declaration order: firstAvailableYear is 4, while the properties declared
        /// just before it, activeWithDeepLink and activeWithCode, are 25 and 26.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"communityGiftId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string communityGiftId
        {
            get => _communityGiftId;
            set => _communityGiftId = value;
        }

        /// <summary>
        /// ZigZag encoding stores small negative ints in few bytes (-1 becomes 1, 1 becomes 2).
        /// Changing DataFormat on an existing tag would make previously written values be misread.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"isEnabled", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int isEnabled
        {
            get => _isEnabled;
            set => _isEnabled = value;
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"giftCampaignId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string giftCampaignId
        {
            get => _giftCampaignId;
            set => _giftCampaignId = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name = @"activeWithDeepLink", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int activeWithDeepLink
        {
            get => _activeWithDeepLink;
            set => _activeWithDeepLink = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name = @"activeWithCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int activeWithCode
        {
            get => _activeWithCode;
            set => _activeWithCode = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"firstAvailableYear", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int firstAvailableYear
        {
            get => _firstAvailableYear;
            set => _firstAvailableYear = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"firstAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int firstAvailableWeek
        {
            get => _firstAvailableWeek;
            set => _firstAvailableWeek = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"lastAvailableYear", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int lastAvailableYear
        {
            get => _lastAvailableYear;
            set => _lastAvailableYear = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"lastAvailableWeek", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int lastAvailableWeek
        {
            get => _lastAvailableWeek;
            set => _lastAvailableWeek = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"firstAvailableRank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int firstAvailableRank
        {
            get => _firstAvailableRank;
            set => _firstAvailableRank = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"lastAvailableRank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int lastAvailableRank
        {
            get => _lastAvailableRank;
            set => _lastAvailableRank = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"timeReference", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int timeReference
        {
            get => _timeReference;
            set => _timeReference = value;
        }

        /// <summary>
        /// startDate is the only floating-point member. A value of 0.0 equals its DefaultValue and
        /// is not written.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(double)), global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"startDate", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public double startDate
        {
            get => _startDate;
            set => _startDate = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"timeDuration", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int timeDuration
        {
            get => _timeDuration;
            set => _timeDuration = value;
        }

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = @"communityIconPopUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string communityIconPopUp
        {
            get => _communityIconPopUp;
            set => _communityIconPopUp = value;
        }

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = @"communityIconBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string communityIconBonus
        {
            get => _communityIconBonus;
            set => _communityIconBonus = value;
        }

        /// <summary>
        /// communityIconBonusMatch uses tag 24 although it is declared between tags 16 and 17. The
        /// highest tag in use is 26, so declaration order cannot tell the next free number.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name = @"communityIconBonusMatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string communityIconBonusMatch
        {
            get => _communityIconBonusMatch;
            set => _communityIconBonusMatch = value;
        }

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = @"popupTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string popupTitle
        {
            get => _popupTitle;
            set => _popupTitle = value;
        }

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = @"popupLegend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string popupLegend
        {
            get => _popupLegend;
            set => _popupLegend = value;
        }

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name = @"popupBonusTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string popupBonusTitle
        {
            get => _popupBonusTitle;
            set => _popupBonusTitle = value;
        }

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name = @"popupBonusTitleShort", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string popupBonusTitleShort
        {
            get => _popupBonusTitleShort;
            set => _popupBonusTitleShort = value;
        }

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name = @"popupBonusDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string popupBonusDesc
        {
            get => _popupBonusDesc;
            set => _popupBonusDesc = value;
        }

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name = @"popupButton", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string popupButton
        {
            get => _popupButton;
            set => _popupButton = value;
        }

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name = @"popupExpiredLegend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string popupExpiredLegend
        {
            get => _popupExpiredLegend;
            set => _popupExpiredLegend = value;
        }

        /// <summary>
        /// communityGiftType (13) and giftArguments (14) are numbered between timeDuration (12) and
        /// communityIconPopUp (15), even though they are declared last.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(TopSeedAchievements.CommunityGiftType.StaffHireScPriceReduction), global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = @"communityGiftType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public TopSeedAchievements.CommunityGiftType communityGiftType
        {
            get => _communityGiftType;
            set => _communityGiftType = value;
        }

        /// <summary>
        /// A repeated field has no DefaultValue. It is written as one entry per list item, so an
        /// empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(14, Name = @"giftArguments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> giftArguments => _giftArguments;

        /// <summary>
        /// Explicit IExtensible implementation. protobuf-net calls it to reach the unknown-field
        /// store, which is created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Values are written as their numbers, so member names can change but the numbers must
        /// not. None of them is 0, and Any (4) gets no special handling in this class.
        /// </summary>
        [ProtoContract(Name = @"CommunityGiftType")]
        public enum CommunityGiftType
        {
            [ProtoEnum(Name = @"StaffHireScPriceReduction")] StaffHireScPriceReduction = 1,
            [ProtoEnum(Name = @"TrainingScPriceReduction")] TrainingScPriceReduction = 2,
            [ProtoEnum(Name = @"MatchScBonus")] MatchScBonus = 3,
            [ProtoEnum(Name = @"Any")] Any = 4,
        }
    }
}
