/*
 * Nested inside ChestClass and held in its tactics list, this type stores a tactic class
 * identifier, a float weight and an amountMin/amountMax pair. Like the other nested messages, it
 * is an optional-field protobuf contract with Unity-serializable backing fields and a bool
 * conversion that tests for null.
 */
using System;
using UnityEngine;
namespace LorriTra.DataModel
{
	public partial class ChestClass
	{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"TacticRule")]
	[Serializable]
	public partial class TacticRule : global::ProtoBuf.IExtensible
    {
		[SerializeField]
        private string _tacticClassId = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"tacticClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string tacticClassId
        {
            get { return _tacticClassId; }
            set { _tacticClassId = value; }
        }
		[SerializeField]
        private float _weight = default(float);
		/// <summary>
		/// ECEarning's weight is an integer, but this weight is a float sent as four fixed bytes
		/// under tag (2 &lt;&lt; 3) | 5 = 21. A weight of exactly 0 matches the default and is
		/// skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[System.ComponentModel.DefaultValueAttribute(default(float))]
        public float weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
		[SerializeField]
        private int _amountMin = default(int);
		/// <summary>
		/// amountMin and amountMax are stored independently, with no ordering check, and both read
		/// back as 0 when absent.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"amountMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int amountMin
        {
            get { return _amountMin; }
            set { _amountMin = value; }
        }
		[SerializeField]
        private int _amountMax = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"amountMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int amountMax
        {
            get { return _amountMax; }
            set { _amountMax = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	
		public static implicit operator bool(TacticRule exists)
		{
			return exists != null;
		}
	}
	}
	
}
