/*
 * Holds an integer switch and an operating-system string as an optional-field protobuf message
 * whose private backing fields Unity can also serialize. An implicit bool conversion turns a null
 * reference into false.
 */
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"BetaOnOff")]
	[Serializable]
	public partial class BetaOnOff : global::ProtoBuf.IExtensible
    {
		[SerializeField]
        private int _betaOnOff = default(int);
		/// <summary>
		/// Field 1 is written as a varint. A value of 1 becomes the bytes 0x08 0x01: the tag (1
		/// &lt;&lt; 3) | 0 = 8, then the value. A value of 0 equals the declared default and is not
		/// written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"betaOnOff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int betaOnOff
        {
            get { return _betaOnOff; }
            set { _betaOnOff = value; }
        }
		[SerializeField]
        private string _os = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string os
        {
            get { return _os; }
            set { _os = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	
		public static implicit operator bool(BetaOnOff exists)
		{
			return exists != null;
		}
	}
	
}
