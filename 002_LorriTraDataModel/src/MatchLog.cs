/*
 * Records the outcome of one match: event logs, per-set logs, winner indices, the total simulated
 * duration, team scores, aggregated player statistics and per-player earnings. It is serialized by
 * both Unity and protobuf-net. New() builds a log whose statistics and scores objects already
 * exist. AddLogs then appends events and adds their simulated time to matchTotalDuration, and
 * AggregatePlayerStatistics folds each finished SetLog into the running statistics and credits the
 * set to that log's winner. The value -1 in winningTeamIndex marks a match without a winner, and
 * hasAWinner reads that mark.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace LorriTra.DataModel
{
    [Serializable]
    [ProtoContract(Name = @"MatchLog")]
    public class MatchLog : IExtensible
    {
        public static implicit operator bool(MatchLog exists)
        {
            return exists != null;
        }

        private IExtension extensionObject;

        /// <summary>
        /// The list properties have getters only. protobuf-net fills the existing list in place,
        /// and callers change the contents through the returned reference rather than by replacing
        /// the list.
        /// </summary>
        [SerializeField]
        private List<EventLog> _eventLogs = new List<EventLog>();
        [ProtoMember(1, Name = @"eventLogs", DataFormat = DataFormat.Default)]
        public List<EventLog> eventLogs
        {
            get { return _eventLogs; }
        }

        [SerializeField]
        private List<SetLog> _setLogs = new List<SetLog>();
        [ProtoMember(2, Name = @"setLogs", DataFormat = DataFormat.Default)]
        public List<SetLog> setLogs
        {
            get { return _setLogs; }
        }

        /// <summary>
        /// Here -1 means no winner. ZigZag encodes -1 in a single byte instead of the ten bytes
        /// TwosComplement would use. DefaultValue(-1) stops -1 from being written, and the field
        /// initializer restores it when the field is absent, so the two must stay equal.
        /// </summary>
        [SerializeField]
        private int _winningPlayerIndex = -1;
        [ProtoMember(3, IsRequired = false, Name = @"winningPlayerIndex", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(-1)]
        public int winningPlayerIndex
        {
            get { return _winningPlayerIndex; }
            set { _winningPlayerIndex = value; }
        }

        [SerializeField]
        private int _winningTeamIndex = -1;
        [ProtoMember(4, IsRequired = false, Name = @"winningTeamIndex", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(-1)]
        public int winningTeamIndex
        {
            get { return _winningTeamIndex; }
            set { _winningTeamIndex = value; }
        }

        [SerializeField]
        private float _matchTotalDuration = default(float);
        [ProtoMember(5, IsRequired = false, Name = @"matchTotalDuration", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float matchTotalDuration
        {
            get { return _matchTotalDuration; }
            set { _matchTotalDuration = value; }
        }

        /// <summary>
        /// Both the parameterless constructor and a protobuf read without field 6 or 7 leave these
        /// references null, which is why New() fills them in.
        /// </summary>
        [SerializeField]
        private TeamScores _teamMatchScores = null;
        [ProtoMember(6, IsRequired = false, Name = @"teamMatchScores", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public TeamScores teamMatchScores
        {
            get { return _teamMatchScores; }
            set { _teamMatchScores = value; }
        }

        [SerializeField]
        private PlayerStatistics _playerStatistics = null;
        [ProtoMember(7, IsRequired = false, Name = @"playerStatistics", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PlayerStatistics playerStatistics
        {
            get { return _playerStatistics; }
            set { _playerStatistics = value; }
        }

        [SerializeField]
        private List<PlayerProfile.PlayerEarning> _playerEarnings = new List<PlayerProfile.PlayerEarning>();
        [ProtoMember(8, Name = @"playerEarnings", DataFormat = DataFormat.Default)]
        public List<PlayerProfile.PlayerEarning> playerEarnings
        {
            get { return _playerEarnings; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Use this factory instead of `new MatchLog()` whenever statistics will be aggregated,
        /// because AggregatePlayerStatistics does `+=` on playerStatistics.
        /// </summary>
        public static MatchLog New()
        {
            return new MatchLog()
            {
                playerStatistics = new PlayerStatistics(),
                teamMatchScores = new TeamScores()
            };
        }

        /// <summary>
        /// Only the team index is checked, so a log with winningPlayerIndex set but
        /// winningTeamIndex still -1 reports no winner.
        /// </summary>
        public bool hasAWinner
        {
            get { return winningTeamIndex != -1; }
        }

        /// <summary>
        /// Out-of-range indexes return null instead of throwing. For example, with 3 logs both
        /// index 3 and index -1 return null.
        /// </summary>
        public EventLog GetEventLog(int index)
        {
            if (index < 0 || index >= eventLogs.Count)
            {
                return null;
            }

            return eventLogs[index];
        }

        /// <summary>
        /// A null list is ignored and an empty list changes nothing. Each added log's
        /// simulatedDuration is summed into matchTotalDuration, so adding logs of 1.5 and 2.0
        /// raises it by 3.5.
        /// </summary>
        public void AddLogs(List<EventLog> logsToAdd)
        {
            if (logsToAdd == null)
            {
                return;
            }

            eventLogs.AddRange(logsToAdd);

            foreach (var eventLog in logsToAdd)
            {
                matchTotalDuration += eventLog.simulatedDuration;
            }
        }

        /// <summary>
        /// Delegates to the shared PlayerEarning lookup over this log's playerEarnings list,
        /// passing createIfMissing through unchanged.
        /// </summary>
        public PlayerProfile.PlayerEarning GetEarning(PlayerProfileId playerProfileId, bool createIfMissing = false)
        {
            return PlayerProfile.PlayerEarning.GetEarning(playerEarnings, playerProfileId, createIfMissing);
        }

        /// <summary>
        /// Returns early when the SetLog converts to false. Otherwise it adds the set's statistics
        /// into the match totals and bumps the SetWon counter at the set's winningPlayerIndex, so
        /// each call counts exactly one set win.
        /// </summary>
        public void AggregatePlayerStatistics(SetLog log)
        {
            if (!log)
            {
                return;
            }

            playerStatistics += log.playerStatistics;
            playerStatistics[log.winningPlayerIndex, PlayerStatistic.StatisticType.SetWon]++;
        }
    }
}
