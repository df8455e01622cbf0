/*
 * Holds one record, serializable by both protobuf-net and Unity, that ties a tournament category
 * id to a rank range from rankRangeMin to rankRangeMax and a default value. It has no logic beyond
 * plain get/set properties.
 */
using LorriTra;
using ProtoBuf;
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"RankPerCategoryToolTournament")]
    public class RankPerCategoryToolTournament : IExtensible
    {
        /// <summary>
        /// Keeps any fields read from data whose tags match no ProtoMember here, so protobuf-net
        /// can write them back out unchanged; GetExtensionObject creates it only when asked.
        /// </summary>
        private IExtension extensionObject;
        #region Members
        [SerializeField]
        string _tournamentCategoryId = "";
        [SerializeField]
        int _rankRangeMin = 0;
        [SerializeField]
        int _rankRangeMax = 0;
        //used when playerProfile ranking is default but tournament Ranking in [RankingMin,RankingMax] = candidate for tournament direct publication
        [SerializeField]
        int _defaultValue = 0; 
        
        #endregion

        /// <summary>
        /// Lets callers write if(x) or if(!x); it is true for any non-null instance, whatever its
        /// field values.
        /// </summary>
        public static implicit operator bool(RankPerCategoryToolTournament exists) { return exists != null; }

        #region Properties
        /// <summary>
        /// Tags 1 to 4 identify the fields on the wire, so renumbering them breaks reading data
        /// already stored. A value equal to its DefaultValue is left out when writing, and an
        /// omitted id keeps the initializer's empty string on read.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"tournamentCategoryId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string tournamentCategoryId
        {
            get { return _tournamentCategoryId; }
            set { _tournamentCategoryId = value; }
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint, so small non-negative values are short
        /// and negative ones take ten bytes. Nothing here checks that rankRangeMin is not above
        /// rankRangeMax.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"rankRangeMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int rankRangeMin
        {
            get { return _rankRangeMin; }
            set { _rankRangeMin = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"rankRangeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int rankRangeMax
        {
            get { return _rankRangeMax; }
            set { _rankRangeMax = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"defaultValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int defaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }
        #endregion

        #region Implementation of IExtensible
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion
    }
}
