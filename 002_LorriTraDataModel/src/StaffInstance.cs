/*
 * Records one staff member's live state: its own id, a class id string, a status, a category, a
 * hiring timestamp, weeks left, notification and unlock flags, and a seconds value. protobuf-net
 * stores these by numbered tags, and Unity stores them through the private fields. The
 * notification state is stored as an int under tag 7, and notificationSeen converts it to and from
 * the NotificationStatus enum. All other properties are plain get and set with no checks.
 */
using UnityEngine;
using ProtoBuf;

namespace LorriTra.DataModel
{
    [System.Serializable, ProtoContract(Name = @"StaffInstance")]
    public class StaffInstance : IExtensible
    {
        /// <summary>
        /// Null until GetExtensionObject creates it; it then holds any incoming fields with
        /// undeclared tags.
        /// </summary>
        private IExtension extensionObject;

        public StaffInstance() {}
        /// <summary>
        /// Gives false for null and true for any instance.
        /// </summary>
        public static implicit operator bool(StaffInstance exists)
        {
            return exists != null;
        }

        [SerializeField()]
        private string _staffInstanceId = @"";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"staffInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string staffInstanceId
        {
            get { return _staffInstanceId; }
            set { _staffInstanceId = value; }
        }

        [SerializeField()]
        private string _staffClassId = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"staffClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string staffClassId
        {
            get { return _staffClassId; }
            set { _staffClassId = value; }
        }

        [SerializeField()]
        private StaffInstance.Status _status = StaffInstance.Status.Unavailable;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(StaffInstance.Status.Unavailable)]
        public StaffInstance.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        [SerializeField()]
        private StaffCategory _category = StaffCategory.TENNIS_COACH;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(StaffCategory.TENNIS_COACH)]
        public StaffCategory category
        {
            get { return _category; }
            set { _category = value; }
        }

        [SerializeField()]
        private long _hiringStartTimestamp = default(long);
        /// <summary>
        /// A long varint with no unit fixed by this class. Zero is the default and is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hiringStartTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long hiringStartTimestamp
        {
            get { return _hiringStartTimestamp; }
            set { _hiringStartTimestamp = value; }
        }

        [SerializeField()]
        private int _simulatedWeekLeft = default(int);
        /// <summary>
        /// Any int is accepted here, and nothing in this class decrements it or stops it going
        /// negative.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"simulatedWeekLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int simulatedWeekLeft
        {
            get { return _simulatedWeekLeft; }
            set { _simulatedWeekLeft = value; }
        }

        [SerializeField()]
        private int _notificationSeenInt = default(int);
        /// <summary>
        /// This int is what gets serialized for the notification state. 0, 1 and 2 match None,
        /// CloseToEnd and Ended through the notificationSeen wrapper.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"notificationSeenInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int notificationSeenInt
        {
            get { return _notificationSeenInt; }
            set { _notificationSeenInt = value; }
        }

        [SerializeField()]
        private bool _justUnlocked = default(bool);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"justUnlocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool justUnlocked
        {
            get { return _justUnlocked; }
            set { _justUnlocked = value; }
        }

        [SerializeField()]
        private bool _justUnlockedPopup = default(bool);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"justUnlockedPopup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool justUnlockedPopup
        {
            get { return _justUnlockedPopup; }
            set { _justUnlockedPopup = value; }
        }

        [SerializeField()]
        private int _secondsToReduceStaffNegociation = default(int);
        /// <summary>
        /// A negative value is written as a ten-byte varint. Zero is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"secondsToReduceStaffNegociation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int secondsToReduceStaffNegociation
        {
            get { return _secondsToReduceStaffNegociation; }
            set { _secondsToReduceStaffNegociation = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Never serialized directly as a member type. It only travels as notificationSeenInt.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"NotificationStatus")]
        public enum NotificationStatus
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"None", Value=0)]
            None = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CloseToEnd", Value=1)]
            CloseToEnd = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"Ended", Value=2)]
            Ended = 2
        }

        /// <summary>
        /// The values are 1, 2, 4 and 8 rather than consecutive numbers. Serialized data holds
        /// these numbers, so each member must keep its value.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Unavailable", Value=1)]
            Unavailable = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"OffDuty", Value=2)]
            OffDuty = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HiringInProcess", Value=4)]
            HiringInProcess = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"Hired", Value=8)]
            Hired = 8
        }

        /// <summary>
        /// Has no ProtoMember, so it adds nothing on the wire. Setting CloseToEnd stores 1 in
        /// notificationSeenInt.
        /// </summary>
        public StaffInstance.NotificationStatus notificationSeen
        {
            // The cast does not check its input, so a stored 5 reads back as (NotificationStatus)5
            // rather than any named member.
            get { return (StaffInstance.NotificationStatus) notificationSeenInt; }
            set { notificationSeenInt = (int) value; }
        }
    }
}
