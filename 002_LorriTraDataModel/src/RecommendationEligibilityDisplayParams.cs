/*
 * Holds one serializable set of three values tied to a displayable element id, matchPlayedCD and
 * timesMax, kept by both protobuf-net and Unity serialization and with no logic of its own.
 */
using ProtoBuf;
using System;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"RecommendationEligibilityDisplayParams")]
    public class RecommendationEligibilityDisplayParams : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// The empty string and zeros are the starting values, and each matches its DefaultValue,
        /// so an untouched field is left out when writing.
        /// </summary>
        [SerializeField]
        string _recommendationDisplayableEltID = "";
        
        [SerializeField]
        int _matchPlayedCD = 0;
        
        [SerializeField]
        int _timesMax = 0;

        /// <summary>
        /// True for any non-null instance, so if(x) tests only for presence.
        /// </summary>
        public static implicit operator bool(RecommendationEligibilityDisplayParams exists) { return exists != null; }

        #region Properties
        [ProtoMember(1, IsRequired = false, Name = @"recommendationDisplayableEltID", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string recommendationDisplayableEltID
        {
            get { return _recommendationDisplayableEltID; }
            set { _recommendationDisplayableEltID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"matchPlayedCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int matchPlayedCD
        {
            get { return _matchPlayedCD; }
            set { _matchPlayedCD = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"timesMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int timesMax
        {
            get { return _timesMax; }
            set { _timesMax = value; }
        }
        #endregion

        #region Implementation of IExtensible
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion
    }
}
