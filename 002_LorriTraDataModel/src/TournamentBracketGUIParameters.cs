/*
 * Stores four strings, one for each of four surface names (clay, hard, grass, indoor), for the
 * bracket GUI. They are carried through protobuf-net under tags 1 to 4 and through Unity's
 * serializer by way of the private backing fields, so both paths read and write the same storage.
 * Each property passes straight through to its field.
 */
using ProtoBuf;
using System;

namespace LorriTra.DataModel
{
    [ProtoBuf.ProtoContract(Name=@"TournamentBracketGUIParameters")]
    [System.Serializable]
    public class TournamentBracketGUIParameters : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps fields read from a stream whose tags this class does not declare, so writing the
        /// object again preserves them; it stays null until an extension object is requested with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Every backing field starts as an empty string, which equals its property's DefaultValue,
        /// so protobuf-net skips unchanged values and a fresh instance serializes to zero bytes.
        /// </summary>
        [UnityEngine.SerializeField]
        private string _colorPlayerPathClay = "";
        [UnityEngine.SerializeField]
        private string _colorPlayerPathHard = "";
        [UnityEngine.SerializeField]
        private string _colorPlayerPathGrass = "";
        [UnityEngine.SerializeField]
        private string _colorPlayerPathIndoor = "";

        public TournamentBracketGUIParameters(){
        }
        
        /// <summary>
        /// True for any non-null instance, even one whose strings are all empty, so if (parameters)
        /// acts only as a null test.
        /// </summary>
        public static implicit operator bool (TournamentBracketGUIParameters exists)
        {
            return exists != null;
        }

        /// <summary>
        /// Only the number 1 identifies this field on the wire and the Name matters for schema
        /// output, so renumbering breaks saved data while renaming does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"colorPlayerPathClay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string colorPlayerPathClay
        {
            get { return _colorPlayerPathClay; }
            set { _colorPlayerPathClay = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"colorPlayerPathHard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string colorPlayerPathHard
        {
            get { return _colorPlayerPathHard; }
            set { _colorPlayerPathHard = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"colorPlayerPathGrass", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string colorPlayerPathGrass
        {
            get { return _colorPlayerPathGrass; }
            set { _colorPlayerPathGrass = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"colorPlayerPathIndoor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string colorPlayerPathIndoor
        {
            get { return _colorPlayerPathIndoor; }
            set { _colorPlayerPathIndoor = value; }
        }

        #region IExtensible
        /// <summary>
        /// Returns the stored extension, or creates one and assigns it through the ref argument
        /// when createIfMissing is true and none exists yet.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
