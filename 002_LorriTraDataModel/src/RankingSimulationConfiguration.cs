/*
 * Holds a serializable configuration made of an ordered list of Step records. Each Step carries
 * point bounds, a list of integer points, tuning integers and a list of Delta records with gain
 * and loss percentages and climb-up settings. All three classes are protobuf-net and Unity
 * contracts with plain properties and no logic, so what the values mean rests with the code that
 * reads them. Delta is declared at the configuration level but appears only inside Step.deltas.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"RankingSimulationConfiguration")]
    public class RankingSimulationConfiguration : IExtensible
    {
        private IExtension extensionObject;

        #region Members
        /// <summary>
        /// Steps keep the order found in the data; nothing here sorts them by minPoints or checks
        /// that their point ranges do not overlap.
        /// </summary>
        [SerializeField] List<Step> _steps = new List<Step>();
        #endregion

        public static implicit operator bool(RankingSimulationConfiguration exists) { return exists != null; }

        #region Properties
        /// <summary>
        /// Has no setter; protobuf-net appends read steps to the list created above, and a new
        /// configuration starts with an empty list rather than null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"steps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Step> steps
        { get { return _steps; } } 
        #endregion

        #region Implementation of IExtensible
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        #endregion

        [Serializable, ProtoContract(Name = @"Delta")]
        public class Delta : IExtensible
        {
            private IExtension extensionObject;

            #region Members
            /// <summary>
            /// All six fields start at zero, and with their zero DefaultValue any zero is left out
            /// when writing and restored as zero on read.
            /// </summary>
            [SerializeField]
            int _stepDelta = 0;
            [SerializeField]
            float _gainPercent = 0;
            [SerializeField]
            float _lossPercent = 0;
            [SerializeField]
            int _climbUpHighestPointsIndex = 0;
            [SerializeField]
            int _climbUpOnlyRankUp = 0;
            [SerializeField]
            int _climbUpVariationFactor = 0;
            #endregion

            public static implicit operator bool(Delta exists) { return exists != null; }

            #region Properties
            [ProtoMember(1, IsRequired = false, Name = @"stepDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int stepDelta
            {
                get { return _stepDelta; }
                set { _stepDelta = value; }
            }

            /// <summary>
            /// FixedSize writes each float as four bytes, unlike the varint ints around it.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"gainPercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
            public float gainPercent
            {
                get { return _gainPercent; }
                set { _gainPercent = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = @"lossPercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
            public float lossPercent
            {
                get { return _lossPercent; }
                set { _lossPercent = value; }
            }

            [ProtoMember(4, IsRequired = false, Name = @"climbUpHighestPointsIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int climbUpHighestPointsIndex
            {
                get { return _climbUpHighestPointsIndex; }
                set { _climbUpHighestPointsIndex = value; }
            }

            /// <summary>
            /// Kept as an int; nothing here limits it to 0 and 1.
            /// </summary>
            [ProtoMember(5, IsRequired = false, Name = @"climbUpOnlyRankUp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int climbUpOnlyRankUp
            {
                get { return _climbUpOnlyRankUp; }
                set { _climbUpOnlyRankUp = value; }
            }

            [ProtoMember(6, IsRequired = false, Name = @"climbUpVariationFactor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int climbUpVariationFactor
            {
                get { return _climbUpVariationFactor; }
                set { _climbUpVariationFactor = value; }
            }
            #endregion

            #region Implementation of IExtensible
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
            #endregion
        }

        [Serializable, ProtoContract(Name = @"Step")]
        public class Step : IExtensible
        {
            private IExtension extensionObject;

            #region Members
            /// <summary>
            /// These ints have no initializer and so start at 0, the same as the explicitly
            /// initialized fields in Delta.
            /// </summary>
            [SerializeField] int _minPoints;
            [SerializeField] int _maxPoints;
            /// <summary>
            /// Each Step owns its own Delta and point lists, created with the Step and not
            /// replaceable through the properties, which have no setter.
            /// </summary>
            [SerializeField] List<Delta> _deltas = new List<Delta>();
            [SerializeField] List<int> _points = new List<int>();
            [SerializeField] int _rounding;
            [SerializeField] int _safeGuardAttenuation;
            [SerializeField] int _safeGuardRankRange;
            [SerializeField] int _maxStepDeltaForReplacement;
            #endregion

            public static implicit operator bool(Step exists) { return exists != null; }

            #region Properties
            /// <summary>
            /// Nothing here checks that minPoints is not above maxPoints.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"minPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int minPoints
            {
                get { return _minPoints; }
                set { _minPoints = value; }
            }

            [ProtoMember(2, IsRequired = false, Name = @"maxPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int maxPoints
            {
                get { return _maxPoints; }
                set { _maxPoints = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = @"deltas", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Delta> deltas
            { get { return _deltas; } }

            /// <summary>
            /// No DefaultValue applies to the list: each int is written as a varint in list order,
            /// with duplicates and negatives kept as they are.
            /// </summary>
            [ProtoMember(4, IsRequired = false, Name = @"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> points
            { get { return _points; } }

            [ProtoMember(5, IsRequired = false, Name = @"rounding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int rounding
            {
                get { return _rounding; }
                set { _rounding = value; }
            }

            [ProtoMember(6, IsRequired = false, Name = @"safeGuardAttenuation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int safeGuardAttenuation
            {
                get { return _safeGuardAttenuation; }
                set { _safeGuardAttenuation = value; }
            }

            [ProtoMember(7, IsRequired = false, Name = @"safeGuardRankRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int safeGuardRankRange
            {
                get { return _safeGuardRankRange; }
                set { _safeGuardRankRange = value; }
            }

            /// <summary>
            /// Tag 8 is the highest used in Step; any new field needs an unused tag so that stored
            /// data still reads.
            /// </summary>
            [ProtoMember(8, IsRequired = false, Name = @"maxStepDeltaForReplacement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int maxStepDeltaForReplacement
            {
                get { return _maxStepDeltaForReplacement; }
                set { _maxStepDeltaForReplacement = value; }
            }
            #endregion

            #region Implementation of IExtensible
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
            #endregion
        }
    }
}
