/*
 * Carries one named set of integer probability modifiers as a protobuf-net contract. It holds an
 * id plus three pairs of ints for similar, better and worse players, each pair having a plain
 * value and a TL value. Only storage is defined here; no method computes with the values or limits
 * their range.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"TournamentPlayerProbabilityModifier")]
    public class TournamentPlayerProbabilityModifier : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// An empty string is the default and is omitted on the wire, so an unset id and an
        /// explicitly empty id cannot be told apart after a round trip.
        /// </summary>
        [UnityEngine.SerializeField]
        private string _id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Every int here defaults to 0 and is left out of the output when 0, so an absent field
        /// reads back as 0. TwosComplement makes any negative value cost ten bytes.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _similarPlayer = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"similarPlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int similarPlayer
        {
            get { return _similarPlayer; }
            set { _similarPlayer = value; }
        }
        /// <summary>
        /// Members 2 to 7 alternate between a plain value and its TL counterpart, so the numbering
        /// pairs them as 2/3, 4/5 and 6/7.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _similarPlayerTL = default;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"similarPlayerTL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int similarPlayerTL
        {
            get { return _similarPlayerTL; }
            set { _similarPlayerTL = value; }
        }
        [UnityEngine.SerializeField]
        private int _betterPlayer = default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"betterPlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int betterPlayer
        {
            get { return _betterPlayer; }
            set { _betterPlayer = value; }
        }
        [UnityEngine.SerializeField]
        private int _betterPlayerTL = default;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"betterPlayerTL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int betterPlayerTL
        {
            get { return _betterPlayerTL; }
            set { _betterPlayerTL = value; }
        }
        [UnityEngine.SerializeField]
        private int _worsePlayer = default;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"worsePlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int worsePlayer
        {
            get { return _worsePlayer; }
            set { _worsePlayer = value; }
        }
        [UnityEngine.SerializeField]
        private int _worsePlayerTL = default;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"worsePlayerTL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int worsePlayerTL
        {
            get { return _worsePlayerTL; }
            set { _worsePlayerTL = value; }
        }
    
        /// <summary>
        /// Lets callers write if (modifier) as a null test; it never looks at the stored values.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
        public static implicit operator bool (TournamentPlayerProbabilityModifier exists) {
            return exists != null; }
        /// <summary>
        /// Keeps unrecognised wire fields so they are written back unchanged; with createIfMissing
        /// false nothing is allocated.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
