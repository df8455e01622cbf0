/*
 * Records one point as a protobuf-net message: player and team indices for the server, the
 * receiver and the winner, a service result, a string type id, a punch-point flag and a bit set of
 * point kinds. Index fields start at -1 to mean not set, and hasAWinner relies on that for the
 * winning team. PointType names the bits of pointTypeFlags, and the pointType property converts
 * between the two. report holds an arbitrary object that neither serializer writes.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// PointLog is used internally to keep track of the type of point, who the winner and loser are, etc..
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"PointLog")]
    public class PointLog : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// A raw bit set in which PointType bits may be combined and 0 is Normal. Storing it as a
        /// uint lets any combination serialize as a plain number.
        /// </summary>
        [UnityEngine.SerializeField()]
        private uint _pointTypeFlags = 0;
        /// <summary>
        /// -1 means no index. Each index field pairs this initializer with DefaultValue(-1), so
        /// protobuf-net writes only indices that are set, and an omitted field loads as -1 again.
        /// ZigZag would still keep a written -1 to one byte.
        /// </summary>
        [UnityEngine.SerializeField()]
        private int _winningPlayerIndex = -1;
        [UnityEngine.SerializeField()]
        private int _winningTeamIndex = -1;
        [UnityEngine.SerializeField()]
        private int _receivingPlayerIndex = -1;
        [UnityEngine.SerializeField()]
        private int _receivingTeamIndex = -1;
        [UnityEngine.SerializeField()]
        private int _servingPlayerIndex = -1;
        [UnityEngine.SerializeField()]
        private int _servingTeamIndex = -1;
        [UnityEngine.SerializeField()]
        private ServiceResult _serviceResult = ServiceResult.Ace;
        [UnityEngine.SerializeField()]
        private string _pointWonTypeId = "";
        [UnityEngine.SerializeField()]
        private bool _isPunchPoint = false;

        /// <summary>
        /// This override is important considering the creation of player data structures
        /// Without it, the structures would have to be checked for existence first, this
        /// allows simply calling if (!pointLog) ...
        /// </summary>
        public static implicit operator bool(PointLog exists)
        {
            return exists != null;
        }

        public PointLog()
        {
        }

        [ProtoMember(1, IsRequired = false, Name = @"pointTypeFlags", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint pointTypeFlags
        {
            get { return this._pointTypeFlags; }
            set { this._pointTypeFlags = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"winningPlayerIndex", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(-1)]
        public int winningPlayerIndex
        {
            get { return this._winningPlayerIndex; }
            set { this._winningPlayerIndex = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"winningTeamIndex", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(-1)]
        public int winningTeamIndex
        {
            get { return this._winningTeamIndex; }
            set { this._winningTeamIndex = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"receivingPlayerIndex", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(-1)]
        public int receivingPlayerIndex
        {
            get { return this._receivingPlayerIndex; }
            set { this._receivingPlayerIndex = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"receivingTeamIndex", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(-1)]
        public int receivingTeamIndex
        {
            get { return this._receivingTeamIndex; }
            set { this._receivingTeamIndex = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"servingPlayerIndex", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(-1)]
        public int servingPlayerIndex
        {
            get { return this._servingPlayerIndex; }
            set { this._servingPlayerIndex = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"servingTeamIndex", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(-1)]
        public int servingTeamIndex
        {
            get { return this._servingTeamIndex; }
            set { this._servingTeamIndex = value; }
        }

        /// <summary>
        /// Tag numbers run 1 to 7, then 9 to 11. Saved data is matched by these numbers, so
        /// existing tags must not be renumbered.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"serviceResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(ServiceResult.Ace)]
        public ServiceResult serviceResult
        {
            get { return this._serviceResult; }
            set { this._serviceResult = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"pointWonTypeId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string pointWonTypeId
        {
            get { return this._pointWonTypeId; }
            set { this._pointWonTypeId = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"isPunchPoint", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isPunchPoint
        {
            get { return this._isPunchPoint; }
            set { this._isPunchPoint = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        #region convenience
        /// <summary>
        /// Apart from Normal, each member is a single bit, so several can be set at once. For
        /// example, BreakPoint | SetPoint is 1 + 4 = 5.
        /// </summary>
        [ProtoContract(Name = @"PointType")]
        public enum PointType
        {
            [ProtoEnum(Value = 0, Name = @"Normal")]
            Normal = 0,
            [ProtoEnum(Value = 1 << 0, Name = @"BreakPoint")]
            BreakPoint = 1 << 0,
            [ProtoEnum(Value = 1 << 1, Name = @"GamePoint")]
            GamePoint = 1 << 1,
            [ProtoEnum(Value = 1 << 2, Name = @"SetPoint")]
            SetPoint = 1 << 2,
            [ProtoEnum(Value = 1 << 3, Name = @"MatchPoint")]
            MatchPoint = 1 << 3,
            [ProtoEnum(Value = 1 << 4, Name = @"DoubleBreakPoint")]
            DoubleBreakPoint = 1 << 4,
            [ProtoEnum(Value = 1 << 5, Name = @"DoubleGamePoint")]
            DoubleGamePoint = 1 << 5,
            [ProtoEnum(Value = 1 << 6, Name = @"DoubleSetPoint")]
            DoubleSetPoint = 1 << 6,
            [ProtoEnum(Value = 1 << 7, Name = @"DoubleMatchPoint")]
            DoubleMatchPoint = 1 << 7,
            [ProtoEnum(Value = 1 << 8, Name = @"TripleBreakPoint")]
            TripleBreakPoint = 1 << 8,
            [ProtoEnum(Value = 1 << 9, Name = @"TripleGamePoint")]
            TripleGamePoint = 1 << 9,
            [ProtoEnum(Value = 1 << 10, Name = @"TripleSetPoint")]
            TripleSetPoint = 1 << 10,
            [ProtoEnum(Value = 1 << 11, Name = @"TripleMatchPoint")]
            TripleMatchPoint = 1 << 11
        }

        /// <summary>
        /// A direct cast in both directions with no checks. A stored 5 reads back as BreakPoint |
        /// SetPoint, and bits above TripleMatchPoint pass through unchanged.
        /// </summary>
        public PointType pointType
        {
            get
            {
                return (PointType)pointTypeFlags;
            }
            set
            {
                pointTypeFlags = (uint)value;
            }
        }

        /// <summary>
        /// Only the team index is tested, so a log that has a winning player set but the team left
        /// at -1 still reports no winner.
        /// </summary>
        public bool hasAWinner
        {
            get
            {
                return winningTeamIndex != -1;
            }
        }

        /// <summary>
        /// This auto-property has neither ProtoMember nor SerializeField, so its value is lost on
        /// save and load.
        /// </summary>
        public object report { get; set; }
        #endregion
    }
}
