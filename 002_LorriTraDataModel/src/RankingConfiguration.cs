using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The ranking points table, one entry per row.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"RankingConfiguration")]
    public partial class RankingConfiguration : IExtensible
    {
        [SerializeField]
        private List<RankingConfigurationEntry> _entries = new List<RankingConfigurationEntry>();
        /// <summary>
        /// Field number 1 is what marks this list in stored bytes. Giving it another number means
        /// that records already written would no longer fill it.
        /// </summary>
        [ProtoMember(1, Name=@"entries", DataFormat = DataFormat.Default)]
        public List<RankingConfigurationEntry> entries
        {
            get { return _entries; }
        }

        /// <summary>
        /// Holds fields that this contract does not declare, so they survive a read.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
