/*
 * Describes one serializable record holding an id, a weight, an entry age range, a label id and a
 * list of nested per-age records, each giving a potential rank range for one age. Both classes are
 * protobuf-net and Unity contracts with plain properties and no logic. The nested class is its own
 * message type carried in the potentialRanks field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"RankingPotentialsNPC")]
    public class RankingPotentialsNPC : IExtensible
    {
        /// <summary>
        /// Holds fields read with tags not declared here, so they survive being written back.
        /// </summary>
        private IExtension extensionObject;

        #region Members
        [SerializeField]
        string _id = "";

        /// <summary>
        /// SerializeField lets Unity store these private fields, while protobuf-net reads and
        /// writes through the tagged properties below; both start from the same initializer values.
        /// </summary>
        [SerializeField]
        int _weight = 0;
        
        [SerializeField]
        int _entryAgeMin = 0;
        
        [SerializeField]
        int _entryAgeMax = 0;
        
        [SerializeField]
        List<RankingPotentialsPerAge> _potentialRanks = new List<RankingPotentialsPerAge>();
        
        [SerializeField]
        string _labelId = "";
        #endregion

        /// <summary>
        /// True for any non-null instance, so if(!x) checks only for null.
        /// </summary>
        public static implicit operator bool(RankingPotentialsNPC exists) { return exists != null; }

        #region Properties
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        
        /// <summary>
        /// DefaultValue(0) here and default(int) elsewhere are the same value, so a zero age bound
        /// is left out when writing and read back as 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"entryAgeMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
        public int entryAgeMin
        {
            get { return _entryAgeMin; }
            set { _entryAgeMin = value; }
        }
        
        [ProtoMember(4, IsRequired = false, Name = @"entryAgeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int entryAgeMax
        {
            get { return _entryAgeMax; }
            set { _entryAgeMax = value; }
        }
        
        /// <summary>
        /// Has no setter; protobuf-net adds read items to the list made by the initializer, in the
        /// order found in the data, and nothing here sorts or merges them by age.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"potentialRanks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RankingPotentialsPerAge> potentialRanks
        {
            get { return _potentialRanks; }
        }
        
        [ProtoMember(6, IsRequired = false, Name = @"labelId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string labelId
        {
            get { return _labelId; }
            set { _labelId = value; }
        }
        #endregion

        #region Implementation of IExtensible
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion

        /// <summary>
        /// Gives one age's potential rank range; nothing checks that potentialRankMin is not above
        /// potentialRankMax or that ages in the list are distinct.
        /// </summary>
        [Serializable, ProtoContract(Name = @"RankingPotentialsPerAge")]
        public class RankingPotentialsPerAge : IExtensible
        {
            private IExtension extensionObject;

            #region Members
            [SerializeField]
            int _age = 0;
            
            [SerializeField]
            int _potentialRankMin = 0;
            
            [SerializeField]
            int _potentialRankMax = 0;
            #endregion

            public static implicit operator bool(RankingPotentialsPerAge exists) { return exists != null; }

            #region Properties
            /// <summary>
            /// Tags restart at 1 because each nested message numbers its own fields.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
            public int age
            {
                get { return _age; }
                set { _age = value; }
            }

            [ProtoMember(2, IsRequired = false, Name = @"potentialRankMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int potentialRankMin
            {
                get { return _potentialRankMin; }
                set { _potentialRankMin = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = @"potentialRankMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int potentialRankMax
            {
                get { return _potentialRankMax; }
                set { _potentialRankMax = value; }
            }
            #endregion

            #region Implementation of IExtensible
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
            #endregion
        }
    }
}
