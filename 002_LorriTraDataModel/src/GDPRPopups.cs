using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Configuration row: whether the consent popup with this id is shown.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"GDPRPopups")]
    public partial class GDPRPopups : IExtensible
    {
        /// <summary>
        /// Unity serializes the private field; protobuf-net reads and writes through the property
        /// below, under tag 1.
        /// </summary>
        [SerializeField]
        private string _gdprPopupID = "";
        /// <summary>
        /// "" is the default and is never written, so an absent id and an empty id read back the
        /// same.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"gdprPopupID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string gdprPopupID
        {
            get { return _gdprPopupID; }
            set { _gdprPopupID = value; }
        }

        [SerializeField]
        private bool _gdprPopupEnable = false;
        /// <summary>
        /// Left out of the stream when false, so a row with no flag reads back as not shown.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"gdprPopupEnable", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool gdprPopupEnable
        {
            get { return _gdprPopupEnable; }
            set { _gdprPopupEnable = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
