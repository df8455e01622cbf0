/*
 * Stores app-wide counters and a bit set of completed FTUE steps in a contract that both
 * protobuf-net and Unity serialization can read. AppStatistics owns one nested FTUE object, which
 * its constructor creates, plus six plain numbers. Each public property only reads or writes its
 * private backing field. Unity serializes the backing fields through SerializeField, while
 * protobuf-net reads and writes the properties by their ProtoMember numbers. FTUE keeps its steps
 * in a single int, and performedActions exposes that same int as an FTUEType flag set.
 */
using System;

using UnityEngine;

using ProtoBuf;

namespace LorriTra.DataModel
{
    [Serializable, ProtoContract(Name = @"AppStatistics")]
    public class AppStatistics : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Lets callers write if (stats) as a null check; it returns false only for a null
        /// reference and looks at no field.
        /// </summary>
        static public implicit operator bool(AppStatistics exists)
        {
            return exists != null;
        }

        /// <summary>
        /// Unity serializes this private field because of SerializeField, while protobuf-net goes
        /// through the ftue property; both reach the same storage.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private AppStatistics.FTUE _ftue = null;
        /// <summary>
        /// Numbers 1 to 7 identify the members on the wire, so renumbering or reusing one would
        /// load stored data into the wrong member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ftue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppStatistics.FTUE ftue
        {
            get { return _ftue; }
            set { _ftue = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _playedMatchesCount = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playedMatchesCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int playedMatchesCount
        {
            get { return _playedMatchesCount; }
            set { _playedMatchesCount = value; }
        }

        [global::UnityEngine.SerializeField]
        private double _totalUpTime = default(double);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"totalUpTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double totalUpTime
        {
            get { return _totalUpTime; }
            set { _totalUpTime = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _totalTournamentCompleted = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"totalTournamentCompleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int totalTournamentCompleted
        {
            get { return _totalTournamentCompleted; }
            set { _totalTournamentCompleted = value; }
        }

        [global::UnityEngine.SerializeField]
        private long _firstLaunchTickDate = default(long);
        /// <summary>
        /// Kept as a raw long that nothing here converts to or from a date; an unset value reads as
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"firstLaunchTickDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long firstLaunchTickDate
        {
            get { return _firstLaunchTickDate; }
            set { _firstLaunchTickDate = value; }
        }


        [global::UnityEngine.SerializeField]
        private long _facebookLoginTickDate = default(long);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"facebookLoginTickDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long facebookLoginTickDate
        {
            get { return _facebookLoginTickDate; }
            set { _facebookLoginTickDate = value; }
        }

        [global::UnityEngine.SerializeField]
        private int _totalPlayTimeSinceFacebookLogin = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"totalPlayTimeSinceFacebookLogin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int totalPlayTimeSinceFacebookLogin
        {
            get { return _totalPlayTimeSinceFacebookLogin; }
            set { _totalPlayTimeSinceFacebookLogin = value; }
        }

        /// <summary>
        /// Holds wire fields that this contract does not declare, so protobuf-net can write them
        /// back out; it stays null until GetExtensionObject is asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A new instance starts with a non-null FTUE, but the ftue setter still accepts null, so
        /// code that replaces it should test it with FTUE's bool operator.
        /// </summary>
        public AppStatistics()
        {
            ftue = new AppStatistics.FTUE();
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #region FTUE Definition And Utils
        //-------------------------
        //   FTUE DEFINITION UTILS
        //-------------------------

        [Serializable, ProtoContract(Name = @"FTUE")]
        public class FTUE : global::ProtoBuf.IExtensible
        {
            static public implicit operator bool(FTUE exists)
            {
                return exists != null;
            }

            /// <summary>
            /// Each member is a distinct single bit from 1 to 4096, so any set of steps fits in one
            /// int; for example, TournamentStarted plus MatchTacticUsed is 2 | 8 = 10.
            /// </summary>
            [System.Flags]
            public enum FTUEType
            {
                TournamentSelectedOnWorldMap = 1 << 0,
                TournamentStarted = 1 << 1,
                TournamentMatchStarted = 1 << 2,
                MatchTacticUsed = 1 << 3,
                MatchEnergyDrinkUsed = 1 << 4,
                StaffHiringNegociationStarted = 1 << 5,
                StaffHiringNegociationCompleted = 1 << 6,
                TrainingStarted = 1 << 7,
                TrainingCompleted = 1 << 8,
                NotificationRequestAnswered = 1 << 9,
                StaffAndTrainingCompletedPopupRead = 1 << 10,
                FTUECompleted = 1 << 11,
                MatchCompleted = 1 << 12,
            }

            [global::UnityEngine.SerializeField]
            private int _intPerformedFTUEs = default(int);
            /// <summary>
            /// ZigZag keeps the wire form short for small values of either sign.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"intPerformedFTUEs", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int intPerformedFTUEs
            {
                get { return _intPerformedFTUEs; }
                set { _intPerformedFTUEs = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// Casts between the stored int and FTUEType without checks, so any bit survives a read
            /// and write. To record a step, OR it in: performedActions |= FTUEType.TrainingStarted
            /// turns 10 into 138.
            /// </summary>
            public FTUEType performedActions
            {
                get { return (FTUEType) intPerformedFTUEs; }
                set { intPerformedFTUEs = (int)value; }
            }
        }
        #endregion
    }
}
