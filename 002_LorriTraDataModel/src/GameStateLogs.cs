using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// The game's event logs: chests opened, tournaments completed, ranking changes.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"GameStateLogs")]
    public partial class GameStateLogs : IExtensible
    {
        /// <summary>
        /// Never null because there is no setter, so protobuf-net fills this same list; reading
        /// into an existing object appends to the logs it already holds.
        /// </summary>
        [SerializeField]
        private List<Log> _logs = new List<Log>();
        /// <summary>
        /// The tag number is the wire identity. Renaming the property is harmless, but changing 100
        /// makes stored logs unreadable into this member.
        /// </summary>
        [ProtoMember(100, Name=@"logs", DataFormat = DataFormat.Default)]
        public List<Log> logs
        {
            get { return _logs; }
        }

        /// <summary>
        /// One log entry. Which members are set depends on logType.
        /// </summary>
        [Serializable]
        [ProtoContract(Name=@"Log")]
        public partial class Log : IExtensible
        {
            /// <summary>
            /// The initializer and DefaultValue must agree. A value equal to the default is not
            /// written, and on read the field keeps its initializer.
            /// </summary>
            [SerializeField]
            private LogType _logType = LogType.UnlockedChest;
            /// <summary>
            /// UnlockedChest is value 0 and the default, so it is never written. A log with no type
            /// on the wire reads back as UnlockedChest.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name=@"logType", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(LogType.UnlockedChest)]
            public LogType logType
            {
                get { return _logType; }
                set { _logType = value; }
            }

            /// <summary>
            /// Nothing here fixes the unit. 0 is the unset value and is not written.
            /// </summary>
            [SerializeField]
            private long _creationTimestamp = default(long);
            [ProtoMember(2, IsRequired = false, Name=@"creationTimestamp", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long creationTimestamp
            {
                get { return _creationTimestamp; }
                set { _creationTimestamp = value; }
            }

            [SerializeField]
            private PlayerProfileId _playerProfileId = null;
            /// <summary>
            /// The members specific to a log type start at tag 100, after the common members at
            /// tags 1 and 2. A member that does not apply to a log's type stays null or 0 and adds
            /// nothing to the stream.
            /// </summary>
            [ProtoMember(100, IsRequired = false, Name=@"playerProfileId", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public PlayerProfileId playerProfileId
            {
                get { return _playerProfileId; }
                set { _playerProfileId = value; }
            }

            [SerializeField]
            private ChestInstance _chestInstance = null;
            [ProtoMember(101, IsRequired = false, Name=@"chestInstance", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public ChestInstance chestInstance
            {
                get { return _chestInstance; }
                set { _chestInstance = value; }
            }

            [SerializeField]
            private Tournament _tournament = null;
            [ProtoMember(102, IsRequired = false, Name=@"tournament", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public Tournament tournament
            {
                get { return _tournament; }
                set { _tournament = value; }
            }

            /// <summary>
            /// The ints are varint encoded (TwosComplement), so a negative value takes ten bytes on
            /// the wire.
            /// </summary>
            [SerializeField]
            private int _seasonNumber = default(int);
            [ProtoMember(103, IsRequired = false, Name=@"seasonNumber", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int seasonNumber
            {
                get { return _seasonNumber; }
                set { _seasonNumber = value; }
            }

            [SerializeField]
            private int _weekNumber = default(int);
            [ProtoMember(104, IsRequired = false, Name=@"weekNumber", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int weekNumber
            {
                get { return _weekNumber; }
                set { _weekNumber = value; }
            }

            /// <summary>
            /// Rank and score changes are stored as two absolute values, not as a delta. For
            /// example, a previous value of 12 and a next value of 9 mean a change of -3.
            /// </summary>
            [SerializeField]
            private int _rankPreviousValue = default(int);
            [ProtoMember(105, IsRequired = false, Name=@"rankPreviousValue", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int rankPreviousValue
            {
                get { return _rankPreviousValue; }
                set { _rankPreviousValue = value; }
            }

            [SerializeField]
            private int _rankNextValue = default(int);
            [ProtoMember(106, IsRequired = false, Name=@"rankNextValue", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int rankNextValue
            {
                get { return _rankNextValue; }
                set { _rankNextValue = value; }
            }

            [SerializeField]
            private int _rankScorePreviousValue = default(int);
            [ProtoMember(107, IsRequired = false, Name=@"rankScorePreviousValue", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int rankScorePreviousValue
            {
                get { return _rankScorePreviousValue; }
                set { _rankScorePreviousValue = value; }
            }

            [SerializeField]
            private int _rankScoreNextValue = default(int);
            [ProtoMember(108, IsRequired = false, Name=@"rankScoreNextValue", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int rankScoreNextValue
            {
                get { return _rankScoreNextValue; }
                set { _rankScoreNextValue = value; }
            }

            [SerializeField]
            private int _tournamentRankScorePreviousValue = default(int);
            [ProtoMember(109, IsRequired = false, Name=@"tournamentRankScorePreviousValue", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int tournamentRankScorePreviousValue
            {
                get { return _tournamentRankScorePreviousValue; }
                set { _tournamentRankScorePreviousValue = value; }
            }

            [SerializeField]
            private int _tournamentRankScoreNextValue = default(int);
            [ProtoMember(110, IsRequired = false, Name=@"tournamentRankScoreNextValue", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int tournamentRankScoreNextValue
            {
                get { return _tournamentRankScoreNextValue; }
                set { _tournamentRankScoreNextValue = value; }
            }

            [SerializeField]
            private int _tournamentPreviousTurn = default(int);
            [ProtoMember(111, IsRequired = false, Name=@"tournamentPreviousTurn", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int tournamentPreviousTurn
            {
                get { return _tournamentPreviousTurn; }
                set { _tournamentPreviousTurn = value; }
            }

            [SerializeField]
            private int _tournamentNextTurn = default(int);
            [ProtoMember(112, IsRequired = false, Name=@"tournamentNextTurn", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int tournamentNextTurn
            {
                get { return _tournamentNextTurn; }
                set { _tournamentNextTurn = value; }
            }

            [SerializeField]
            private string _tournamentClassId = "";
            [ProtoMember(113, IsRequired = false, Name=@"tournamentClassId", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string tournamentClassId
            {
                get { return _tournamentClassId; }
                set { _tournamentClassId = value; }
            }

            [SerializeField]
            private string _tournamentCurrentTurn = "";
            [ProtoMember(114, IsRequired = false, Name=@"tournamentCurrentTurn", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string tournamentCurrentTurn
            {
                get { return _tournamentCurrentTurn; }
                set { _tournamentCurrentTurn = value; }
            }

            /// <summary>
            /// The ProtoEnum values are what gets stored. Renumbering or reusing one changes the
            /// meaning of logs already saved, so a new member needs a new value.
            /// </summary>
            [ProtoContract(Name=@"LogType")]
            public enum LogType
            {
                [ProtoEnum(Name=@"UnlockedChest", Value=0)]
                UnlockedChest = 0,

                [ProtoEnum(Name=@"TournamentComplete", Value=1)]
                TournamentComplete = 1,

                [ProtoEnum(Name=@"TournamentWonChest", Value=2)]
                TournamentWonChest = 2,

                [ProtoEnum(Name=@"TournamentRankingDelta", Value=3)]
                TournamentRankingDelta = 3
            }

            /// <summary>
            /// Lets callers write "if (log)" as a null test.
            /// </summary>
            public static implicit operator bool(Log exists)
            {
                // Log does not overload ==, so this is a reference test and does not call back
                // into this operator.
                return exists != null;
            }

            /// <summary>
            /// Holds fields from a newer schema that this class does not know, so they survive a
            /// read followed by a write.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
