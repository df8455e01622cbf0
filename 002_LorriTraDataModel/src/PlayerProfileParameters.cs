/*
 * Stores a handful of per-profile settings, a default tab choice and two lists, as a protobuf-net
 * message that Unity can also serialize.
 */
using UnityEngine;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace LorriTra.DataModel
{
    [System.Serializable]
    [ProtoContract(Name = @"PlayerProfileParameters")]
    public class PlayerProfileParameters : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// The initializer and the DefaultValue attribute both use RECORD. protobuf-net leaves the
        /// field off the wire when it equals that default, so keeping the two equal makes an
        /// omitted field load as the same tab.
        /// </summary>
        [UnityEngine.SerializeField()]
        private DefaultTab _firstTab = DefaultTab.RECORD;
        [UnityEngine.SerializeField()]
        private List<OrderStats> _orderStats = new List<OrderStats>();
        [UnityEngine.SerializeField()]
        private List<int> _priceEditName = new List<int>();

        /// <summary>
        /// This override is important considering the creation of player data structures
        /// Without it, the structures would have to be checked for existence first, this
        /// allows simply calling if (!parameters) ...
        /// </summary>
        public static implicit operator bool(PlayerProfileParameters exists)
        {
            return exists != null;
        }

        public PlayerProfileParameters()
        {
        }

        [ProtoMember(1, IsRequired = false, Name = @"firstTab", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(DefaultTab.RECORD)]
        public DefaultTab firstTab
        {
            get { return this._firstTab; }
            set { this._firstTab = value; }
        }

        /// <summary>
        /// The list property has only a getter, so deserialization adds into the existing list
        /// instance instead of assigning a new one.
        /// </summary>
        [ProtoMember(2, Name = @"orderStats", DataFormat = DataFormat.TwosComplement)]
        public List<OrderStats> orderStats
        {
            get { return this._orderStats; }
        }

        [ProtoMember(3, Name = @"priceEditName", DataFormat = DataFormat.TwosComplement)]
        public List<int> priceEditName
        {
            get { return this._priceEditName; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
