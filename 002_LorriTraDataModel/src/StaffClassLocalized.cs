/*
 * Holds one localized name and portrait set keyed by a country code, serialized by protobuf-net
 * through numbered tags and by Unity through its private fields. Each property only reads or
 * writes its backing field. Unlike StaffClass, it has no computed full name.
 */
using UnityEngine;
using ProtoBuf;

namespace LorriTra.DataModel
{
    [System.Serializable, ProtoContract(Name = @"StaffClassLocalized")]
    public class StaffClassLocalized : IExtensible
    {
        /// <summary>
        /// Stays null until GetExtensionObject creates it, and then keeps incoming fields whose
        /// tags are not declared below.
        /// </summary>
        private IExtension extensionObject;

        public StaffClassLocalized() {}
        /// <summary>
        /// Null converts to false and any instance to true, so if (localized) works as a null
        /// check.
        /// </summary>
        public static implicit operator bool(StaffClassLocalized exists)
        {
            return exists != null;
        }

        [SerializeField()]
        private string _staffClassLocalizedId = @"";
        /// <summary>
        /// Tag numbers here differ from StaffClass; for example, firstName is tag 4 here but 3
        /// there. Bytes of one message therefore cannot be read as the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"staffClassLocalizedId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string staffClassLocalizedId
        {
            get { return _staffClassLocalizedId; }
            set { _staffClassLocalizedId = value; }
        }

        [SerializeField()]
        private string _linkedStaffClassId = @"";
        /// <summary>
        /// Plain string with no lookup or validation against any other object in this class. An
        /// empty value is the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"linkedStaffClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string linkedStaffClassId
        {
            get { return _linkedStaffClassId; }
            set { _linkedStaffClassId = value; }
        }

        [SerializeField()]
        private string _countryCode = @"";
        /// <summary>
        /// Empty is the default, so an instance with no country code omits tag 3 on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"countryCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string countryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        [SerializeField()]
        private string _firstName = @"";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"firstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string firstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        [SerializeField()]
        private string _lastName = @"";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lastName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string lastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        [SerializeField()]
        private Gender _gender = Gender.MALE;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Gender.MALE)]
        public Gender gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        [SerializeField()]
        private string _portraitId = @"";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"portraitId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string portraitId
        {
            get { return _portraitId; }
            set { _portraitId = value; }
        }

        /// <summary>
        /// Delegates to the protobuf-net Extensible helper, which may assign the field through ref
        /// when asked to create it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
