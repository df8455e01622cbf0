/*
 * Defines four protobuf-net message contracts. The first is a ranking entry that ties a profile to
 * a tournament, a season, a turn count and a score. The second holds seven integers named for win
 * and loss margins, the third a star count with a list of integers, and the fourth a turn with a
 * list of matches and a flag. Each class keeps its values in private [SerializeField] fields so
 * Unity can serialize them, while the public properties carry the ProtoMember tags, so both
 * serializers read and write the same storage. Each also has an implicit bool conversion for null
 * checks and an IExtensible hook that keeps unknown tags through a read and rewrite.
 */
using LorriTra.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name = @"TournamentRanking")]
	public partial class TournamentRanking : IExtensible
	{
		/// <summary>
		/// Holds the fields protobuf-net reads whose tags this class does not declare; it stays
		/// null until GetExtensionObject is called with createIfMissing set.
		/// </summary>
		private IExtension extensionObject;

        /// <summary>
        /// Each initializer equals the [DefaultValue] on its property. protobuf-net skips writing a
        /// value equal to its default, so a reader that meets an omitted field keeps this
        /// initializer; changing one side without the other makes omitted fields read back
        /// differently.
        /// </summary>
        [SerializeField]
        private string _tournamentId = "";

        [SerializeField]
        private string _tournamentDefinitionId = "";

        [SerializeField]
        private int _seasonNumber = 0;

        /// <summary>
        /// Starts null, so a ranking without a profile writes no tag 4 at all.
        /// </summary>
        [SerializeField]
        private PlayerProfileId _profileId = null;

        [SerializeField]
        private int _turnPassed = 0;

        [SerializeField]
        private int _score = 0;

        /// <summary>
        /// Makes if (ranking) true for any non-null instance, whatever its field values, and false
        /// for null. The != here compares the reference with null and does not call back into this
        /// operator.
        /// </summary>
        public static implicit operator bool(TournamentRanking exists)
        {
            return exists != null;
        }


		/// <summary>
		/// Tag numbers are each field's identity on the wire; renumbering or reusing one makes
		/// stored data decode into the wrong property.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"tournamentId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tournamentId
        {
            get { return _tournamentId; }
            set { _tournamentId = value; }
        }



		[ProtoMember(2, IsRequired = false, Name=@"tournamentDefinitionId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tournamentDefinitionId
        {
            get { return _tournamentDefinitionId; }
            set { _tournamentDefinitionId = value; }
        }



		/// <summary>
		/// TwosComplement writes a plain varint: small non-negative numbers take a byte or two,
		/// while any negative value takes ten bytes.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"seasonNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int seasonNumber
        {
            get { return _seasonNumber; }
            set { _seasonNumber = value; }
        }



		[ProtoMember(4, IsRequired = false, Name=@"profileId", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public PlayerProfileId profileId
        {
            get { return _profileId as PlayerProfileId; }
            set { _profileId = value; }
        }



		[ProtoMember(5, IsRequired = false, Name=@"turnPassed", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int turnPassed
        {
            get { return _turnPassed; }
            set { _turnPassed = value; }
        }



		[ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }


		/// <summary>
		/// Hands protobuf-net this instance's store for unknown tags. With createIfMissing false it
		/// returns the current value, which is null if nothing was kept; with true it allocates the
		/// store into extensionObject on first use and returns it.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

	[Serializable, ProtoContract(Name = @"TournamentresultProbability")]
	public partial class TournamentresultProbability : IExtensible
	{
		private IExtension extensionObject;

        /// <summary>
        /// All seven counters start at 0, like their declared defaults, so zero counters take no
        /// bytes on the wire.
        /// </summary>
        [SerializeField]
        private int _tlPlayerOverNPC = 0;

        [SerializeField]
        private int _easyVictory = 0;

        [SerializeField]
        private int _normalVictory = 0;

        [SerializeField]
        private int _tightVictory = 0;

        [SerializeField]
        private int _easyDefeat = 0;

        [SerializeField]
        private int _normalDefeat = 0;

        [SerializeField]
        private int _tightDefeat = 0;

        public static implicit operator bool(TournamentresultProbability exists)
        {
            return exists != null;
        }


		/// <summary>
		/// Tags 1 to 7 follow declaration order; a new member needs an unused tag.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"tlPlayerOverNPC", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int tlPlayerOverNPC
        {
            get { return _tlPlayerOverNPC; }
            set { _tlPlayerOverNPC = value; }
        }



		[ProtoMember(2, IsRequired = false, Name=@"easyVictory", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int easyVictory
        {
            get { return _easyVictory; }
            set { _easyVictory = value; }
        }



		[ProtoMember(3, IsRequired = false, Name=@"normalVictory", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int normalVictory
        {
            get { return _normalVictory; }
            set { _normalVictory = value; }
        }



		[ProtoMember(4, IsRequired = false, Name=@"tightVictory", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int tightVictory
        {
            get { return _tightVictory; }
            set { _tightVictory = value; }
        }



		[ProtoMember(5, IsRequired = false, Name=@"easyDefeat", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int easyDefeat
        {
            get { return _easyDefeat; }
            set { _easyDefeat = value; }
        }



		[ProtoMember(6, IsRequired = false, Name=@"normalDefeat", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int normalDefeat
        {
            get { return _normalDefeat; }
            set { _normalDefeat = value; }
        }



		[ProtoMember(7, IsRequired = false, Name=@"tightDefeat", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int tightDefeat
        {
            get { return _tightDefeat; }
            set { _tightDefeat = value; }
        }


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

	[Serializable, ProtoContract(Name = @"TournamentRoundProbabilityModifier")]
	public partial class TournamentRoundProbabilityModifier : IExtensible
	{
		private IExtension extensionObject;

        [SerializeField]
        private int _numStarsTournament = 0;

        /// <summary>
        /// Created empty and exposed only through a getter, so callers and protobuf-net add to this
        /// one list instead of replacing it; a new instance never has a null list here.
        /// </summary>
        [SerializeField]
        private List<int> _probabilities = new List<int>();

        public static implicit operator bool(TournamentRoundProbabilityModifier exists)
        {
            return exists != null;
        }


		[ProtoMember(1, IsRequired = false, Name=@"numStarsTournament", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int numStarsTournament
        {
            get { return _numStarsTournament; }
            set { _numStarsTournament = value; }
        }

		/// <summary>
		/// Repeated field: protobuf-net appends each element it reads, so deserializing into an
		/// instance that already holds values keeps the old values first. It is not marked
		/// IsPacked, so every element carries its own tag.
		/// </summary>
		[ProtoMember(2, Name=@"probabilities", DataFormat = DataFormat.TwosComplement)]
        public List<int> probabilities
        {
            get { return _probabilities; }
        }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

	[Serializable, ProtoContract(Name = @"TournamentTurn")]
	public partial class TournamentTurn : IExtensible
	{
		private IExtension extensionObject;

        [SerializeField]
        private List<TournamentMatch> _matches = new List<TournamentMatch>();

        [SerializeField]
        private bool _isGroupTurn = false;

        public static implicit operator bool(TournamentTurn exists)
        {
            return exists != null;
        }


		/// <summary>
		/// Each TournamentMatch is written as its own embedded message in list order; an empty list
		/// writes nothing.
		/// </summary>
		[ProtoMember(1, Name=@"matches", DataFormat = DataFormat.Default)]
        public List<TournamentMatch> matches
        {
            get { return _matches; }
        }



		/// <summary>
		/// Only true is written, since false equals the default.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"isGroupTurn", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool isGroupTurn
        {
            get { return _isGroupTurn; }
            set { _isGroupTurn = value; }
        }


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
