using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Configuration row for a hitting-partner match: its energy loss and reward factors, its
    /// type (0 is the regular price, any other a deal) and its weight in the random pick.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"GrindingEnergyUsageDefinition")]
    public partial class GrindingEnergyUsageDefinition : IExtensible
    {
        /// <summary>
        /// "" is the default and is not written, so an unset id and an empty id read back the same.
        /// </summary>
        [SerializeField]
        private string _grindingEnergyId = "";
        [ProtoMember(1, IsRequired = false, Name=@"grindingEnergyId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string grindingEnergyId
        {
            get { return _grindingEnergyId; }
            set { _grindingEnergyId = value; }
        }

        /// <summary>
        /// The floats use FixedSize and take four bytes each, whatever the value.
        /// </summary>
        [SerializeField]
        private float _grindingEnergyLossFactor = default(float);
        [ProtoMember(2, IsRequired = false, Name=@"grindingEnergyLossFactor", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float grindingEnergyLossFactor
        {
            get { return _grindingEnergyLossFactor; }
            set { _grindingEnergyLossFactor = value; }
        }

        [SerializeField]
        private float _grindingSCRewardFactor = default(float);
        [ProtoMember(3, IsRequired = false, Name=@"grindingSCRewardFactor", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float grindingSCRewardFactor
        {
            get { return _grindingSCRewardFactor; }
            set { _grindingSCRewardFactor = value; }
        }

        [SerializeField]
        private float _grindingXPRewardFactor = default(float);
        [ProtoMember(4, IsRequired = false, Name=@"grindingXPRewardFactor", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float grindingXPRewardFactor
        {
            get { return _grindingXPRewardFactor; }
            set { _grindingXPRewardFactor = value; }
        }

        /// <summary>
        /// 0 is both the regular-price type and the unset value, so a row without this member reads
        /// back as regular price.
        /// </summary>
        [SerializeField]
        private int _grindingType = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"grindingType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int grindingType
        {
            get { return _grindingType; }
            set { _grindingType = value; }
        }

        /// <summary>
        /// A weight for the random pick. 0 is the default and is not written, so a row without it
        /// reads back with weight 0.
        /// </summary>
        [SerializeField]
        private float _grindingProbability = default(float);
        [ProtoMember(6, IsRequired = false, Name=@"grindingProbability", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float grindingProbability
        {
            get { return _grindingProbability; }
            set { _grindingProbability = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
