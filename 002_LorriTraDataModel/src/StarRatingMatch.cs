/*
 * Holds a star count and an int chosen for button display. protobuf-net writes both as varints
 * under tags 1 and 2, and Unity serializes the same two private fields.
 */
using UnityEngine;
using ProtoBuf;

namespace LorriTra.DataModel
{
    [System.Serializable, ProtoContract(Name = @"StarRatingMatch")]
    public class StarRatingMatch : IExtensible
    {
        private IExtension extensionObject;

        public StarRatingMatch() {}
        /// <summary>
        /// Converts null to false and any instance to true.
        /// </summary>
        public static implicit operator bool(StarRatingMatch exists)
        {
            return exists != null;
        }

        [SerializeField()]
        private int _numStars = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"numStars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int numStars
        {
            get { return _numStars; }
            set { _numStars = value; }
        }

        [SerializeField()]
        private int _buttonToDisplay = default(int);
        /// <summary>
        /// Plain int with no enum or range behind it in this class. Zero is the default and is
        /// omitted when writing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buttonToDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buttonToDisplay
        {
            get { return _buttonToDisplay; }
            set { _buttonToDisplay = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
