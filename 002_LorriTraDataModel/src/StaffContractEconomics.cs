/*
 * Pairs a contract action type with a float factor. protobuf-net stores the type as an integer
 * varint under tag 1 and the factor as a four-byte float under tag 2.
 */
using UnityEngine;
using ProtoBuf;

namespace LorriTra.DataModel
{
    [System.Serializable, ProtoContract(Name = @"StaffContractEconomics")]
    public class StaffContractEconomics : IExtensible
    {
        private IExtension extensionObject;

        public StaffContractEconomics() {}
        public static implicit operator bool(StaffContractEconomics exists)
        {
            return exists != null;
        }

        [SerializeField()]
        private StaffContractEconomicsType _type = StaffContractEconomicsType.Terminate;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(StaffContractEconomicsType.Terminate)]
        public StaffContractEconomicsType type
        {
            get { return _type; }
            set { _type = value; }
        }

        [SerializeField()]
        private float _factor = default(float);
        /// <summary>
        /// A factor of exactly 0 equals the default and is not written. A reader then gets 0 from
        /// the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"factor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float factor
        {
            get { return _factor; }
            set { _factor = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
