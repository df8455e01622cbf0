/*
 * Collects PlayerStatistic records and presents them as a table keyed by player index and
 * statistic kind. The indexer reads through GetValue, which yields 0 for a missing pair. It writes
 * through SetValue, which adds a record on the first write, so callers never create records
 * themselves. The + operator builds a new collection by adding every record from both sides
 * through that indexer.
 */
using UnityEngine;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace LorriTra.DataModel
{
    [System.Serializable]
    [ProtoContract(Name = @"PlayerStatistics")]
    public class PlayerStatistics : IExtensible
    {
        private IExtension extensionObject;

        [UnityEngine.SerializeField()]
        private List<PlayerStatistic> _statistics = new List<PlayerStatistic>();

        /// <summary>
        /// This override is important considering the creation of player data structures
        /// Without it, the structures would have to be checked for existence first, this
        /// allows simply calling if (!playerStatistics) ...
        /// </summary>
        public static implicit operator bool(PlayerStatistics exists)
        {
            return exists != null;
        }

        public PlayerStatistics()
        {
        }

        [ProtoMember(1, Name = @"statistics", DataFormat = DataFormat.Default)]
        public List<PlayerStatistic> statistics
        {
            get { return this._statistics; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        public int this[int playerIndex, PlayerStatistic.StatisticType type]
        {
            get { return this.GetValue(playerIndex, type); }
            set { this.SetValue(playerIndex, type, value); }
        }

#region operator
        /// <summary>
        /// Neither operand is changed. Equal pairs are summed into one record, so left (0, Ace, 2)
        /// and right (0, Ace, 3) give a single (0, Ace, 5). Records are appended in the order their
        /// pairs first appear, left side first.
        /// </summary>
        public static PlayerStatistics operator +(PlayerStatistics l, PlayerStatistics r)
        {
            PlayerStatistics result = new PlayerStatistics();
            
            for(int i = 0; i < l.statistics.Count; ++i)
            {
                result[l.statistics[i].playerIndex, l.statistics[i].type] 
                    += l.statistics[i].value;
            }
        
            for(int i = 0; i < r.statistics.Count; ++i)
            {
                result[r.statistics[i].playerIndex, r.statistics[i].type] 
                    += r.statistics[i].value;
            }

            return result;
        }
#endregion
#region private
        int GetValue(int playerIndex, PlayerStatistic.StatisticType type)
        {
            PlayerStatistic stat = GetStatistic(playerIndex, type);
            return stat != null ? stat.value : 0;
        }

        void SetValue(int playerIndex, PlayerStatistic.StatisticType type, int value)
        {
            PlayerStatistic stat = GetStatistic(playerIndex, type);

            if (stat == null)
            {
                stat = new PlayerStatistic { playerIndex = playerIndex, type = type, value = value };
                this.statistics.Add(stat);
            }
            else
            {
                stat.value = value;
            }
        }

        /// <summary>
        /// A linear scan that continues after a match, so if the list holds the same pair twice,
        /// the last one is read and written.
        /// </summary>
        PlayerStatistic GetStatistic(int playerIndex, PlayerStatistic.StatisticType type)
        {
            PlayerStatistic foundStat = null;
            for (int i = 0; i < statistics.Count; ++i)
            {
                if (statistics[i].playerIndex == playerIndex && statistics[i].type == type)
                    foundStat = statistics[i];
            }
            return foundStat;
        }
#endregion
    }
}
