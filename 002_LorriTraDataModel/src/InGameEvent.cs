using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A live event: its configuration and where it stands.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"InGameEvent")]
    public partial class InGameEvent : IExtensible
    {
        [SerializeField]
        private InGameEventConfiguration _definition = null;
        [ProtoMember(1, IsRequired = false, Name=@"definition", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public InGameEventConfiguration definition
        {
            get { return _definition; }
            set { _definition = value; }
        }

        [SerializeField]
        private InGameEventStatus _eventStatus = InGameEventStatus.Disappeared;
        [ProtoMember(2, IsRequired = false, Name=@"eventStatus", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(InGameEventStatus.Disappeared)]
        public InGameEventStatus eventStatus
        {
            get { return _eventStatus; }
            set { _eventStatus = value; }
        }

        /// <summary>
        /// The values of the definition's timeReference: 0 (no member) is UTC, Local is the device's time.
        /// </summary>
        [ProtoContract(Name=@"TimeReference")]
        public enum TimeReference
        {
            [ProtoEnum(Name=@"Local", Value=1)]
            Local = 1
        }

        /// <summary>
        /// Lets callers write "if (inGameEvent)" as a null test.
        /// </summary>
        public static implicit operator bool(InGameEvent exists)
        {
            return exists != null;
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
