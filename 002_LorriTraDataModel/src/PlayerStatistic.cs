/*
 * Holds one counter record as a protobuf-net message: a player index, a statistic kind and an
 * integer value. PlayerStatistics keeps a list of these and treats the index and kind pair as the
 * key. The nested enum lists the kinds with explicit numbers, and those numbers are what saved
 * data stores.
 */
using UnityEngine;
using ProtoBuf;
using System.ComponentModel;

namespace LorriTra.DataModel
{
    [System.Serializable]
    [ProtoContract(Name = @"PlayerStatistic")]
    public class PlayerStatistic : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// ZigZag encoding keeps negative numbers short on the wire. Each initializer matches its
        /// DefaultValue, so a field protobuf-net omits reads back as the same value.
        /// </summary>
        [UnityEngine.SerializeField()]
        private int _playerIndex = 0;
        /// <summary>
        /// The enum has no zero member, so a plain default(StatisticType) would hold an unnamed
        /// value. Ace, the lowest member, is used as the initial value instead.
        /// </summary>
        [UnityEngine.SerializeField()]
        private StatisticType _type = StatisticType.Ace;
        [UnityEngine.SerializeField()]
        private int _value = 0;

        /// <summary>
        /// This override is important considering the creation of player data structures
        /// Without it, the structures would have to be checked for existence first, this
        /// allows simply calling if (!playerStatistic) ...
        /// </summary>
        public static implicit operator bool(PlayerStatistic exists)
        {
            return exists != null;
        }

        public PlayerStatistic()
        {
        }

        [ProtoMember(1, IsRequired = false, Name = @"playerIndex", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int playerIndex
        {
            get { return this._playerIndex; }
            set { this._playerIndex = value; }
        }

        /// <summary>
        /// TwosComplement writes the enum number as a plain varint, and every member here fits in
        /// one byte.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(StatisticType.Ace)]
        public StatisticType type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"value", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Members run from 1 to 33 with no gaps. Saved records store these numbers, so existing
        /// members must keep their values and new members need numbers not yet used.
        /// </summary>
        [ProtoContract(Name = @"StatisticType")]
        public enum StatisticType
        {
            [ProtoEnum(Value = 1, Name = @"Ace")]
            Ace = 1,
            
            [ProtoEnum(Value = 2, Name = @"DoubleFault")]
            DoubleFault = 2,
            
            [ProtoEnum(Value = 3, Name = @"UnforcedError")]
            UnforcedError = 3,
            
            [ProtoEnum(Value = 4, Name = @"PointWon")]
            PointWon = 4,

            [ProtoEnum(Value = 5, Name = @"BreakPointPlayed")]
            BreakPointPlayed = 5,
            
            [ProtoEnum(Value = 6, Name = @"BreakPointWon")]
            BreakPointWon = 6,
            
            [ProtoEnum(Value = 7, Name = @"GameWon")]
            GameWon = 7,

            [ProtoEnum(Value = 8, Name = @"TieBreakWon")]
            TieBreakWon = 8,

            [ProtoEnum(Value = 9, Name = @"SetWon")]
            SetWon = 9,
            
            [ProtoEnum(Value = 10, Name = @"MatchWon")]
            MatchWon = 10,
            
            [ProtoEnum(Value = 11, Name = @"PointPlayed")]
            PointPlayed = 11,
            
            [ProtoEnum(Value = 12, Name = @"BasicPointWon")]
            BasicPointWon = 12,
            
            [ProtoEnum(Value = 13, Name = @"NormalServes")]
            NormalServes = 13,
            
            [ProtoEnum(Value = 14, Name = @"FirstServe")]
            FirstServe = 14,
            
            [ProtoEnum(Value = 15, Name = @"SecondServe")]
            SecondServe = 15,
            
            [ProtoEnum(Value = 16, Name = @"WinnerPoint")]
            WinnerPoint = 16,

            [ProtoEnum(Value = 17, Name = @"Serve")]
            Serve = 17,
            
            [ProtoEnum(Value = 18, Name = @"MatchPlayed")]
            MatchPlayed = 18,
            
            [ProtoEnum(Value = 19, Name = @"FirstServeWon")]
            FirstServeWon = 19,
            
            [ProtoEnum(Value = 20, Name = @"SecondServeWon")]
            SecondServeWon = 20,
            
            [ProtoEnum(Value = 21, Name = @"WinnerForehand")]
            WinnerForehand = 21,
            
            [ProtoEnum(Value = 22, Name = @"WinnerBackhand")]
            WinnerBackhand = 22,
            
            [ProtoEnum(Value = 23, Name = @"WinnerVolley")]
            WinnerVolley = 23,
            
            [ProtoEnum(Value = 24, Name = @"WinnerDropshot")]
            WinnerDropshot = 24,
            
            [ProtoEnum(Value = 25, Name = @"UnforcedErrorForehand")]
            UnforcedErrorForehand = 25,
            
            [ProtoEnum(Value = 26, Name = @"UnforcedErrorBackhand")]
            UnforcedErrorBackhand = 26,
            
            [ProtoEnum(Value = 27, Name = @"UnforcedErrorVolley")]
            UnforcedErrorVolley = 27,
            
            [ProtoEnum(Value = 28, Name = @"UnforcedErrorDropshot")]
            UnforcedErrorDropshot = 28,

            [ProtoEnum(Value = 29, Name = @"ServeWithoutTieBreak")]
            ServeWithoutTieBreak = 29,
            
            [ProtoEnum(Value = 30, Name = @"NormalGamePlayed")]
            NormalGamePlayed = 30,
            
            [ProtoEnum(Value = 31, Name = @"TieBreakGamePlayed")]
            TieBreakGamePlayed = 31,
            
            [ProtoEnum(Value = 32, Name = @"NormalGameServed")]
            NormalGameServed = 32,

            [ProtoEnum(Value = 33, Name = @"NormalPointPlayed")]
            NormalPointPlayed = 33
        }
    }
}
