/*
 * Stores one tournament as protobuf-net and Unity-serializable data and answers progress questions
 * by walking its turns. Turns are kept in play order. When definition.groupCount is non-zero, the
 * first groupCount turns hold the group phase, one turn per group, and later turns are bracket
 * rounds. Most methods decide the phase by comparing turns.Count with groupCount. Turns hold
 * matches, and matches hold participants plus, once played, a matchLog. Seeds are computed on the
 * first GetSeedOfPlayer call and cached in memory only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// definition defaults to null. isOver, IsGroupPhaseOver and GetAllInitialParticipants test it
    /// before use, but GetNextMatchToPlayFor and GetCurrentPlayerTurnIndex read it directly once
    /// turns exist, so it must be set by then.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Tournament")]
    public class Tournament : IExtensible
    {
        /// <summary>
        /// Store for protobuf fields with no matching property here; Unity's serializer does not
        /// keep it.
        /// </summary>
        private IExtension extensionObject;
        [SerializeField]
        private string _tournamentId = "";
        [SerializeField]
        private OperationStatus _operationStatus = default(OperationStatus);
        [SerializeField]
        private int _season = default(int);
        [SerializeField]
        private int _startWeek = default(int);
        /// <summary>
        /// Supplies turnCount, groupCount and seedCount. A finished tournament has exactly
        /// turnCount + groupCount turns (see isOver).
        /// </summary>
        [SerializeField]
        private TournamentDefinition _definition = default(TournamentDefinition);
        /// <summary>
        /// Index 0 is the first turn played. Several methods treat the last entry as the current
        /// round, so turns must only be appended.
        /// </summary>
        [SerializeField]
        private List<TournamentTurn> _turns = new List<TournamentTurn> { };
        [SerializeField]
        private List<PlayerProfile.PlayerEarning> _playerEarnings = new List<PlayerProfile.PlayerEarning> { };
        [SerializeField]
        private List<Tournament.Earnings> _earnings = new List<Tournament.Earnings> { };
        [SerializeField]
        private int _chestSeed = default(int);
        [SerializeField]
        private int _groupDayCount = default(int);
        /// <summary>
        /// Read by GetCurrentPlayerTurnIndex as a 1-based group number during the group phase:
        /// group 1 maps to turn index 0.
        /// </summary>
        [SerializeField]
        private int _playerGroup = default(int);
        [SerializeField]
        private List<GroupPlayerResults> _groupPhaseResults = new List<GroupPlayerResults> { };
        [SerializeField]
        private int _savedGroupDay = default(int);
        /// <summary>
        /// Seed-order cache with neither [SerializeField] nor ProtoMember, so it is null after
        /// every load and is built by InitPlayerSeed on the first GetSeedOfPlayer call. It is never
        /// cleared, so later changes to turns or ranks are not reflected on the same instance.
        /// </summary>
        private List<PlayerProfile> m_playerTopSeed = null;

        public Tournament() { }

        /// <summary>
        /// Lets callers write if (tournament) as a null test; it checks nothing else.
        /// </summary>
        public static implicit operator bool(Tournament exists) => exists != null;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"tournamentId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string tournamentId
        {
            get => _tournamentId;
            set => _tournamentId = value;
        }

        /// <summary>
        /// operationStatus and definition are nested messages, so DefaultValue(null) means an unset
        /// reference is simply omitted.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"operationStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public OperationStatus operationStatus
        {
            get => _operationStatus;
            set => _operationStatus = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"season", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int season
        {
            get => _season;
            set => _season = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"startWeek", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int startWeek
        {
            get => _startWeek;
            set => _startWeek = value;
        }

        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"definition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TournamentDefinition definition
        {
            get => _definition;
            set => _definition = value;
        }

        /// <summary>
        /// Get-only lists: protobuf-net fills the initialized lists in place, and callers add
        /// turns, earnings or group results to them directly.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, Name = @"turns", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TournamentTurn> turns => _turns;

        [global::ProtoBuf.ProtoMemberAttribute(7, Name = @"playerEarnings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PlayerProfile.PlayerEarning> playerEarnings => _playerEarnings;

        [global::ProtoBuf.ProtoMemberAttribute(8, Name = @"earnings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Tournament.Earnings> earnings => _earnings;

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"chestSeed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int chestSeed
        {
            get => _chestSeed;
            set => _chestSeed = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"groupDayCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int groupDayCount
        {
            get => _groupDayCount;
            set => _groupDayCount = value;
        }

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"playerGroup", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int playerGroup
        {
            get => _playerGroup;
            set => _playerGroup = value;
        }

        [global::ProtoBuf.ProtoMemberAttribute(13, Name = @"groupPhaseResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GroupPlayerResults> groupPhaseResults => _groupPhaseResults;

        [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"savedGroupDay", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int savedGroupDay
        {
            get => _savedGroupDay;
            set => _savedGroupDay = value;
        }

        /// <summary>
        /// Explicit IExtensible hook that gives protobuf-net the unknown-field store.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Collects the profiles that appear as the first two participants of each match in the
        /// first definition.turnCount turns, dedupes them and sorts them by gameplay.rank
        /// ascending. playerProfileDB must resolve every such profileId to a profile, because the
        /// sort reads gameplay from each entry.
        /// </summary>
        private void InitPlayerSeed(PlayerProfileDB playerProfileDB, bool toolInUse)
        {
            m_playerTopSeed = new List<PlayerProfile>();
            // Upper bound on the turn index. The turns.Count check below stops early when fewer
            // turns are stored: for example, turnCount 4 with 2 stored turns visits only indices 0
            // and 1.
            int redundancyCheck = definition.turnCount;

            for (int turnIndex = 0; turnIndex < redundancyCheck; turnIndex++)
            {
                if (turnIndex >= turns.Count) break;
                if (turns[turnIndex] == null) continue;
                if (turns[turnIndex].matches == null) continue;

                // Nulls and matches with fewer than two participants are skipped. Only
                // participants[0] and [1] are read, so any later participant is never seeded.
                for (int matchIndex = 0; matchIndex < turns[turnIndex].matches.Count; matchIndex++)
                {
                    if (turns[turnIndex].matches[matchIndex] == null) continue;
                    if (turns[turnIndex].matches[matchIndex].participants == null) continue;
                    if (turns[turnIndex].matches[matchIndex].participants.Count < 2) continue;
                    if (turns[turnIndex].matches[matchIndex].participants[0] == null) continue;
                    if (turns[turnIndex].matches[matchIndex].participants[1] == null) continue;

                    PlayerProfile player1Profile = playerProfileDB.GetPlayerProfile(turns[turnIndex].matches[matchIndex].participants[0].profileId.id);
                    PlayerProfile player2Profile = playerProfileDB.GetPlayerProfile(turns[turnIndex].matches[matchIndex].participants[1].profileId.id);

                    // Contains relies on PlayerProfile equality, so a profile that appears in
                    // several turns is added once, at its first position before the sort.
                    if (!m_playerTopSeed.Contains(player1Profile)) { m_playerTopSeed.Add(player1Profile); }
                    if (!m_playerTopSeed.Contains(player2Profile)) { m_playerTopSeed.Add(player2Profile); }
                }
            }

            // OrderBy is stable, so profiles with equal rank keep the order they were first met
            // in. A lower rank value gives an earlier seed: ranks 5, 2 and 9 come out as 2, 5, 9,
            // with seeds 1, 2 and 3.
            m_playerTopSeed = m_playerTopSeed.OrderBy(x => x.gameplay.rank).ToList();

            // Override path: when toolInUse is true and the player's overridingSeed is not -1, the
            // first PLAYABLE profile is taken out and playerProfileDB.player is placed at seed
            // overridingSeed, which is 1-based.
            if (toolInUse)
            {
                int positionOverride = playerProfileDB.player.overridingSeed;

                if (positionOverride != -1)
                {
                    // Only the first PLAYABLE entry is removed. If there is none, nothing is
                    // removed and the list grows by one.
                    for (int i = 0; i < m_playerTopSeed.Count; i++)
                    {
                        if (m_playerTopSeed[i].id.type == ProfileType.PLAYABLE)
                        {
                            m_playerTopSeed.RemoveAt(i);
                            break;
                        }
                    }

                    // The index is overridingSeed - 1, so overridingSeed must be from 1 to the
                    // list length plus one, or List.Insert throws ArgumentOutOfRangeException. For
                    // example, overridingSeed 3 inserts at index 2, and GetSeedOfPlayer then
                    // returns 3 for that player.
                    m_playerTopSeed.Insert(positionOverride - 1, playerProfileDB.player);
                }
            }
        }

        /// <summary>
        /// Returns the player's 1-based position if it falls within the first definition.seedCount
        /// entries of the cached list, otherwise -1. With seedCount 4, a player at index 5 gets -1
        /// even though it is in the list.
        /// </summary>
        public int GetSeedOfPlayer(PlayerProfile player, PlayerProfileDB playerProfileDB, bool toolIsInUse)
        {
            // Only the first call builds the cache, so playerProfileDB and toolIsInUse passed on
            // later calls have no effect.
            if (m_playerTopSeed == null)
                InitPlayerSeed(playerProfileDB, toolIsInUse);

            for (int i = 0; i < m_playerTopSeed.Count && i < definition.seedCount; i++)
            {
                // Compares ids with PlayerProfileId's == operator, not the profile objects
                // themselves.
                if (m_playerTopSeed[i].id == player.id)
                    return i + 1;
            }

            return -1;
        }

        /// <summary>
        /// Delegates to PlayerProfile.PlayerEarning.GetEarning with this tournament's
        /// playerEarnings, so whatever that lookup does with createIfMissing applies to this list.
        /// </summary>
        public PlayerProfile.PlayerEarning GetEarning(PlayerProfileId playerProfileId, bool createIfMissing = false)
        {
            return PlayerProfile.PlayerEarning.GetEarning(this.playerEarnings, playerProfileId, createIfMissing);
        }

        /// <summary>
        /// Returns the 1-based number of the latest turn in which id appears, or, with
        /// seekPlayable, in which id or any PLAYABLE profile appears; 0 means not found. With 5
        /// turns and the id last seen at index 2, the scan from index 4 downward first hits index 2
        /// and returns 3.
        /// </summary>
        public int GetLastTurnOf(PlayerProfileId id, bool seekPlayable = false)
        {
            if (this.turns == null)
            {
                return 0;
            }

            // Scanning backwards makes the first hit the latest turn, so the method can return at
            // once. Turns, matches and participants are not null-checked here, so each must be
            // non-null.
            for (int i = this.turns.Count - 1; i >= 0; i--)
            {
                TournamentTurn turn = this.turns[i];

                for (int j = 0; j < turn.matches.Count; j++)
                {
                    TournamentMatch match = turn.matches[j];

                    for (int k = 0; k < match.participants.Count; k++)
                    {
                        TournamentMatch.Participant participant = match.participants[k];

                        if (participant.profileId == id
                            || (seekPlayable && (participant.profileId.type == ProfileType.PLAYABLE)))
                        {
                            return i + 1;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Finds the latest turn containing id, then, in the first match of that turn containing
        /// it, returns the first participant whose profileId differs; null if id is never found.
        /// </summary>
        public TournamentMatch.Participant GetLastTurnOpponentOf(PlayerProfileId id)
        {
            if (this.turns == null)
            {
                return null;
            }

            for (int i = this.turns.Count - 1; i >= 0; i--)
            {
                TournamentTurn turn = this.turns[i];

                for (int j = 0; j < turn.matches.Count; j++)
                {
                    TournamentMatch match = turn.matches[j];

                    for (int k = 0; k < match.participants.Count; k++)
                    {
                        TournamentMatch.Participant participant = match.participants[k];

                        if (participant.profileId == id)
                        {
                            for (int l = 0; l < match.participants.Count; l++)
                            {
                                TournamentMatch.Participant oppoent = match.participants[l];

                                if (oppoent.profileId != id)
                                {
                                    return oppoent;
                                }
                            }

                            // When that match holds no other profileId, null is returned at once
                            // and earlier turns are not searched.
                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first match that lists id and has no matchLog yet, or null. In the group
        /// phase every turn is searched in order, and if nothing is found the last turn is searched
        /// as well; otherwise only the last turn is searched. Example with groupCount 3: with 2
        /// turns both are searched, with 4 turns only turns[3] is.
        /// </summary>
        public TournamentMatch GetNextMatchToPlayFor(PlayerProfileId id)
        {
            if (turns.Count > 0)
            {
                if (definition.groupCount >= turns.Count) //We are on group phase
                {

                    for (int i = 0; i < turns.Count; i++)
                    {
                        for (int j = 0; j < turns[i].matches.Count; j++)

                        {
                            TournamentMatch match = turns[i].matches[j];
                            for (int k = 0; k < match.participants.Count; k++)
                            {
                                if (match.participants[k].profileId == id &&
                                    match.matchLog == null)
                                {
                                    return match;
                                }
                            }
                        }
                    }
                }
                // Also reached when the group-phase search found nothing.
                for (int i = 0; i < turns[turns.Count - 1].matches.Count; i++)
                {
                    TournamentMatch match = turns[turns.Count - 1].matches[i];
                    for (int k = 0; k < match.participants.Count; k++)
                    {

                        if (match.participants[k].profileId == id &&
                            match.matchLog == null)
                        {
                            return match;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True only when all turnCount + groupCount turns exist and the last turn's first match,
        /// treated as the final, has a matchLog with a winner. That match also needs at least two
        /// participants and a winningPlayerIndex below its participant count. matchLog is tested
        /// through its own bool conversion before hasAWinner is read. Example: groupCount 2 and
        /// turnCount 3 require 5 turns.
        /// </summary>
        public bool isOver => definition != null &&
                             turns != null &&
                             definition.turnCount + definition.groupCount == turns.Count &&
                             turns.Count > 0 &&
                             turns[turns.Count - 1].matches != null &&
                             turns[turns.Count - 1].matches.Count > 0 &&
                             turns[turns.Count - 1].matches[0].matchLog &&
                             turns[turns.Count - 1].matches[0].matchLog.hasAWinner &&
                             turns[turns.Count - 1].matches[0].participants.Count > 1 &&
                             (turns[turns.Count - 1].matches[0].matchLog.winningPlayerIndex < turns[turns.Count - 1].matches[0].participants.Count);

        /// <summary>
        /// Reads the winner's profileId from the final's winningPlayerIndex. isOver has already
        /// checked the index against the participant count, and null is returned while the
        /// tournament is not over.
        /// </summary>
        public PlayerProfileId GetWinner()
        {
            if (!isOver) return null;

            return turns[turns.Count - 1].matches[0].participants[turns[turns.Count - 1].matches[0].matchLog.winningPlayerIndex].profileId;
        }
        /// <summary>
        /// The group phase counts as over when there is none (definition or turns null, or
        /// groupCount 0) or when turns.Count exceeds groupCount, meaning a bracket turn has been
        /// added. With groupCount 3, 3 turns gives false and 4 gives true.
        /// </summary>
        public bool IsGroupPhaseOver()
        {
            return !(definition != null && turns != null && definition.groupCount != 0) || turns.Count > definition.groupCount;
        }

        // -1 to bring all participants from all groups, otherwise, returns only from desired group.
        public List<PlayerProfileId> GetAllInitialParticipants(int groupId = -1)
        {
            // Null means there was nothing to read. An empty list instead means turns existed but
            // no participant was found, for example when groupId names no group turn.
            if (definition == null || turns == null || turns.Count == 0) return null;

            List<PlayerProfileId> retList = new List<PlayerProfileId>();

            // With groups, each of the first groupCount turns is one group, and groupId selects
            // the turn with that 0-based index. Without groups, the first turn's matches list
            // every entrant.
            if (definition.groupCount > 0)
            {
                for (int i = 0; i < turns.Count; i++)
                {
                    if (i >= definition.groupCount) break;
                    if (turns[i] == null) continue;
                    if ((groupId != -1) && (i != groupId)) continue;

                    foreach (TournamentMatch match in turns[i].matches)
                    {
                        if (match == null || match.participants == null) continue;

                        foreach (TournamentMatch.Participant participant in match.participants)
                        {
                            if (participant == null) continue;
                            // Keeps only the first occurrence, judged by PlayerProfileId equality,
                            // so an entrant listed in several group matches appears once, in order
                            // of first appearance.
                            if (!retList.Contains(participant.profileId))
                            {
                                retList.Add(participant.profileId);
                            }
                        }
                    }
                }
            }
            else
            {
                // Returns null rather than an empty list when the first turn has no matches.
                if (turns[0].matches == null || turns[0].matches.Count == 0) return null;

                foreach (TournamentMatch match in turns[0].matches)
                {
                    if (match == null || match.participants == null) continue;

                    foreach (TournamentMatch.Participant participant in match.participants)
                    {
                        if (participant == null) continue;
                        if (!retList.Contains(participant.profileId))
                        {
                            retList.Add(participant.profileId);
                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Returns a 0-based turn index: 0 when there are no turns; when finished, the last turn
        /// with a PLAYABLE participant; during brackets, the last turn; otherwise, the turn of the
        /// player's group.
        /// </summary>
        public int GetCurrentPlayerTurnIndex()
        {
            if (turns.Count < 1) return 0;

            // The fresh PlayerProfileId is only the id argument; seekPlayable lets the search stop
            // at any PLAYABLE participant. If none is found, GetLastTurnOf returns 0 and this
            // returns -1.
            if (isOver) return GetLastTurnOf(new PlayerProfileId(), true) - 1;

            // For example, with groupCount 2 and 3 turns, this returns index 2.
            if (definition.groupCount < turns.Count) //We are on playoffs/brackets stage
            {
                return turns.Count - 1;
            }

            // playerGroup is treated as 1-based: group 1 gives turn 0, and a playerGroup of 0
            // gives -1.
            return playerGroup - 1;
        }
        /// <summary>
        /// Per-player reward record for this tournament, serialized under the same protobuf-net and
        /// Unity rules as the outer class. Its tags jump from 6 to 9, so 7 and 8 are not used by
        /// this type.
        /// </summary>
        [Serializable, ProtoContract(Name = @"Earnings")]
        public class Earnings : IExtensible
        {
            private IExtension extensionObject;
            [SerializeField]
            private PlayerProfileId _playerProfileId = default(PlayerProfileId);
            /// <summary>
            /// Timestamps are longs with ZigZag encoding and default 0, so an unset timestamp is
            /// not written. Their unit is not fixed by this class.
            /// </summary>
            [SerializeField]
            private long _creationTimestamp = default(long);
            [SerializeField]
            private long _consumedTimestamp = default(long);
            [SerializeField]
            private bool _isConsumed = default(bool);
            [SerializeField]
            private string _chestClassId = "";
            [SerializeField]
            private string _chestInstanceId = "";
            /// <summary>
            /// chestConsumed is stored separately from isConsumed, and nothing here keeps the two
            /// flags consistent.
            /// </summary>
            [SerializeField]
            private bool _chestConsumed = default(bool);
            [SerializeField]
            private string _eventChestId = "";

            public Earnings() { }

            public static implicit operator bool(Tournament.Earnings exists) => exists != null;

            [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"playerProfileId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public PlayerProfileId playerProfileId
            {
                get => _playerProfileId;
                set => _playerProfileId = value;
            }

            [global::System.ComponentModel.DefaultValue(default(long)), global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"creationTimestamp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public long creationTimestamp
            {
                get => _creationTimestamp;
                set => _creationTimestamp = value;
            }

            [global::System.ComponentModel.DefaultValue(default(long)), global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"consumedTimestamp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public long consumedTimestamp
            {
                get => _consumedTimestamp;
                set => _consumedTimestamp = value;
            }

            [global::System.ComponentModel.DefaultValue(default(bool)), global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"isConsumed", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool isConsumed
            {
                get => _isConsumed;
                set => _isConsumed = value;
            }

            [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"chestClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string chestClassId
            {
                get => _chestClassId;
                set => _chestClassId = value;
            }

            [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"chestInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string chestInstanceId
            {
                get => _chestInstanceId;
                set => _chestInstanceId = value;
            }

            [global::System.ComponentModel.DefaultValue(default(bool)), global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"chestConsumed", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool chestConsumed
            {
                get => _chestConsumed;
                set => _chestConsumed = value;
            }

            [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"eventChestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string eventChestId
            {
                get => _eventChestId;
                set => _eventChestId = value;
            }

            /// <summary>
            /// Gives protobuf-net the unknown-field store of this nested message.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Explicit values 0 to 3 fix each member's number, so reordering the members does not
        /// change them.
        /// </summary>
        public enum TournamentType
        {
            Normal = 0,
            FinalsNormal = 1,
            FinalsNextGen = 2,
            EventTournament = 3
        }
    }

}
