using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Configuration row: whether tactic cards are used (1) in deal and in regular hitting-partner matches.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"GrindingTactics")]
    public partial class GrindingTactics : IExtensible
    {
        /// <summary>
        /// An int flag, not a bool: 1 means tactics are used. 0 is the default and is not written,
        /// so a missing value reads back as not used.
        /// </summary>
        [SerializeField]
        private int _grindingTacticsUseOneMatchDeal = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"grindingTacticsUseOneMatchDeal", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int grindingTacticsUseOneMatchDeal
        {
            get { return _grindingTacticsUseOneMatchDeal; }
            set { _grindingTacticsUseOneMatchDeal = value; }
        }

        /// <summary>
        /// The same rule applies here, for regular matches.
        /// </summary>
        [SerializeField]
        private int _grindingTacticsUseNormaMatch = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"grindingTacticsUseNormaMatch", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int grindingTacticsUseNormaMatch
        {
            get { return _grindingTacticsUseNormaMatch; }
            set { _grindingTacticsUseNormaMatch = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
