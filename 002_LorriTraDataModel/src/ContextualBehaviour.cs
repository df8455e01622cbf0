/*
 * Pairs an identifier string with an integer baseWeight in a protobuf-net contract that Unity can
 * also serialize, and keeps unknown wire fields for round trips; the class itself does no lookup
 * or weighting.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using UnityEngine;

namespace LorriTra.DataModel
{
    [global::System.Serializable, ProtoContract(Name = @"ContextualBehaviour")]
    public class ContextualBehaviour : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tests only whether the reference is non-null.
        /// </summary>
        public static implicit operator bool(ContextualBehaviour exists) { return exists != null; }
        
        private global::ProtoBuf.IExtension extensionObject;
        
        [UnityEngine.SerializeField]
        private string _IDContextualBehaviour = "";
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"IDContextualBehaviour", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string IDContextualBehaviour
        {
            get { return _IDContextualBehaviour; }
            set { _IDContextualBehaviour = value; }
        }
        [UnityEngine.SerializeField]
        private int _baseWeight = 0;
        /// <summary>
        /// Accepts any int, including zero and negative values; 0 is the default and is not
        /// written, and a negative value takes ten bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"baseWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int baseWeight
        {
            get { return _baseWeight; }
            set { _baseWeight = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
