/*
 * Holds one serializable snapshot of a profile's ranking score and rank for a given season and
 * week. RankingModel creates these through AddWeekLog and updates them in LogRankingWeekScore.
 */
using ProtoBuf;
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"RankingWeekLog")]
    public class RankingWeekLog : IExtensible
    {
        private IExtension extensionObject;

        #region Members
        /// <summary>
        /// RankingModel caches this log at index seasonNumber * 25 + weekNumber, so a log outside
        /// its 800 slots is found only by scanning its weekLogs list.
        /// </summary>
        [SerializeField]
        int _seasonNumber = 0;
        [SerializeField]
        int _weekNumber = 0;
        /// <summary>
        /// Starts null and is left out of the data while null; RankingModel keys its cache on
        /// profileId.id, so a log must have a profile id before it is added there.
        /// </summary>
        [SerializeField]
        PlayerProfileId _profileId = null;
        [SerializeField]
        int _score = 0;
        /// <summary>
        /// Copied from the ranking entry at logging time, so it is -1 when the entry had not yet
        /// been numbered by UpdateRanking.
        /// </summary>
        [SerializeField]
        int _rank = 0;
        #endregion

        /// <summary>
        /// True for any non-null instance; RankingModel uses if(!weekLog) to tell a missing log
        /// from an existing one.
        /// </summary>
        public static implicit operator bool(RankingWeekLog exists) { return exists != null; }

        #region Properties
        [ProtoMember(1, IsRequired = false, Name = @"seasonNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int seasonNumber
        {
            get { return _seasonNumber; }
            set { _seasonNumber = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"weekNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int weekNumber
        {
            get { return _weekNumber; }
            set { _weekNumber = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"profileId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public PlayerProfileId profileId
        {
            get { return _profileId; }
            set { _profileId = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        #endregion

        #region Implementation of IExtensible
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion
    }
}
