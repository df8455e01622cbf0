using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The results of one group of a tournament's group phase, under the group's name id.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"GroupPlayerResults")]
    public partial class GroupPlayerResults : IExtensible
    {
        /// <summary>
        /// A name id, not a display name. "" is the default and is not written.
        /// </summary>
        [SerializeField]
        private string _groupNameId = "";
        [ProtoMember(1, IsRequired = false, Name=@"groupNameId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string groupNameId
        {
            get { return _groupNameId; }
            set { _groupNameId = value; }
        }

        /// <summary>
        /// Getter only, so reading into an existing object appends to this list instead of
        /// replacing it. Entries keep their stored order, and nothing here sorts them.
        /// </summary>
        [SerializeField]
        private List<GroupPlayerResult> _results = new List<GroupPlayerResult>();
        [ProtoMember(2, Name=@"results", DataFormat = DataFormat.Default)]
        public List<GroupPlayerResult> results
        {
            get { return _results; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
