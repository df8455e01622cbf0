/*
 * Keeps two serialized lists of player profiles, one for playable and one for non-playable
 * entries, and finds them either by list index or by string id. String lookups go through two
 * id-to-index dictionaries that are not serialized and are rebuilt by Initialize whenever a flag
 * marks them stale. AddOrUpdateProfile and UpdateNPCProfileExceptGameplay keep the dictionaries in
 * step as they write. ReplaceEntries swaps whole lists and only marks the dictionaries stale, so
 * the next string lookup, write or id generation rebuilds them. GenerateNewNPCId reads the
 * non-playable dictionary to pick an id not yet in use.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using System.Linq;
using System;

namespace LorriTra.DataModel
{
    [System.Serializable]
    [ProtoContract(Name = @"PlayerProfileDB")]
    public class PlayerProfileDB : IExtensible
    {
        /// <summary>
        /// Holds protobuf-net extension data, which keeps fields this contract does not declare.
        /// GetExtensionObject creates it on demand.
        /// </summary>
        private IExtension extensionObject;

        [UnityEngine.SerializeField()]
        private List<PlayerProfile> _npcs = new List<PlayerProfile>();
        [UnityEngine.SerializeField()]
        private List<PlayerProfile> _pcs = new List<PlayerProfile>();

        /// <summary>
        /// The id maps are stale whenever this is false; string lookups, AddOrUpdateProfile,
        /// UpdateNPCProfileExceptGameplay and GenerateNewNPCId rebuild them first.
        /// </summary>
        private bool m_IsInitialized = false;
        /// <summary>
        /// Maps each non-playable id to its index in _npcs. Edits made directly through the npcs or
        /// pcs lists are not reflected here until Initialize runs again.
        /// </summary>
        private Dictionary<string, int> m_NPCSIds = new Dictionary<string, int>();
        private Dictionary<string, int> m_PCSIds = new Dictionary<string, int>();

        /// <summary>
        /// This override is important considering the creation of player data structures
        /// Without it, the structures would have to be checked for existence first, this
        /// allows simply calling if (!playerProfileDb) ...
        /// </summary>
        public static implicit operator bool(PlayerProfileDB exists)
        {
            return exists != null;
        }

        public PlayerProfileDB()
        {
        }

        [ProtoMember(1, Name = @"npcs", DataFormat = DataFormat.Default)]
        public List<PlayerProfile> npcs
        {
            get { return this._npcs; }
        }

        [ProtoMember(2, Name = @"pcs", DataFormat = DataFormat.Default)]
        public List<PlayerProfile> pcs
        {
            get { return this._pcs; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        // ###################################################################
        // implementation
        public int npcCount
        {
            get
            {
                return this.npcs.Count;
            }
        }

        /// <summary>
        /// Treats the first playable profile as the player. Returns null when pcs is empty.
        /// </summary>
        public PlayerProfile player
        {
            get { return this.pcs.FirstOrDefault(); }
        }

        /// <summary>
        /// Returns null for a negative index, for ProfileType.NONE (which has no target list) and
        /// for an index past the end. For example, with two playable profiles, index 2 gives null
        /// rather than throwing.
        /// </summary>
        public PlayerProfile GetPlayerProfile(int index, ProfileType type)
        {
            if (index < 0)
                return null;

            List<PlayerProfile> list = this.GetTargetList(type);
            return list != null && index < list.Count ? list[index] : null;
        }

        public PlayerProfile GetPlayerProfile(PlayerProfileId profileId)
        {
            return GetPlayerProfile(profileId.id, profileId.type);
        }

        /// <summary>
        /// With ProfileType.NONE the playable map is searched first, so an id present in both lists
        /// resolves to the playable profile. An unknown id gives null.
        /// </summary>
        public PlayerProfile GetPlayerProfile(string profileId, ProfileType type = ProfileType.NONE)
        {
            if (!m_IsInitialized)
                Initialize();

            PlayerProfile requestedProfile = null;

            switch (type)
            {
                case ProfileType.NONE:
                    if (m_PCSIds.ContainsKey(profileId))
                        requestedProfile = this.pcs[m_PCSIds[profileId]];
                    else if (m_NPCSIds.ContainsKey(profileId))
                        requestedProfile = this.npcs[m_NPCSIds[profileId]];
                    else
                        requestedProfile = null;
                    break;
                case ProfileType.PLAYABLE:
                    if (m_PCSIds.ContainsKey(profileId))
                        requestedProfile = this.pcs[m_PCSIds[profileId]];
                    break;
                case ProfileType.NONPLAYABLE:
                    if (m_NPCSIds.ContainsKey(profileId))
                        requestedProfile = this.npcs[m_NPCSIds[profileId]];
                    break;
                default:
                    break;
            }
            return requestedProfile;
        }

        public void AddOrUpdateProfile(PlayerProfile profile)
        {
            // Returns early when the profile tests false. Profiles typed NONE are ignored by the
            // switch.
            if (!profile)
                return;
            if (!m_IsInitialized)
                Initialize();
            switch (profile.id.type)
            {
                case ProfileType.NONE:
                    break;
                case ProfileType.PLAYABLE:
                    // The maps are rebuilt first when stale, so a known id is replaced in place.
                    if (m_PCSIds.ContainsKey(profile.id.id))
                        this.pcs[m_PCSIds[profile.id.id]] = profile;
                    else
                    {
                        // New ids are appended and mapped to the last index. For example, with two
                        // playable profiles a new one lands at index 2 and its id maps to 2. Known
                        // ids are replaced in place, so no other map entry moves.
                        this.pcs.Add(profile);
                        m_PCSIds[profile.id.id] = this.pcs.Count - 1;
                    }

                    break;
                case ProfileType.NONPLAYABLE:
                    if (m_NPCSIds.ContainsKey(profile.id.id))
                        this.npcs[m_NPCSIds[profile.id.id]] = profile;
                    else
                    {
                        this.npcs.Add(profile);
                        m_NPCSIds[profile.id.id] = this.npcs.Count - 1;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only replaces a non-playable profile whose id is already stored. Unknown ids and other
        /// types are ignored, and nothing is appended. The incoming object is modified before it
        /// takes the stored one's slot.
        /// </summary>
        public void UpdateNPCProfileExceptGameplay(PlayerProfile profile)
        {
            if (!profile)
                return;
            if (!m_IsInitialized)
                Initialize();

            switch (profile.id.type)
            {
                case ProfileType.NONE:
                    break;
                case ProfileType.PLAYABLE:
                    break;
                case ProfileType.NONPLAYABLE:
                    if (m_NPCSIds.ContainsKey(profile.id.id))
                    {
                        // Keeps the stored gameplay data, so whatever gameplay the incoming
                        // profile carried is dropped.
                        profile.gameplay = this.npcs[m_NPCSIds[profile.id.id]].gameplay;
                        if (this.npcs[m_NPCSIds[profile.id.id]] != null)
                        {
                            // A stored potential rank of zero or less is not carried over, and the
                            // incoming value stays.
                            if (this.npcs[m_NPCSIds[profile.id.id]].currentPotentialRank > 0)
                                profile.currentPotentialRank = this.npcs[m_NPCSIds[profile.id.id]].currentPotentialRank;
        
                            profile.personal.age = this.npcs[m_NPCSIds[profile.id.id]].personal.age;

                            // The lower value wins. For example, incoming 5 and stored 3 keeps 3.
                            profile.maxRankAttained = Math.Min(profile.maxRankAttained, this.npcs[m_NPCSIds[profile.id.id]].maxRankAttained);
                        }
                        this.npcs[m_NPCSIds[profile.id.id]] = profile;
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Rebuilds both maps from scratch from the current lists. If two entries share an id, the
        /// later index overwrites the earlier one, so lookups return the last.
        /// </summary>
        public void Initialize()
        {
            this.m_IsInitialized = true;

            this.m_NPCSIds.Clear();
            this.m_PCSIds.Clear();
            for (int i = 0; i < this.npcs.Count; ++i)
                this.m_NPCSIds[this.npcs[i].id.id] = i;
            for (int i = 0; i < this.pcs.Count; ++i)
                this.m_PCSIds[this.pcs[i].id.id] = i;
        }

        /// <summary>
        /// A null list is ignored. NONE leaves both lists unchanged but still marks the maps stale.
        /// The same list instance is cleared and refilled, so code holding npcs or pcs sees the new
        /// contents.
        /// </summary>
        public void ReplaceEntries(List<PlayerProfile> profiles, ProfileType type)
        {
            if (profiles == null)
                return;

            switch (type)
            {
                case ProfileType.NONE:
                    break;
                case ProfileType.PLAYABLE:
                    this.pcs.Clear();
                    this.pcs.AddRange(profiles);
                    break;
                case ProfileType.NONPLAYABLE:
                    this.npcs.Clear();
                    this.npcs.AddRange(profiles);
                    break;
                default:
                    break;
            }
            m_IsInitialized = false;
        }

        /// <summary>
        /// Returns null for any type other than PLAYABLE or NONPLAYABLE, and callers treat null as
        /// no match.
        /// </summary>
        private List<PlayerProfile> GetTargetList(ProfileType type)
        {
            List<PlayerProfile> targetList = null;
            switch (type)
            {
                case ProfileType.NONE:
                    break;
                case ProfileType.PLAYABLE:
                    targetList = this.pcs;
                    break;
                case ProfileType.NONPLAYABLE:
                    targetList = this.npcs;
                    break;
                default:
                    break;
            }
            return targetList;
        }

        /// <summary>
        /// Counts upward from npcCount + 1 past ids already in the non-playable map. For example,
        /// with three non-playable profiles and the fourth candidate taken, it returns the fifth.
        /// Playable ids are not checked. The id is not reserved, so two calls with no profile added
        /// in between return the same id.
        /// </summary>
        public string GenerateNewNPCId()
        {
            if (!m_IsInitialized)
                Initialize();
            int startingId = this.npcCount + 1;
            string potentialId = "AIPlayerN" + startingId;
            // The maps are rebuilt first when stale, so taken ids are skipped.
            if (this.m_NPCSIds.ContainsKey(potentialId))
            {
                while (this.m_NPCSIds.ContainsKey(potentialId))
                {
                    ++startingId;
                    potentialId = "AIPlayerN" + startingId;
                }
            }
            return potentialId;
        }
    }
}
