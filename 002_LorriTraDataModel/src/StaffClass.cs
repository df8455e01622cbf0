/*
 * Holds one staff class's settings as plain data: names, gender, portrait, country code, level
 * requirements, cost, timings, contract lengths, a single bonus, and three flags. protobuf-net
 * reads and writes each value by its numbered tag, and Unity serializes the same private fields
 * through SerializeField. Every property except fullName just reads or writes its backing field,
 * with no checks or side effects. No member depends on another, so fields can be set in any order.
 */
using UnityEngine;
using ProtoBuf;

namespace LorriTra.DataModel
{
    /// <summary>
    /// ProtoContract makes protobuf-net handle only the members marked ProtoMember. Unity uses
    /// System.Serializable and the SerializeField backing fields instead, so both serializers see
    /// the same values.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"StaffClass")]
    public class StaffClass : IExtensible
    {
        /// <summary>
        /// Holds any incoming protobuf fields whose tags this class does not declare. It stays null
        /// until GetExtensionObject is asked to create it.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net needs this parameterless constructor to build an instance before filling
        /// it. Field initializers run here, so any tag missing from the input keeps its initializer
        /// value.
        /// </summary>
        public StaffClass() {}
        /// <summary>
        /// Lets callers write if (staffClass) as a null test. Null gives false, and any instance
        /// gives true whatever its fields contain.
        /// </summary>
        public static implicit operator bool(StaffClass exists)
        {
            return exists != null;
        }

        [SerializeField()]
        private string _staffClassId = @"";
        /// <summary>
        /// Tag 1 identifies this value on the wire. Stored data is matched by tag number, not by
        /// Name, so existing tags must not be renumbered or reused.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"staffClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string staffClassId
        {
            get { return _staffClassId; }
            set { _staffClassId = value; }
        }

        [SerializeField()]
        private int _level = default(int);
        /// <summary>
        /// TwosComplement writes the int as a varint. Small non-negative values take one or two
        /// bytes, while any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [SerializeField()]
        private string _firstName = @"";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"firstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string firstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        [SerializeField()]
        private string _lastName = @"";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string lastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        [SerializeField()]
        private Gender _gender = Gender.MALE;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Gender.MALE)]
        public Gender gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        /// <summary>
        /// Computed on every read and carries no ProtoMember, so it is never serialized. For
        /// example, "A" and "B" give "A B", and two empty names give a single space. String
        /// concatenation treats a null part as empty.
        /// </summary>
        public string fullName
        {
            get { return firstName + " " + lastName; }
        }

        [SerializeField()]
        private string _portraitId = @"";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"portraitId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string portraitId
        {
            get { return _portraitId; }
            set { _portraitId = value; }
        }

        [SerializeField()]
        private string _countryCode = @"";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"countryCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string countryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        [SerializeField()]
        private int _requiredExperienceLevel = default(int);
        /// <summary>
        /// Accepts any int, including zero and negatives. Nothing in this class checks it against
        /// level or requiredRank.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"requiredExperienceLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int requiredExperienceLevel
        {
            get { return _requiredExperienceLevel; }
            set { _requiredExperienceLevel = value; }
        }

        [SerializeField()]
        private int _requiredRank = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"requiredRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int requiredRank
        {
            get { return _requiredRank; }
            set { _requiredRank = value; }
        }

        [SerializeField()]
        private int _softCurrencyCost = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"softCurrencyCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int softCurrencyCost
        {
            get { return _softCurrencyCost; }
            set { _softCurrencyCost = value; }
        }

        [SerializeField()]
        private int _negociationTime = default(int);
        /// <summary>
        /// Stored as a bare int with no unit attached here. Zero equals the default and is not
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"negociationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int negociationTime
        {
            get { return _negociationTime; }
            set { _negociationTime = value; }
        }

        [SerializeField()]
        private float _salaryPercent = default(float);
        /// <summary>
        /// FixedSize stores the float as four bytes whatever its value. Exactly 0 equals the
        /// default and is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"salaryPercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float salaryPercent
        {
            get { return _salaryPercent; }
            set { _salaryPercent = value; }
        }

        [SerializeField()]
        private StaffCategory _category = StaffCategory.TENNIS_COACH;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(StaffCategory.TENNIS_COACH)]
        public StaffCategory category
        {
            get { return _category; }
            set { _category = value; }
        }

        [SerializeField()]
        private int _contractWeekDuration = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"contractWeekDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int contractWeekDuration
        {
            get { return _contractWeekDuration; }
            set { _contractWeekDuration = value; }
        }

        [SerializeField()]
        private int _contractEndingWarningBeforeWeek = default(int);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"contractEndingWarningBeforeWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int contractEndingWarningBeforeWeek
        {
            get { return _contractEndingWarningBeforeWeek; }
            set { _contractEndingWarningBeforeWeek = value; }
        }

        [SerializeField()]
        private UniqueBonusCategory _uniqueBonusType = UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"uniqueBonusType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS)]
        public UniqueBonusCategory uniqueBonusType
        {
            get { return _uniqueBonusType; }
            set { _uniqueBonusType = value; }
        }

        [SerializeField()]
        private string _uniqueBonusDescriptionID = @"";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"uniqueBonusDescriptionID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uniqueBonusDescriptionID
        {
            get { return _uniqueBonusDescriptionID; }
            set { _uniqueBonusDescriptionID = value; }
        }

        [SerializeField()]
        private string _uniqueBonusIconID = @"";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"uniqueBonusIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uniqueBonusIconID
        {
            get { return _uniqueBonusIconID; }
            set { _uniqueBonusIconID = value; }
        }

        [SerializeField()]
        private float _uniqueBonusValue = default(float);
        /// <summary>
        /// Four-byte fixed float. No range is enforced, so any float, including negative ones,
        /// round-trips unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"uniqueBonusValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float uniqueBonusValue
        {
            get { return _uniqueBonusValue; }
            set { _uniqueBonusValue = value; }
        }

        [SerializeField()]
        private string _uniqueBonusMatchDescription = @"";
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"uniqueBonusMatchDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uniqueBonusMatchDescription
        {
            get { return _uniqueBonusMatchDescription; }
            set { _uniqueBonusMatchDescription = value; }
        }

        [SerializeField()]
        private string _specialityID = @"";
        /// <summary>
        /// Free-form string. Nothing here resolves it or checks that it is non-empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"specialityID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string specialityID
        {
            get { return _specialityID; }
            set { _specialityID = value; }
        }

        [SerializeField()]
        private bool _isHirable = default(bool);
        /// <summary>
        /// False equals the default, so only true is written for this flag and the two that follow.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"isHirable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isHirable
        {
            get { return _isHirable; }
            set { _isHirable = value; }
        }

        [SerializeField()]
        private bool _canRenewTerminate = default(bool);
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"canRenewTerminate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool canRenewTerminate
        {
            get { return _canRenewTerminate; }
            set { _canRenewTerminate = value; }
        }

        [SerializeField()]
        private bool _isFromInAppPurchase = default(bool);
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"isFromInAppPurchase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isFromInAppPurchase
        {
            get { return _isFromInAppPurchase; }
            set { _isFromInAppPurchase = value; }
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference. It
        /// passes the field by ref so the Extensible helper can assign a new extension object when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
