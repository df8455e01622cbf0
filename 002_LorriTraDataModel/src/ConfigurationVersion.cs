/*
 * Wraps a single bundleVersion string as a protobuf-net contract that Unity can also serialize; an
 * empty string is the default and is not written, and unknown wire fields are kept in the
 * extension object for round trips.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using UnityEngine;

namespace LorriTra.DataModel
{
    [global::System.Serializable, ProtoContract(Name = @"ConfigurationVersion")]
    public class ConfigurationVersion : global::ProtoBuf.IExtensible
    {
        public static implicit operator bool(ConfigurationVersion exists) { return exists != null; }
        
        private global::ProtoBuf.IExtension extensionObject;
        
        [UnityEngine.SerializeField]
        private string _bundleVersion = "";
        /// <summary>
        /// The setter accepts any string, including null; no format is checked.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"bundleVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bundleVersion
        {
            get { return _bundleVersion; }
            set { _bundleVersion = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
