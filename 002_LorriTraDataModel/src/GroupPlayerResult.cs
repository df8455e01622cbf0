using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// One player's won and lost matches, sets and games in a tournament's group phase.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"GroupPlayerResult")]
    public partial class GroupPlayerResult : IExtensible
    {
        /// <summary>
        /// Null is the default and is not written. A result read without this member has a null
        /// playerId, so code matching on it must allow for that.
        /// </summary>
        [SerializeField]
        private PlayerProfileId _playerId = null;
        [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PlayerProfileId playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }

        /// <summary>
        /// Won and lost are stored as separate counts, and no member is derived from another. Any
        /// difference, such as 3 won and 2 lost giving +1, has to be computed from the pair.
        /// </summary>
        [SerializeField]
        private int _matchesWon = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"matchesWon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int matchesWon
        {
            get { return _matchesWon; }
            set { _matchesWon = value; }
        }

        [SerializeField]
        private int _matchesLost = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"matchesLost", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int matchesLost
        {
            get { return _matchesLost; }
            set { _matchesLost = value; }
        }

        [SerializeField]
        private int _setsWon = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"setsWon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int setsWon
        {
            get { return _setsWon; }
            set { _setsWon = value; }
        }

        [SerializeField]
        private int _setsLost = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"setsLost", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int setsLost
        {
            get { return _setsLost; }
            set { _setsLost = value; }
        }

        [SerializeField]
        private int _gamesWon = default(int);
        [ProtoMember(6, IsRequired = false, Name=@"gamesWon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gamesWon
        {
            get { return _gamesWon; }
            set { _gamesWon = value; }
        }

        [SerializeField]
        private int _gamesLost = default(int);
        [ProtoMember(7, IsRequired = false, Name=@"gamesLost", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gamesLost
        {
            get { return _gamesLost; }
            set { _gamesLost = value; }
        }

        /// <summary>
        /// Holds fields from a newer schema that this class does not know, so they survive a read
        /// followed by a write.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
