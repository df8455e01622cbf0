/*
 * Holds four integer probability values for hand and backhand choices as a protobuf-net message,
 * one optional field each, all starting at 0. Nothing here relates the four values to one another
 * or limits their range.
 */
using UnityEngine;
using ProtoBuf;
using System.ComponentModel;

namespace LorriTra.DataModel
{
    [System.Serializable]
    [ProtoContract(Name = @"ProfileCharacteristics")]
    public class ProfileCharacteristics : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Each initializer matches DefaultValue(0), so protobuf-net leaves zero fields off the
        /// wire, and they load as 0 again.
        /// </summary>
        [UnityEngine.SerializeField()]
        private int _rightHandedProbability = 0;
        [UnityEngine.SerializeField()]
        private int _twoHandedBackhandProbability = 0;
        [UnityEngine.SerializeField()]
        private int _leftHandedProbability = 0;
        [UnityEngine.SerializeField()]
        private int _oneHandedBackhandProbability = 0;

        /// <summary>
        /// This override is important considering the creation of player data structures
        /// Without it, the structures would have to be checked for existence first, this
        /// allows simply calling if (!characteristics) ...
        /// </summary>
        public static implicit operator bool(ProfileCharacteristics exists)
        {
            return exists != null;
        }

        public ProfileCharacteristics()
        {
        }

        /// <summary>
        /// TwosComplement writes a plain varint. Small non-negative values take one byte, while a
        /// negative value would take ten, unlike the ZigZag fields in PointLog and PlayerStatistic.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"rightHandedProbability", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rightHandedProbability
        {
            get { return this._rightHandedProbability; }
            set { this._rightHandedProbability = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"twoHandedBackhandProbability", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int twoHandedBackhandProbability
        {
            get { return this._twoHandedBackhandProbability; }
            set { this._twoHandedBackhandProbability = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"leftHandedProbability", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int leftHandedProbability
        {
            get { return this._leftHandedProbability; }
            set { this._leftHandedProbability = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"oneHandedBackhandProbability", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int oneHandedBackhandProbability
        {
            get { return this._oneHandedBackhandProbability; }
            set { this._oneHandedBackhandProbability = value; }
        }

        /// <summary>
        /// Returns the extension store that protobuf-net uses for fields this contract does not
        /// declare, creating it only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
