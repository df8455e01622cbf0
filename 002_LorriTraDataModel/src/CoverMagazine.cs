/*
 * Describes one magazine cover entry for protobuf-net and Unity serialization. It holds top,
 * bottom and subtitle strings, a rankToUnlock int, and several int lists under situation names
 * such as rank unlocks, tournament wins per surface, season starts and an interview. Every member
 * is a stored value with no logic, and nothing here relates one list to another. Unknown wire
 * fields survive a read-write round trip through the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;

namespace LorriTra.DataModel
{
    [global::System.Serializable, ProtoContract(Name = @"CoverMagazine")]
    public class CoverMagazine : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null check only; an empty cover with no strings and no list entries still converts to
        /// true.
        /// </summary>
        public static implicit operator bool(CoverMagazine exists) { return exists != null; }
        
        private global::ProtoBuf.IExtension extensionObject;
        
        [UnityEngine.SerializeField]
        private string _titleTopCoverMagazine = "";
        /// <summary>
        /// The strings default to "" and are omitted from the wire when empty.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"titleTopCoverMagazine", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string titleTopCoverMagazine
        {
            get { return _titleTopCoverMagazine; }
            set { _titleTopCoverMagazine = value; }
        }
        [UnityEngine.SerializeField]
        private string _subtitleCoverMagazine = "";
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"subtitleCoverMagazine", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string subtitleCoverMagazine
        {
            get { return _subtitleCoverMagazine; }
            set { _subtitleCoverMagazine = value; }
        }
        [UnityEngine.SerializeField]
        private int _rankToUnlock = 0;
        /// <summary>
        /// A single rank, separate from the afterUnlockingRank list; 0 is the default and is left
        /// off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rankToUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rankToUnlock
        {
            get { return _rankToUnlock; }
            set { _rankToUnlock = value; }
        }
        
        [UnityEngine.SerializeField]
        private List<int> _afterUnlockingRank = new List<int>();
        /// <summary>
        /// Each list property here has a setter, so callers may swap in another instance, and code
        /// holding the old reference will not see later changes. Elements are written unpacked, one
        /// tag-4 varint per int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"afterUnlockingRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> afterUnlockingRank { get { return _afterUnlockingRank; } set { _afterUnlockingRank = value; } }
        
        [UnityEngine.SerializeField]
        private List<int> _afterUnlockingTournamentCategory = new List<int>();
        [global::ProtoBuf.ProtoMember(5, Name = @"afterUnlockingTournamentCategory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> afterUnlockingTournamentCategory { get { return _afterUnlockingTournamentCategory; } set { _afterUnlockingTournamentCategory = value; } }
        
        [UnityEngine.SerializeField]
        private List<int> _afterWinningClayTournament = new List<int>();
        /// <summary>
        /// The four surface lists (clay, hard, grass, indoor) use tags 6 to 9 and are independent;
        /// an empty list writes nothing and reads back empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"afterWinningClayTournament", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> afterWinningClayTournament { get { return _afterWinningClayTournament; } set { _afterWinningClayTournament = value; } }
        
        [UnityEngine.SerializeField]
        private List<int> _afterWinningHardTournament = new List<int>();
        [global::ProtoBuf.ProtoMember(7, Name = @"afterWinningHardTournament", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> afterWinningHardTournament { get { return _afterWinningHardTournament; } set { _afterWinningHardTournament = value; } }
        
        [UnityEngine.SerializeField]
        private List<int> _afterWinningGrassTournament = new List<int>();
        [global::ProtoBuf.ProtoMember(8, Name = @"afterWinningGrassTournament", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> afterWinningGrassTournament { get { return _afterWinningGrassTournament; } set { _afterWinningGrassTournament = value; } }
        
        [UnityEngine.SerializeField]
        private List<int> _afterWinningIndoorTournament = new List<int>();
        [global::ProtoBuf.ProtoMember(9, Name = @"afterWinningIndoorTournament", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> afterWinningIndoorTournament { get { return _afterWinningIndoorTournament; } set { _afterWinningIndoorTournament = value; } }
        
        [UnityEngine.SerializeField]
        private List<int> _afterNewSeasonStart = new List<int>();
        [global::ProtoBuf.ProtoMember(10, Name = @"afterNewSeasonStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> afterNewSeasonStart { get { return _afterNewSeasonStart; } set { _afterNewSeasonStart = value; } }

        [UnityEngine.SerializeField] 
        private List<int> _ultimateInterview = new List<int>();
        /// <summary>
        /// Declared after tag 10 but numbered 12, with tag 11 taken by titleBottomCoverMagazine
        /// below; the numbers, not the declaration order, must stay fixed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name = @"ultimateInterview", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> ultimateInterview { get { return _ultimateInterview; } set { _ultimateInterview = value; } }
        
        [UnityEngine.SerializeField]
        private string _titleBottomCoverMagazine = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"titleBottomCoverMagazine", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string titleBottomCoverMagazine
        {
            get { return _titleBottomCoverMagazine; }
            set { _titleBottomCoverMagazine = value; }
        }

        /// <summary>
        /// Hands protobuf-net the lazily created extension store, so fields with numbers outside 1
        /// to 12 are not lost when the object is rewritten.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
