/*
 * Stores one tournament match: its match log and the ordered list of participants, each with a
 * profile id, team id, seed and distributed seed. AddParticipant appends participants in order.
 * That order matters because GetWinner treats the log's winningPlayerIndex as a position in the
 * participants list. IsParticipant answers membership by scanning the same list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"TournamentMatch")]
    public class TournamentMatch : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Null until assigned, and not written when null. GetWinner reads it, so a match without a
        /// log has no winner.
        /// </summary>
        [UnityEngine.SerializeField]
        private MatchLog _matchLog = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MatchLog matchLog
        {
            get { return _matchLog; }
            set { _matchLog = value; }
        }
        /// <summary>
        /// Getter only: protobuf-net adds read participants to this existing list, and list
        /// positions are what winningPlayerIndex refers to.
        /// </summary>
        [UnityEngine.SerializeField]
        private List<Participant> _participants = new List<Participant>();
        [global::ProtoBuf.ProtoMember(2, Name=@"participants", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Participant> participants
        {
            get { return _participants;}
        }

        [Serializable, global::ProtoBuf.ProtoContract(Name = @"Participant")]
        public class Participant : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            [UnityEngine.SerializeField]
            private PlayerProfileId _profileId = null;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"profileId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public PlayerProfileId profileId
            {
                get { return _profileId; }
                set { _profileId = value; }
            }
            [UnityEngine.SerializeField]
            private int _teamId = default;
            /// <summary>
            /// teamId, seed and distributedSeed all use ZigZag, so a negative value such as -1
            /// stays one byte on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int teamId
            {
                get { return _teamId; }
                set { _teamId = value; }
            }
            [UnityEngine.SerializeField]
            private int _seed = default;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"seed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int seed
            {
                get { return _seed; }
                set { _seed = value; }
            }
            [UnityEngine.SerializeField]
            private int _distributedSeed = default;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"distributedSeed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int distributedSeed
            {
                get { return _distributedSeed; }
                set { _distributedSeed = value; }
            }
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
            public static implicit operator bool (Participant exists) {
                return exists != null; }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
        public static implicit operator bool (TournamentMatch exists) {
            return exists != null; }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Adds a new entry even if the profile is already listed. The position it lands at is the
        /// index the log must use for it: the first call gives index 0, the second index 1.
        /// </summary>
        public void AddParticipant(PlayerProfileId playerProfileId, int team, int seed, int distributedSeed)
        {
            participants.Add(new Participant
            {
                profileId = playerProfileId,
                distributedSeed = distributedSeed,
                seed = seed,
                teamId = team
            });
        }

        /// <summary>
        /// Returns on the first match, and an empty list gives false. The result depends on how
        /// PlayerProfileId defines ==; without an overload that is reference identity.
        /// </summary>
        public bool IsParticipant(PlayerProfileId playerProfileId)
        {
            for (int i = 0; i < participants.Count; i++)
            {
                if (participants[i].profileId == playerProfileId)
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Returns null unless a log exists, it reports a winner and its index lies inside the
        /// list. With two participants, index 1 returns the second profile while 2 or -1 returns
        /// null. A participant added with a null profile also yields null.
        /// </summary>
        public PlayerProfileId GetWinner()
        {
            if (!matchLog || !matchLog.hasAWinner || participants == null || matchLog.winningPlayerIndex >= participants.Count || matchLog.winningPlayerIndex < 0)
            {
                return null;
            }

            var winningProfile = participants[matchLog.winningPlayerIndex].profileId;
            return winningProfile;
        }
    }
}
