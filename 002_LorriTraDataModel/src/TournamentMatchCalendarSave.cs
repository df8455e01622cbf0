/*
 * Saves one calendar match between a player and an NPC as a protobuf-net contract: the two profile
 * ids, a score list for each side, and whether the player won. The class only carries data;
 * nothing here relates the two score lists to each other or checks playerWon against them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"TournamentMatchCalendarSave")]
    public class TournamentMatchCalendarSave : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Both profile ids default to null and are omitted from output when null, so readers must
        /// check them.
        /// </summary>
        [UnityEngine.SerializeField]
        private PlayerProfileId _player = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerProfileId player
        {
            get { return _player; }
            set { _player = value; }
        }
        [UnityEngine.SerializeField]
        private PlayerProfileId _npc = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerProfileId npc
        {
            get { return _npc; }
            set { _npc = value; }
        }
        /// <summary>
        /// Getter-only list: protobuf-net adds read values to it, and callers append directly. Not
        /// packed, so each int gets its own tag, and a negative score costs ten bytes.
        /// </summary>
        [UnityEngine.SerializeField]
        private List<int> _playerScore = new List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"playerScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> playerScore
        {
            get { return _playerScore;}
        }
        [UnityEngine.SerializeField]
        private List<int> _npcScore = new List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"npcScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> npcScore
        {
            get { return _npcScore;}
        }
        /// <summary>
        /// False is the default and is never written, so a save with no field 5 reads as the player
        /// not having won.
        /// </summary>
        [UnityEngine.SerializeField]
        private bool _playerWon = default(bool);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"playerWon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool playerWon
        {
            get { return _playerWon; }
            set { _playerWon = value; }
        }
    
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
        public static implicit operator bool (TournamentMatchCalendarSave exists) {
            return exists != null; }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
