using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Identifies a profile by id and type. Two ids are equal when both id and type match, so a
    /// copy read back from a save finds the same profile, also as a dictionary key.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"PlayerProfileId")]
    public partial class PlayerProfileId : IExtensible
    {
        [SerializeField]
        private string _id = "";
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [SerializeField]
        private ProfileType _type = ProfileType.NONE;
        [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(ProfileType.NONE)]
        public ProfileType type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Null check only, so an empty id still converts to true.
        /// </summary>
        public static implicit operator bool(PlayerProfileId exists)
        {
            return (object)exists != null;
        }

        public static bool operator ==(PlayerProfileId a, PlayerProfileId b)
        {
            if ((object)a == null || (object)b == null)
                return (object)a == (object)b;
            return a.type == b.type && a.id == b.id;
        }

        public static bool operator !=(PlayerProfileId a, PlayerProfileId b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == (obj as PlayerProfileId);
        }

        public override int GetHashCode()
        {
            return (id == null ? 0 : id.GetHashCode()) * 31 + (int)type;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
