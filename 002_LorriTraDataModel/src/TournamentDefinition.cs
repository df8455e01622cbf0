/*
 * Holds one tournament's configuration as a protobuf-net contract that Unity can also serialize
 * into its own assets. Each public property wraps a private backing field marked SerializeField,
 * so Unity writes the backing fields and protobuf-net reads and writes through the properties by
 * member number. The participant distribution is stored as a flat float list and exposed as typed
 * ranges through a cached array. OnAfterDeserialize, UpdateDistributionRanges and the
 * participantDistributionRanges getter rebuild that array from the list, and
 * ResetDistributionRanges empties both together.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// Member numbers 1 to 32 identify fields in the binary form. Renumbering or reusing a number
    /// changes how existing data reads. Property names and the Name strings can change without
    /// altering the bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TournamentDefinition")]
    public class TournamentDefinition : IExtensible, ISerializationCallbackReceiver
    {
        /// <summary>
        /// Keeps wire fields whose numbers this class does not declare, so protobuf-net can write
        /// them back out instead of dropping them. It is created on demand through
        /// GetExtensionObject at the end of the class.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Each field initializer matches its DefaultValue. protobuf-net skips writing a value
        /// equal to the declared default, and a field missing on read keeps its initializer.
        /// Because the two agree, an empty id round-trips as empty.
        /// </summary>
        [UnityEngine.SerializeField]
        private string _tournamentDefinitionId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tournamentDefinitionId", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string tournamentDefinitionId
        {
            get { return _tournamentDefinitionId; }
            set { _tournamentDefinitionId = value; }
        }
        /// <summary>
        /// A null status is not written, and a reader that finds no field 2 sees null, so callers
        /// must check before use.
        /// </summary>
        [UnityEngine.SerializeField]
        private OperationStatus _operationStatus = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"operationStatus", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public OperationStatus operationStatus
        {
            get { return _operationStatus; }
            set { _operationStatus = value; }
        }
        [UnityEngine.SerializeField]
        private int _seasonNumber = default;
        /// <summary>
        /// TwosComplement writes ints as plain varints: non-negative values are compact, but a
        /// negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"seasonNumber", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int seasonNumber
        {
            get { return _seasonNumber; }
            set { _seasonNumber = value; }
        }
        [UnityEngine.SerializeField]
        private int _weekNumber = default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"weekNumber", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int weekNumber
        {
            get { return _weekNumber; }
            set { _weekNumber = value; }
        }
        [UnityEngine.SerializeField]
        private string _nameId = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nameId", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string nameId
        {
            get { return _nameId; }
            set { _nameId = value; }
        }
        [UnityEngine.SerializeField]
        private string _descriptionId = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"descriptionId", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string descriptionId
        {
            get { return _descriptionId; }
            set { _descriptionId = value; }
        }
        [UnityEngine.SerializeField]
        private string _iconId = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }
        [UnityEngine.SerializeField]
        private string _cityId = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"cityId", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string cityId
        {
            get { return _cityId; }
            set { _cityId = value; }
        }
        [UnityEngine.SerializeField]
        private string _surfaceId = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"surfaceId", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string surfaceId
        {
            get { return _surfaceId; }
            set { _surfaceId = value; }
        }
        [UnityEngine.SerializeField]
        private int _minimumRankRequired = default;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"minimumRankRequired", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int minimumRankRequired
        {
            get { return _minimumRankRequired; }
            set { _minimumRankRequired = value; }
        }
        [UnityEngine.SerializeField]
        private int _turnCount = default;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"turnCount", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int turnCount
        {
            get { return _turnCount; }
            set { _turnCount = value; }
        }
        [UnityEngine.SerializeField]
        private string _categoryId = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"categoryId", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string categoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }
        [UnityEngine.SerializeField]
        private int _seedCount = default;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"seedCount", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int seedCount
        {
            get { return _seedCount; }
            set { _seedCount = value; }
        }
        [UnityEngine.SerializeField]
        private int _playerInitialPosition = default;
        /// <summary>
        /// ZigZag maps small negative numbers to small varints (-1 becomes 1, 1 becomes 2), so
        /// negative positions stay short. The format must match on both writer and reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"playerInitialPosition", DataFormat = DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
        public int playerInitialPosition
        {
            get { return _playerInitialPosition; }
            set { _playerInitialPosition = value; }
        }
        /// <summary>
        /// Flat groups of four floats, in this order: minRank, minPercent, maxRank, maxPercent.
        /// Replacing the list from outside has to go through UpdateDistributionRanges or
        /// ResetDistributionRanges, since there is no setter.
        /// </summary>
        [UnityEngine.SerializeField]
        private List<float> _participantDistribution = new List<float>();
        /// <summary>
        /// Not marked packed, so each float is written as its own tagged 4-byte field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name = @"participantDistribution", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public List<float> participantDistribution
        {
            get { return _participantDistribution; }
        }

        /// <summary>
        /// Unity calls this after loading the object, UpdateDistributionRanges calls it directly,
        /// and participantDistributionRanges calls it when the protobuf reader filled the list; it
        /// rebuilds the typed ranges from the flat list. Integer division drops a
        /// trailing partial group, so a list of 6 floats yields one range and 2 values are ignored.
        /// An empty list yields an empty array.
        /// </summary>
        public void OnAfterDeserialize()
        {
            // Counts whole groups only: 9 floats give 9 / 4 = 2 ranges.
            var count = participantDistribution.Count / 4;

            // A new array replaces the cached one on every call, so an array a caller took earlier
            // stops being the cache.
            m_ParticipantRanges = new ParticipantDistributionRange[count];
            for (int i = 0; i < count; i++)
            {
                // All four fields are assigned before the struct is stored, which C# requires of
                // an uninitialised struct local.
                ParticipantDistributionRange range;
                // The cast truncates toward zero, so a stored 12.7 becomes rank 12 and stored
                // ranks should be whole numbers.
                range.minRank = (int)participantDistribution[4 * i + 0];
                // For the list [1, 0.25, 8, 0.75] this iteration yields minRank 1, minPercent
                // 0.25, maxRank 8, maxPercent 0.75.
                range.minPercent = participantDistribution[4 * i + 1];
                range.maxRank = (int)participantDistribution[4 * i + 2];
                range.maxPercent = participantDistribution[4 * i + 3];
                m_ParticipantRanges[i] = range;
            }
        }

        /// <summary>
        /// Nothing to flatten here: the float list is the stored form. m_ParticipantRanges has no
        /// SerializeField, so Unity writes only the list, and the array is rebuilt after loading.
        /// </summary>
        public void OnBeforeSerialize()
        {
            
        }
        
        /// <summary>
        /// Adopts the caller's list reference itself, so later changes to that list show up here.
        /// The ranges are rebuilt at once, and a null argument throws when the rebuild reads Count.
        /// </summary>
        public void UpdateDistributionRanges(List<float> newRanges)
        {
            _participantDistribution = newRanges;
            OnAfterDeserialize();
        }

        /// <summary>
        /// Replaces both the list and the array with new empty ones. A list previously passed in,
        /// or read from participantDistribution, is no longer attached to this object and keeps its
        /// contents.
        /// </summary>
        public void ResetDistributionRanges()
        {
            _participantDistribution = new List<float>();
            m_ParticipantRanges = new ParticipantDistributionRange[0];
        }

        [UnityEngine.SerializeField]
        private int _starCount = default;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"starCount", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int starCount
        {
            get { return _starCount; }
            set { _starCount = value; }
        }
        [UnityEngine.SerializeField]
        private int _participationFeeSC = default;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"participationFeeSC", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int participationFeeSC
        {
            get { return _participationFeeSC; }
            set { _participationFeeSC = value; }
        }
        [UnityEngine.SerializeField]
        private int _weekDuration = default;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"weekDuration", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int weekDuration
        {
            get { return _weekDuration; }
            set { _weekDuration = value; }
        }
        /// <summary>
        /// Both the initializer and DefaultValue are -1, so -1 is the value omitted from output and
        /// restored when the field is absent. ZigZag keeps that -1 to a one-byte value.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _overridenQuadrant = default(int) - 1;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"overridenQuadrant", DataFormat = DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int) - 1)]
        public int overridenQuadrant
        {
            get { return _overridenQuadrant; }
            set { _overridenQuadrant = value; }
        }
        [UnityEngine.SerializeField]
        private int _setsGagnants = default;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"setsGagnants", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int setsGagnants
        {
            get { return _setsGagnants; }
            set { _setsGagnants = value; }
        }
        [UnityEngine.SerializeField]
        private string _stadiumSprideID = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"stadiumSprideID", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string stadiumSprideID
        {
            get { return _stadiumSprideID; }
            set { _stadiumSprideID = value; }
        }
        [UnityEngine.SerializeField]
        private int _weekPlayable = default;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"weekPlayable", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int weekPlayable
        {
            get { return _weekPlayable; }
            set { _weekPlayable = value; }
        }
        [UnityEngine.SerializeField]
        private float _LogoXPosition = default;
        /// <summary>
        /// FixedSize writes each float as four bytes regardless of its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"LogoXPosition", DataFormat = DataFormat.FixedSize), System.ComponentModel.DefaultValue(default(float))]
        public float LogoXPosition
        {
            get { return _LogoXPosition; }
            set { _LogoXPosition = value; }
        }
        [UnityEngine.SerializeField]
        private float _LogoYPosition = default;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"LogoYPosition", DataFormat = DataFormat.FixedSize), System.ComponentModel.DefaultValue(default(float))]
        public float LogoYPosition
        {
            get { return _LogoYPosition; }
            set { _LogoYPosition = value; }
        }
        [UnityEngine.SerializeField]
        private int _groupCount = default;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"groupCount", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int groupCount
        {
            get { return _groupCount; }
            set { _groupCount = value; }
        }
        [UnityEngine.SerializeField]
        private int _totalGroupParticipants = default;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"totalGroupParticipants", DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int totalGroupParticipants
        {
            get { return _totalGroupParticipants; }
            set { _totalGroupParticipants = value; }
        }
        [UnityEngine.SerializeField]
        private string _categoryConfigurationID = "";
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"categoryConfigurationID", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string categoryConfigurationID
        {
            get { return _categoryConfigurationID; }
            set { _categoryConfigurationID = value; }
        }
        [UnityEngine.SerializeField]
        private string _dynamicDifficultyConfigurationID = "";
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"dynamicDifficultyConfigurationID", DataFormat = DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string dynamicDifficultyConfigurationID
        {
            get { return _dynamicDifficultyConfigurationID; }
            set { _dynamicDifficultyConfigurationID = value; }
        }
        /// <summary>
        /// The default is true on both sides. An object holding true writes nothing for field 29, a
        /// reader that sees no field 29 keeps true, and only false is ever written.
        /// </summary>
        [UnityEngine.SerializeField]
        private bool _tieBreakEnabledInLastSet = true;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"tieBreakEnabledInLastSet", DataFormat = DataFormat.Default), global::System.ComponentModel.DefaultValue(true)]
        public bool tieBreakEnabledInLastSet
        {
            get { return _tieBreakEnabledInLastSet; }
            set { _tieBreakEnabledInLastSet = value; }
        }
        [UnityEngine.SerializeField]
        private string _idLayoutTournament = "";
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"idLayoutTournament", DataFormat = DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string idLayoutTournament
        {
            get { return _idLayoutTournament; }
            set { _idLayoutTournament = value; }
        }
        [UnityEngine.SerializeField]
        private string _matchSCConfigurationID = "";
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"matchSCConfigurationID", DataFormat = DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string matchSCConfigurationID
        {
            get { return _matchSCConfigurationID; }
            set { _matchSCConfigurationID = value; }
        }

        /// <summary>
        /// Cache derived from participantDistribution. It has neither ProtoMember nor
        /// SerializeField, so neither serializer stores it.
        /// </summary>
        private ParticipantDistributionRange[] m_ParticipantRanges = new ParticipantDistributionRange[0];
        /// <summary>
        /// Rebuilds only when the whole-group count differs from the cached length. For example,
        /// after a read adds 8 floats to an empty list, 8 / 4 = 2 differs from 0 and triggers a
        /// rebuild. The array returned is the cache itself, so writing into one element changes
        /// what later callers see, but not the float list.
        /// </summary>
        public ParticipantDistributionRange[] participantDistributionRanges
        {
            get
            {
                // The protobuf reader fills the flat list without rebuilding the ranges.
                if (m_ParticipantRanges.Length != participantDistribution.Count / 4)
                    OnAfterDeserialize();
                return m_ParticipantRanges;
            }
        }

        [UnityEngine.SerializeField]
        private string _campaignID = "";
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"campaignID", DataFormat = DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string campaignID
        {
            get { return _campaignID; }
            set { _campaignID = value; }
        }
    
        /// <summary>
        /// Lets callers write if (definition) as a null test; it checks only for null, never any
        /// field's value.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
        public static implicit operator bool (TournamentDefinition exists) {
            return exists != null; }
        /// <summary>
        /// Explicit interface implementation, so the extension store is reached only through
        /// IExtensible. With createIfMissing false it returns what exists without allocating.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Value type decoded from four consecutive floats of participantDistribution, with the
        /// ranks truncated to int. It carries no serialization attributes, so only the flat list
        /// persists.
        /// </summary>
        public struct ParticipantDistributionRange
        {
            public int minRank;
            public float minPercent;
            public int maxRank;
            public float maxPercent;
        }
    }
}
