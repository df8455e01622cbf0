/*
 * Nested inside ChestClass and held in its ecEarnings list, this type stores a weight and an
 * ecMin/ecMax pair as protobuf varint fields. Each field defaults to 0 and is omitted from the
 * wire while it is 0. The pair is kept exactly as set; nothing here checks that ecMin is at most
 * ecMax.
 */
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
	public partial class ChestClass
	{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ECEarning")]
	[Serializable]
	public partial class ECEarning : global::ProtoBuf.IExtensible
    {
		[SerializeField]
        private int _weight = default(int);
		/// <summary>
		/// Negative values are accepted, but as twos-complement varints each one takes ten bytes on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
		[SerializeField]
        private int _ecMin = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"ecMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ecMin
        {
            get { return _ecMin; }
            set { _ecMin = value; }
        }
		[SerializeField]
        private int _ecMax = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ecMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ecMax
        {
            get { return _ecMax; }
            set { _ecMax = value; }
        }
		
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	
		/// <summary>
		/// Tests only whether the reference is non-null, so an instance whose three fields are all
		/// 0 still converts to true.
		/// </summary>
		public static implicit operator bool(ECEarning exists)
		{
			return exists != null;
		}
	}
	}
	
}
