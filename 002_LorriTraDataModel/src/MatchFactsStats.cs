/*
 * Holds one match's head-to-head figures for the player and the opponent (aces, double faults,
 * serve percentages and points won, winners, unforced errors, break points, serve speeds), plus
 * the week, season and round the match belongs to and an isHistory flag. Each value lives in a
 * private backing field behind a plain get/set property. The fields serve two serializers at once:
 * Unity reads the [SerializeField] fields by name, and protobuf-net reads the properties by their
 * ProtoMember numbers 1 to 28. No method here computes, validates or links the figures; the class
 * only stores whatever a writer sets.
 */
using ProtoBuf;
using UnityEngine;
using System;
using System.ComponentModel;

namespace LorriTra.DataModel
{
    /// <summary>
    /// [Serializable] lets Unity store the private [SerializeField] fields, and [ProtoContract]
    /// drives protobuf-net. Both paths go through the same backing fields, so a value written by
    /// one serializer is seen by the other.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"MatchFactsStats")]
    public class MatchFactsStats : IExtensible
    {
        /// <summary>
        /// Allows `if (stats)` as a null test. Any instance converts to true, even one whose
        /// counters are all zero.
        /// </summary>
        public static implicit operator bool(MatchFactsStats exists)
        {
            return exists != null;
        }

        /// <summary>
        /// protobuf-net keeps fields here whose numbers match no ProtoMember, so that data survives
        /// a read followed by a write. It is only reached through GetExtensionObject below.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Unity matches stored data by field name and protobuf-net by member number 1. Renaming
        /// _acesPlayer drops values Unity has already stored, while renaming the property leaves
        /// protobuf data readable.
        /// </summary>
        [SerializeField]
        private int _acesPlayer = default(int);
        /// <summary>
        /// TwosComplement is a plain varint, so a small non-negative count takes one or two bytes
        /// and a negative one takes ten. With IsRequired=false and DefaultValue(0), a 0 is not
        /// written at all, and reading a message without field 1 leaves the initializer's 0 in
        /// place.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"acesPlayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int acesPlayer
        {
            get { return _acesPlayer; }
            set { _acesPlayer = value; }
        }

        [SerializeField]
        private int _acesOpponent = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"acesOpponent", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int acesOpponent
        {
            get { return _acesOpponent; }
            set { _acesOpponent = value; }
        }

        [SerializeField]
        private float _doubleFaultsPlayer = default(float);
        /// <summary>
        /// This value is a float, unlike the int ace counters, and FixedSize writes it as four
        /// bytes whatever the value. Switching it to int would change the wire type under number 3,
        /// and data already stored under that number would no longer match.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"doubleFaultsPlayer", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float doubleFaultsPlayer
        {
            get { return _doubleFaultsPlayer; }
            set { _doubleFaultsPlayer = value; }
        }

        [SerializeField]
        private float _doubleFaultsOpponent = default(float);
        [ProtoMember(4, IsRequired = false, Name = @"doubleFaultsOpponent", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float doubleFaultsOpponent
        {
            get { return _doubleFaultsOpponent; }
            set { _doubleFaultsOpponent = value; }
        }

        [SerializeField]
        private float _firstServePercentPlayer = default(float);
        /// <summary>
        /// Nothing in the class bounds the percentage. Whatever scale the writer uses, such as 0–1
        /// or 0–100, is stored and read back unchanged.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"firstServePercentPlayer", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float firstServePercentPlayer
        {
            get { return _firstServePercentPlayer; }
            set { _firstServePercentPlayer = value; }
        }

        [SerializeField]
        private float _firstServePercentOpponent = default(float);
        [ProtoMember(6, IsRequired = false, Name = @"firstServePercentOpponent", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float firstServePercentOpponent
        {
            get { return _firstServePercentOpponent; }
            set { _firstServePercentOpponent = value; }
        }

        [SerializeField]
        private float _firstServePointsWonPlayer = default(float);
        [ProtoMember(7, IsRequired = false, Name = @"firstServePointsWonPlayer", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float firstServePointsWonPlayer
        {
            get { return _firstServePointsWonPlayer; }
            set { _firstServePointsWonPlayer = value; }
        }

        [SerializeField]
        private float _firstServePointsWonOpponent = default(float);
        [ProtoMember(8, IsRequired = false, Name = @"firstServePointsWonOpponent", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float firstServePointsWonOpponent
        {
            get { return _firstServePointsWonOpponent; }
            set { _firstServePointsWonOpponent = value; }
        }

        [SerializeField]
        private float _secondServePointsWonPlayer = default(float);
        [ProtoMember(9, IsRequired = false, Name = @"secondServePointsWonPlayer", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float secondServePointsWonPlayer
        {
            get { return _secondServePointsWonPlayer; }
            set { _secondServePointsWonPlayer = value; }
        }

        [SerializeField]
        private float _secondServePointsWonOpponent = default(float);
        [ProtoMember(10, IsRequired = false, Name = @"secondServePointsWonOpponent", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float secondServePointsWonOpponent
        {
            get { return _secondServePointsWonOpponent; }
            set { _secondServePointsWonOpponent = value; }
        }

        [SerializeField]
        private float _winnersPlayer = default(float);
        [ProtoMember(11, IsRequired = false, Name = @"winnersPlayer", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float winnersPlayer
        {
            get { return _winnersPlayer; }
            set { _winnersPlayer = value; }
        }

        [SerializeField]
        private float _winnersOpponent = default(float);
        [ProtoMember(12, IsRequired = false, Name = @"winnersOpponent", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float winnersOpponent
        {
            get { return _winnersOpponent; }
            set { _winnersOpponent = value; }
        }

        [SerializeField]
        private int _unforcedErrorsPlayer = default(int);
        [ProtoMember(13, IsRequired = false, Name = @"unforcedErrorsPlayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int unforcedErrorsPlayer
        {
            get { return _unforcedErrorsPlayer; }
            set { _unforcedErrorsPlayer = value; }
        }

        [SerializeField]
        private int _unforcedErrorsOpponent = default(int);
        [ProtoMember(14, IsRequired = false, Name = @"unforcedErrorsOpponent", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int unforcedErrorsOpponent
        {
            get { return _unforcedErrorsOpponent; }
            set { _unforcedErrorsOpponent = value; }
        }

        /// <summary>
        /// Break points are kept as separate won and total counts, fields 15 to 18, rather than as
        /// a ratio. A reader derives the rate itself, for example won 2 of total 5 gives 0.4, and
        /// must handle a total of 0.
        /// </summary>
        [SerializeField]
        private int _breakPointsBallsWonPlayer = default(int);
        [ProtoMember(15, IsRequired = false, Name = @"breakPointsBallsWonPlayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int breakPointsBallsWonPlayer
        {
            get { return _breakPointsBallsWonPlayer; }
            set { _breakPointsBallsWonPlayer = value; }
        }

        [SerializeField]
        private int _breakPointsBallsTotalPlayer = default(int);
        [ProtoMember(16, IsRequired = false, Name = @"breakPointsBallsTotalPlayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int breakPointsBallsTotalPlayer
        {
            get { return _breakPointsBallsTotalPlayer; }
            set { _breakPointsBallsTotalPlayer = value; }
        }

        [SerializeField]
        private int _breakPointsBallsWonOpponent = default(int);
        [ProtoMember(17, IsRequired = false, Name = @"breakPointsBallsWonOpponent", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int breakPointsBallsWonOpponent
        {
            get { return _breakPointsBallsWonOpponent; }
            set { _breakPointsBallsWonOpponent = value; }
        }

        [SerializeField]
        private int _breakPointsBallsTotalOpponent = default(int);
        [ProtoMember(18, IsRequired = false, Name = @"breakPointsBallsTotalOpponent", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int breakPointsBallsTotalOpponent
        {
            get { return _breakPointsBallsTotalOpponent; }
            set { _breakPointsBallsTotalOpponent = value; }
        }

        /// <summary>
        /// Serve speeds are ints, so a fractional speed has to be rounded or truncated by whoever
        /// sets it. They are encoded as varints like the other counters.
        /// </summary>
        [SerializeField]
        private int _fastestServePlayer = default(int);
        [ProtoMember(19, IsRequired = false, Name = @"fastestServePlayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fastestServePlayer
        {
            get { return _fastestServePlayer; }
            set { _fastestServePlayer = value; }
        }

        [SerializeField]
        private int _averageFirstServePlayer = default(int);
        [ProtoMember(20, IsRequired = false, Name = @"averageFirstServePlayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int averageFirstServePlayer
        {
            get { return _averageFirstServePlayer; }
            set { _averageFirstServePlayer = value; }
        }

        [SerializeField]
        private int _averageSecondServePlayer = default(int);
        [ProtoMember(21, IsRequired = false, Name = @"averageSecondServePlayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int averageSecondServePlayer
        {
            get { return _averageSecondServePlayer; }
            set { _averageSecondServePlayer = value; }
        }

        [SerializeField]
        private int _fastestServeOpponent = default(int);
        [ProtoMember(22, IsRequired = false, Name = @"fastestServeOpponent", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fastestServeOpponent
        {
            get { return _fastestServeOpponent; }
            set { _fastestServeOpponent = value; }
        }

        [SerializeField]
        private int _averageFirstServeOpponent = default(int);
        [ProtoMember(23, IsRequired = false, Name = @"averageFirstServeOpponent", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int averageFirstServeOpponent
        {
            get { return _averageFirstServeOpponent; }
            set { _averageFirstServeOpponent = value; }
        }

        [SerializeField]
        private int _averageSecondServeOpponent = default(int);
        [ProtoMember(24, IsRequired = false, Name = @"averageSecondServeOpponent", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int averageSecondServeOpponent
        {
            get { return _averageSecondServeOpponent; }
            set { _averageSecondServeOpponent = value; }
        }

        /// <summary>
        /// Fields 25 to 27 place the match in the calendar. Because 0 is both the default and an
        /// unwritten value, an unset week and an explicit week 0 cannot be told apart after a round
        /// trip.
        /// </summary>
        [SerializeField]
        private int _weekNumber = default(int);
        [ProtoMember(25, IsRequired = false, Name = @"weekNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int weekNumber
        {
            get { return _weekNumber; }
            set { _weekNumber = value; }
        }

        [SerializeField]
        private int _seasonNumber = default(int);
        [ProtoMember(26, IsRequired = false, Name = @"seasonNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int seasonNumber
        {
            get { return _seasonNumber; }
            set { _seasonNumber = value; }
        }

        [SerializeField]
        private int _roundNumber = default(int);
        [ProtoMember(27, IsRequired = false, Name = @"roundNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roundNumber
        {
            get { return _roundNumber; }
            set { _roundNumber = value; }
        }

        /// <summary>
        /// A false value is never written because it equals the DefaultValue, so a missing field
        /// and an explicit false read back the same.
        /// </summary>
        [SerializeField]
        private bool _isHistory = false;
        [ProtoMember(28, IsRequired = false, Name = @"isHistory", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isHistory
        {
            get { return _isHistory; }
            set { _isHistory = value; }
        }

        /// <summary>
        /// protobuf-net calls this explicit interface member to store and fetch unknown fields.
        /// Extensible.GetExtensionObject creates the holder in extensionObject lazily, only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
