using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Configuration row: the range from which a hitting partner's random offset is drawn.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"GrindingOpponentsRandomDefinition")]
    public partial class GrindingOpponentsRandomDefinition : IExtensible
    {
        /// <summary>
        /// Both bounds default to 0, and 0 is not written. A row with neither bound set reads back
        /// as the range 0 to 0.
        /// </summary>
        [SerializeField]
        private float _grindingRandomMin = default(float);
        [ProtoMember(1, IsRequired = false, Name=@"grindingRandomMin", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float grindingRandomMin
        {
            get { return _grindingRandomMin; }
            set { _grindingRandomMin = value; }
        }

        /// <summary>
        /// This row keeps min and max exactly as given and does not put them in order.
        /// </summary>
        [SerializeField]
        private float _grindingRandomMax = default(float);
        [ProtoMember(2, IsRequired = false, Name=@"grindingRandomMax", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float grindingRandomMax
        {
            get { return _grindingRandomMax; }
            set { _grindingRandomMax = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
