using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    public partial class PlayerProfile
    {
        /// <summary>
        /// Name, country, build, playing hands and portrait of a profile.
        /// </summary>
        [Serializable]
        [ProtoContract(Name=@"PersonalInformation")]
        public partial class PersonalInformation : IExtensible
        {
            [SerializeField]
            private string _firstName = "";
            [ProtoMember(1, IsRequired = false, Name=@"firstName", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string firstName
            {
                get { return _firstName; }
                set { _firstName = value; }
            }

            [SerializeField]
            private string _lastName = "";
            [ProtoMember(2, IsRequired = false, Name=@"lastName", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string lastName
            {
                get { return _lastName; }
                set { _lastName = value; }
            }

            [SerializeField]
            private string _countryCode = "";
            [ProtoMember(3, IsRequired = false, Name=@"countryCode", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string countryCode
            {
                get { return _countryCode; }
                set { _countryCode = value; }
            }

            /// <summary>
            /// LeftHanded equals DefaultValue, so it is not written and an absent field reads as
            /// LeftHanded. This only works while the initializer and DefaultValue agree; if they
            /// differ, a skipped value reads back as the initializer.
            /// </summary>
            [SerializeField]
            private MainHand _mainHand = MainHand.LeftHanded;
            [ProtoMember(4, IsRequired = false, Name=@"mainHand", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(MainHand.LeftHanded)]
            public MainHand mainHand
            {
                get { return _mainHand; }
                set { _mainHand = value; }
            }

            [SerializeField]
            private BackHand _backHand = BackHand.OneHanded;
            [ProtoMember(5, IsRequired = false, Name=@"backHand", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(BackHand.OneHanded)]
            public BackHand backHand
            {
                get { return _backHand; }
                set { _backHand = value; }
            }

            [SerializeField]
            private int _height = default(int);
            [ProtoMember(6, IsRequired = false, Name=@"height", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int height
            {
                get { return _height; }
                set { _height = value; }
            }

            [SerializeField]
            private int _weight = default(int);
            [ProtoMember(7, IsRequired = false, Name=@"weight", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int weight
            {
                get { return _weight; }
                set { _weight = value; }
            }

            [SerializeField]
            private int _age = default(int);
            [ProtoMember(8, IsRequired = false, Name=@"age", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int age
            {
                get { return _age; }
                set { _age = value; }
            }

            [SerializeField]
            private string _portraitSpriteId = "";
            [ProtoMember(9, IsRequired = false, Name=@"portraitSpriteId", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string portraitSpriteId
            {
                get { return _portraitSpriteId; }
                set { _portraitSpriteId = value; }
            }

            /// <summary>
            /// There is no setter, so protobuf-net appends into this instance on read; the
            /// initializer has to stay non-null.
            /// </summary>
            [SerializeField]
            private List<string> _bodyPartsIds = new List<string>();
            [ProtoMember(10, Name=@"bodyPartsIds", DataFormat = DataFormat.Default)]
            public List<string> bodyPartsIds
            {
                get { return _bodyPartsIds; }
            }

            /// <summary>
            /// Null by default and not created here; a null notification is not written, so callers
            /// check for null after a read.
            /// </summary>
            [SerializeField]
            private PlayerPortraitNotification _stateNotification = null;
            [ProtoMember(11, IsRequired = false, Name=@"stateNotification", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public PlayerPortraitNotification stateNotification
            {
                get { return _stateNotification; }
                set { _stateNotification = value; }
            }

            /// <summary>
            /// Stored by numeric value, and 0 is LeftHanded, so an unset or absent hand reads as
            /// left-handed.
            /// </summary>
            [ProtoContract(Name=@"MainHand")]
            public enum MainHand
            {
                [ProtoEnum(Name=@"LeftHanded", Value=0)]
                LeftHanded = 0,

                [ProtoEnum(Name=@"RightHanded", Value=1)]
                RightHanded = 1
            }

            /// <summary>
            /// Value 0, OneHanded, is also the field default and is never written.
            /// </summary>
            [ProtoContract(Name=@"BackHand")]
            public enum BackHand
            {
                [ProtoEnum(Name=@"OneHanded", Value=0)]
                OneHanded = 0,

                [ProtoEnum(Name=@"TwoHanded", Value=1)]
                TwoHanded = 1
            }

            /// <summary>
            /// First and last name, e.g. "Anna Berg".
            /// </summary>
            public string fullName
            {
                // Concatenation treats a null part as empty, so an empty first name gives " Berg"
                // with a leading space.
                get { return firstName + " " + lastName; }
            }

            /// <summary>
            /// Initial of the first name and the last name, e.g. "A. Berg".
            /// </summary>
            public string fullShortName
            {
                // Takes one UTF-16 unit of the first name; with no first name only the last name
                // comes back, with no dot or space.
                get { return string.IsNullOrEmpty(firstName) ? lastName : firstName.Substring(0, 1) + ". " + lastName; }
            }

            private string m_ThreeLettersName;

            /// <summary>
            /// The name shown on the score board: the first three letters of the last name in capitals,
            /// unless another was set (it is not saved).
            /// </summary>
            public string threeLettersName
            {
                get
                {
                    // With no override and no last name this returns the override field itself,
                    // which is null until set, not an empty string.
                    if (!string.IsNullOrEmpty(m_ThreeLettersName) || string.IsNullOrEmpty(lastName))
                        return m_ThreeLettersName;
                    // Math.Min lets short names through: "Li" gives "LI", "Berg" gives "BER".
                    return lastName.Substring(0, Math.Min(3, lastName.Length)).ToUpperInvariant();
                }
                set { m_ThreeLettersName = value; }
            }

            private IExtension extensionObject;
            /// <summary>
            /// Keeps fields with numbers this contract does not declare, so they survive a read and
            /// write.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
