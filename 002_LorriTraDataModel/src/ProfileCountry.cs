using UnityEngine;
using ProtoBuf;
using System.ComponentModel;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A country code paired with an integer weight.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"ProfileCountry")]
    public class ProfileCountry : IExtensible
    {
        private IExtension extensionObject;

        [UnityEngine.SerializeField()]
        private string _countryCode = "";
        /// <summary>
        /// Zero is the default and is not serialized; nothing here constrains the range.
        /// </summary>
        [UnityEngine.SerializeField()]
        private int _weight = 0;

        /// <summary>
        /// This override is important considering the creation of player data structures
        /// Without it, the structures would have to be checked for existence first, this
        /// allows simply calling if (!country) ...
        /// </summary>
        public static implicit operator bool(ProfileCountry exists)
        {
            return exists != null;
        }

        public ProfileCountry()
        {
        }

        [ProtoMember(1, IsRequired = false, Name = @"countryCode", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string countryCode
        {
            get { return this._countryCode; }
            set { this._countryCode = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"weight", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int weight
        {
            get { return this._weight; }
            set { this._weight = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
