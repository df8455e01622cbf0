/*
 * Records tournament outcomes as a protobuf-net list of week logs. Each entry is keyed by season
 * number, week number and tournament definition id, and holds a winner id. AddWeekLog appends an
 * entry and GetWeekLog scans for the first entry matching all three keys, so together they act as
 * an append-only lookup table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"TournamentLogsDB")]
    public class TournamentLogsDB : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Getter only: protobuf-net adds read entries to this existing list. Insertion order is
        /// the order GetWeekLog searches.
        /// </summary>
        [UnityEngine.SerializeField]
        private List<TournamentWeekLog> _weekLogs = new List<TournamentWeekLog>();
        [global::ProtoBuf.ProtoMember(1, Name = @"weekLogs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TournamentWeekLog> weekLogs
        {
            get { return _weekLogs;}
        }

        /// <summary>
        /// One row of the log. Like the outer class, it keeps unknown wire fields in its own
        /// extensionObject.
        /// </summary>
        [Serializable, global::ProtoBuf.ProtoContract(Name = @"TournamentWeekLog")]
        public class TournamentWeekLog : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            [UnityEngine.SerializeField]
            private int _seasonNumber = default;
            /// <summary>
            /// Season and week use TwosComplement, so negative numbers cost ten bytes each on the
            /// wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"seasonNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int seasonNumber
            {
                get { return _seasonNumber; }
                set { _seasonNumber = value; }
            }
            [UnityEngine.SerializeField]
            private int _weekNumber = default;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weekNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int weekNumber
            {
                get { return _weekNumber; }
                set { _weekNumber = value; }
            }
            [UnityEngine.SerializeField]
            private string _tournamentDefinitionId = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tournamentDefinitionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string tournamentDefinitionId
            {
                get { return _tournamentDefinitionId; }
                set { _tournamentDefinitionId = value; }
            }
            /// <summary>
            /// An empty winner id is the default and is not written, so an unset winner and an
            /// empty one read back the same.
            /// </summary>
            [UnityEngine.SerializeField]
            private string _winnerId = "";
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"winnerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string winnerId
            {
                get { return _winnerId; }
                set { _winnerId = value; }
            }
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
            public static implicit operator bool (TournamentWeekLog exists) {
                return exists != null; }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Linear scan whose cost grows with the number of logs, returning null when nothing
        /// matches. The id is compared with string ==, which is ordinal and case-sensitive, so "A1"
        /// and "a1" are different keys.
        /// </summary>
        public TournamentWeekLog GetWeekLog(int seasonNumber, int weekNumber, string tournamentDefinitionId)
        {
            return weekLogs.FirstOrDefault(m => m.seasonNumber == seasonNumber && m.weekNumber == weekNumber && m.tournamentDefinitionId == tournamentDefinitionId);
        }

        /// <summary>
        /// Appends without looking for an existing entry with the same three keys. If season 2 week
        /// 5 is added twice, GetWeekLog returns the first one added, and the second cannot be
        /// reached through it.
        /// </summary>
        public void AddWeekLog(int seasonNumber, int weekNumber, string tournamentDefinitionId, string winnerId)
        {
            var weekLog = new TournamentWeekLog
            {
                seasonNumber = seasonNumber,
                weekNumber = weekNumber,
                tournamentDefinitionId = tournamentDefinitionId,
                winnerId = winnerId
            };
            weekLogs.Add(weekLog);
        }
    
        /// <summary>
        /// Lets callers write if (logs) as a null test.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
        public static implicit operator bool (TournamentLogsDB exists) {
            return exists != null; }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
