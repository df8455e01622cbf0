/*
 * Nested inside ChestClass and held in its lootItems list, this type pairs an integer probability
 * with a loot piece identifier string. Both are optional protobuf fields and are not written while
 * they hold 0 or empty.
 */
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
	public partial class ChestClass
	{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"lootItem")]
	[Serializable]
	public partial class lootItem : global::ProtoBuf.IExtensible
    {
		[SerializeField]
        private int _lootItemProbability = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"lootItemProbability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lootItemProbability
        {
            get { return _lootItemProbability; }
            set { _lootItemProbability = value; }
        }
		[SerializeField]
        private string _lootPieceID = "";
		/// <summary>
		/// The tag for this string is (2 &lt;&lt; 3) | 2 = 18, one byte. An absent identifier reads
		/// back as empty, because the field initializer supplies that value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"lootPieceID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string lootPieceID
        {
            get { return _lootPieceID; }
            set { _lootPieceID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	
		public static implicit operator bool(lootItem exists)
		{
			return exists != null;
		}
	}
	}
	
}
