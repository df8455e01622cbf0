/*
 * Describes one tournament category as a flat record. It holds identifiers for a name, icons, an
 * image and audio cues, integer settings for rank, stars, weeks, turns, groups, seeds and sets,
 * two float display values, a bool, and four lists of ints, floats and strings. protobuf-net
 * serializes every member under tags 1 to 32, and Unity serializes the SerializeField backing
 * fields. No member computes anything, so any rule linking these values belongs to the code that
 * reads them. Scalar members are get/set pass-throughs. List members expose only a getter over a
 * list created at construction.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace LorriTra.DataModel
{
    [ProtoBuf.ProtoContract(Name=@"TournamentCategory")]
    [System.Serializable]
    public class TournamentCategory : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stores fields from a stream whose tags are not declared below, so writing the object
        /// back keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        [UnityEngine.SerializeField]
        private string _tournamentCategoryId = "";
        /// <summary>
        /// Unlike the strings and lists, this starts as null, so reading operationStatus on a fresh
        /// instance, or on one deserialized without tag 2, can give null.
        /// </summary>
        [UnityEngine.SerializeField]
        private OperationStatus _operationStatus = null;
        [UnityEngine.SerializeField]
        private string _nameId = "";
        [UnityEngine.SerializeField]
        private string _iconId = "";
        /// <summary>
        /// The class keeps no link between the lengths of points or hardCurrencyReward and
        /// turnCount or any other count, so code that indexes into them must check Count itself.
        /// </summary>
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<int> _points = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Floats here are written as 32-bit fixed values, so they round-trip exactly with no
        /// varint rounding.
        /// </summary>
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<float> _winnerSimulationConfiguration = new global::System.Collections.Generic.List<float>();
        [UnityEngine.SerializeField]
        private string _trophyIconId = "";
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<int> _hardCurrencyReward = new global::System.Collections.Generic.List<int>();
        [UnityEngine.SerializeField]
        private string _categoryImageId = "";
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<string> _rewardChestClassIds = new global::System.Collections.Generic.List<string>();
        [UnityEngine.SerializeField]
        private string _audioIDPreMatch = "";
        [UnityEngine.SerializeField]
        private string _audioIDBreak = "";
        [UnityEngine.SerializeField]
        private string _audioIDSetWon = "";
        [UnityEngine.SerializeField]
        private string _audioIDFinalSet = "";
        [UnityEngine.SerializeField]
        private string _audioIDGameSetmatch = "";
        [UnityEngine.SerializeField]
        private string _audioIDYouWon = "";
        [UnityEngine.SerializeField]
        private string _audioIDYouLost = "";
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<string> _audioIDBracket = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// The int settings all start at 0, matching DefaultValue, so after reading there is no way
        /// to tell a stored 0 from an absent field.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _minRank = default(int);
        [UnityEngine.SerializeField]
        private int _starCount = default(int);
        [UnityEngine.SerializeField]
        private int _weekDuration = default(int);
        [UnityEngine.SerializeField]
        private int _turnCount = default(int);
        [UnityEngine.SerializeField]
        private int _groupCount = default(int);
        [UnityEngine.SerializeField]
        private int _totalGroupParticipants = default(int);
        [UnityEngine.SerializeField]
        private int _seedCount = default(int);
        [UnityEngine.SerializeField]
        private int _playerInitialPosition = default(int);
        /// <summary>
        /// setsGagnants is a plain int with no range check; any value, including 0 or a negative,
        /// is stored and serialized as given.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _setsGagnants = default(int);
        [UnityEngine.SerializeField]
        private string _tournamentCategoryConfigurationId = "";
        /// <summary>
        /// Starts false, matching DefaultValue, so false is never written.
        /// </summary>
        [UnityEngine.SerializeField]
        private bool _tieBreakEnabledInLastSet = default(bool);
        /// <summary>
        /// Both float display values start at 0; a category read without tag 31 gets
        /// trophyIconScale 0, not 1.
        /// </summary>
        [UnityEngine.SerializeField]
        private float _trophyIconVerticalOffset = default(float);
        [UnityEngine.SerializeField]
        private float _trophyIconScale = default(float);
        /// <summary>
        /// Declared last and numbered 32; new members need tags above 32 and must never reuse an
        /// existing number, or older saved data will decode into the wrong member.
        /// </summary>
        [UnityEngine.SerializeField]
        private string _audioIDMatch = "";
        public TournamentCategory()
        {
        }

        /// <summary>
        /// True for any non-null instance, however empty its fields.
        /// </summary>
        public static implicit operator bool(TournamentCategory exists)
        {
            return exists != null;
        }

        /// <summary>
        /// Tag 1 with wire type 2 (length-delimited) gives the one-byte key (1&lt;&lt;3)|2 = 10,
        /// followed by the string's length and UTF-8 bytes; an empty string is skipped entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tournamentCategoryId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tournamentCategoryId
        {
            get { return _tournamentCategoryId; }
            set { _tournamentCategoryId = value; }
        }

        /// <summary>
        /// A null value is not written. When tag 2 is present, protobuf-net merges into the
        /// existing OperationStatus, or creates one and assigns it through this setter when the
        /// field is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"operationStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OperationStatus operationStatus
        {
            get { return _operationStatus; }
            set { _operationStatus = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nameId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nameId
        {
            get { return _nameId; }
            set { _nameId = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        /// <summary>
        /// No IsPacked is set, so each element gets its own key. Tag 5 with wire type 0 gives key
        /// (5&lt;&lt;3)|0 = 40, so the list [3, 5] encodes as 40, 3, 40, 5, four bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> points
        {
            get { return _points; }
        }

        /// <summary>
        /// With FixedSize and no packing, each float is written as key (6&lt;&lt;3)|5 = 53 plus 4
        /// bytes. A list of three values therefore costs 15 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"winnerSimulationConfiguration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> winnerSimulationConfiguration
        {
            get { return _winnerSimulationConfiguration; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"trophyIconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string trophyIconId
        {
            get { return _trophyIconId; }
            set { _trophyIconId = value; }
        }

        /// <summary>
        /// Encoded the same way as points, with key (8&lt;&lt;3)|0 = 64 in front of each element's
        /// varint; a negative element costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"hardCurrencyReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> hardCurrencyReward
        {
            get { return _hardCurrencyReward; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"categoryImageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string categoryImageId
        {
            get { return _categoryImageId; }
            set { _categoryImageId = value; }
        }

        /// <summary>
        /// Each string is written as its own length-delimited entry in list order, so an empty
        /// string still takes a slot and keeps the positions of the entries after it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"rewardChestClassIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> rewardChestClassIds
        {
            get { return _rewardChestClassIds; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"audioIDPreMatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string audioIDPreMatch
        {
            get { return _audioIDPreMatch; }
            set { _audioIDPreMatch = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"audioIDBreak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string audioIDBreak
        {
            get { return _audioIDBreak; }
            set { _audioIDBreak = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"audioIDSetWon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string audioIDSetWon
        {
            get { return _audioIDSetWon; }
            set { _audioIDSetWon = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"audioIDFinalSet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string audioIDFinalSet
        {
            get { return _audioIDFinalSet; }
            set { _audioIDFinalSet = value; }
        }

        /// <summary>
        /// Only the name audioIDGameSetmatch identifies this field in code; the wire uses only tag
        /// 15, the last tag whose key still fits in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"audioIDGameSetmatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string audioIDGameSetmatch
        {
            get { return _audioIDGameSetmatch; }
            set { _audioIDGameSetmatch = value; }
        }

        /// <summary>
        /// From tag 16 onward, the key needs two bytes: (16&lt;&lt;3)|2 = 130 becomes the varint
        /// bytes 0x82 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"audioIDYouWon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string audioIDYouWon
        {
            get { return _audioIDYouWon; }
            set { _audioIDYouWon = value; }
        }

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"audioIDYouLost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string audioIDYouLost
        {
            get { return _audioIDYouLost; }
            set { _audioIDYouLost = value; }
        }

        /// <summary>
        /// An ordered string list written with tag 18; the class does not tie its length to
        /// turnCount or any other field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name=@"audioIDBracket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> audioIDBracket
        {
            get { return _audioIDBracket; }
        }

        /// <summary>
        /// minRank and the other int settings use TwosComplement varints, so small positive values
        /// take one or two bytes while any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"minRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minRank
        {
            get { return _minRank; }
            set { _minRank = value; }
        }

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"starCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int starCount
        {
            get { return _starCount; }
            set { _starCount = value; }
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"weekDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weekDuration
        {
            get { return _weekDuration; }
            set { _weekDuration = value; }
        }

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"turnCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int turnCount
        {
            get { return _turnCount; }
            set { _turnCount = value; }
        }

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"groupCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int groupCount
        {
            get { return _groupCount; }
            set { _groupCount = value; }
        }

        /// <summary>
        /// groupCount and totalGroupParticipants are independent ints; nothing here checks that one
        /// divides the other or that either is non-zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"totalGroupParticipants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int totalGroupParticipants
        {
            get { return _totalGroupParticipants; }
            set { _totalGroupParticipants = value; }
        }

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"seedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int seedCount
        {
            get { return _seedCount; }
            set { _seedCount = value; }
        }

        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"playerInitialPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int playerInitialPosition
        {
            get { return _playerInitialPosition; }
            set { _playerInitialPosition = value; }
        }

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"setsGagnants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int setsGagnants
        {
            get { return _setsGagnants; }
            set { _setsGagnants = value; }
        }

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"tournamentCategoryConfigurationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tournamentCategoryConfigurationId
        {
            get { return _tournamentCategoryConfigurationId; }
            set { _tournamentCategoryConfigurationId = value; }
        }

        /// <summary>
        /// Written as a varint 0 or 1 under tag 29, and only when true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"tieBreakEnabledInLastSet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool tieBreakEnabledInLastSet
        {
            get { return _tieBreakEnabledInLastSet; }
            set { _tieBreakEnabledInLastSet = value; }
        }

        /// <summary>
        /// Tag 30 with wire type 5 gives key (30&lt;&lt;3)|5 = 245, a two-byte varint. A non-zero
        /// offset therefore costs 6 bytes, and 0 costs none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"trophyIconVerticalOffset", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float trophyIconVerticalOffset
        {
            get { return _trophyIconVerticalOffset; }
            set { _trophyIconVerticalOffset = value; }
        }

        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"trophyIconScale", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float trophyIconScale
        {
            get { return _trophyIconScale; }
            set { _trophyIconScale = value; }
        }

        /// <summary>
        /// Key (32&lt;&lt;3)|2 = 258 encodes as the two bytes 0x82 0x02, followed by the string's
        /// length and bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"audioIDMatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string audioIDMatch
        {
            get { return _audioIDMatch; }
            set { _audioIDMatch = value; }
        }

        #region IExtensible
        /// <summary>
        /// Returns the stored extension object, creating it only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
