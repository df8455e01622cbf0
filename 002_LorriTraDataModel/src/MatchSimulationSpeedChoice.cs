/*
 * Stores one selectable simulation-speed option as an id, a speed multiplier and a localization
 * id, serialized by both Unity and protobuf-net.
 */
using ProtoBuf;
using UnityEngine;
using System;

namespace LorriTra.DataModel
{
    [Serializable]
    [ProtoContract(Name = @"MatchSimulationSpeedChoice")]
    public class MatchSimulationSpeedChoice : IExtensible
    {
        /// <summary>
        /// Any instance converts to true, so `if (choice)` serves as a null check.
        /// </summary>
        public static implicit operator bool(MatchSimulationSpeedChoice exists) {
            return exists != null;
        }

        private IExtension extensionObject;

        [SerializeField]
        private string _matchSimulationSpeedChoiceId = "";
        [ProtoMember(1, IsRequired = false, Name = @"matchSimulationSpeedChoiceId", DataFormat = DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string matchSimulationSpeedChoiceId
        {
            get { return _matchSimulationSpeedChoiceId; }
            set { _matchSimulationSpeedChoiceId = value; }
        }

        [SerializeField]
        private float _speedMultiplier = default(float);
        /// <summary>
        /// A multiplier of 0 is the default, so it is not written. No range is enforced, and the
        /// value is stored exactly as set.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"speedMultiplier", DataFormat = DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
        public float speedMultiplier
        {
            get { return _speedMultiplier; }
            set { _speedMultiplier = value; }
        }

        [SerializeField]
        private string _localizationId = "";
        [ProtoMember(3, IsRequired = false, Name = @"localizationId", DataFormat = DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string localizationId
        {
            get { return _localizationId; }
            set { _localizationId = value; }
        }

        /// <summary>
        /// protobuf-net stores and retrieves unknown fields through extensionObject, creating the
        /// holder only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
