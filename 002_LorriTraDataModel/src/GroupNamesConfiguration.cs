using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Configuration row: group names are picked among ids 1 to maxIndex.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"GroupNamesConfiguration")]
    public partial class GroupNamesConfiguration : IExtensible
    {
        /// <summary>
        /// The default 0 is not written. With 0, the range 1 to maxIndex is empty.
        /// </summary>
        [SerializeField]
        private int _maxIndex = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"maxIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxIndex
        {
            get { return _maxIndex; }
            set { _maxIndex = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
