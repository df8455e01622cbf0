using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// A player's or an NPC's profile: identity, personal data, currencies, gameplay state, skills
    /// and inventory.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"PlayerProfile")]
    public partial class PlayerProfile : IExtensible
    {
        /// <summary>
        /// The null initializers run first and are then overwritten by the constructor.
        /// protobuf-net runs that constructor before it reads, so the parts start non-null after
        /// both new and a read.
        /// </summary>
        [SerializeField]
        private PlayerProfileId _id = null;
        /// <summary>
        /// id is the one part the constructor does not create; it stays null until assigned or
        /// read.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PlayerProfileId id
        {
            get { return _id; }
            set { _id = value; }
        }

        [SerializeField]
        private PersonalInformation _personal = null;
        [ProtoMember(2, IsRequired = false, Name=@"personal", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PersonalInformation personal
        {
            get { return _personal; }
            set { _personal = value; }
        }

        [SerializeField]
        private CurrencyState _currency = null;
        [ProtoMember(3, IsRequired = false, Name=@"currency", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CurrencyState currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        [SerializeField]
        private GameplayState _gameplay = null;
        [ProtoMember(4, IsRequired = false, Name=@"gameplay", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GameplayState gameplay
        {
            get { return _gameplay; }
            set { _gameplay = value; }
        }

        [SerializeField]
        private Skills _skills = null;
        [ProtoMember(5, IsRequired = false, Name=@"skills", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Skills skills
        {
            get { return _skills; }
            set { _skills = value; }
        }

        [SerializeField]
        private OperationStatus _operation = null;
        [ProtoMember(6, IsRequired = false, Name=@"operation", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OperationStatus operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        [SerializeField]
        private Inventory _inventory = null;
        [ProtoMember(7, IsRequired = false, Name=@"inventory", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Inventory inventory
        {
            get { return _inventory; }
            set { _inventory = value; }
        }

        [SerializeField]
        private string _playStyle = "";
        /// <summary>
        /// Field numbers jump from 7 to 20. Numbers 8 to 19 in incoming data have no member and go
        /// to the extension object. From 16 up a tag takes two bytes: (20 &lt;&lt; 3) | 2 = 162
        /// needs a two-byte varint.
        /// </summary>
        [ProtoMember(20, IsRequired = false, Name=@"playStyle", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playStyle
        {
            get { return _playStyle; }
            set { _playStyle = value; }
        }

        /// <summary>
        /// potential, the ranks and retirementAge default to 0, and a 0 is not written, so an unset
        /// value and an explicit 0 read back alike.
        /// </summary>
        [SerializeField]
        private int _potential = default(int);
        [ProtoMember(21, IsRequired = false, Name=@"potential", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int potential
        {
            get { return _potential; }
            set { _potential = value; }
        }

        [SerializeField]
        private int _potentialRank = default(int);
        [ProtoMember(22, IsRequired = false, Name=@"potentialRank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int potentialRank
        {
            get { return _potentialRank; }
            set { _potentialRank = value; }
        }

        [SerializeField]
        private int _currentPotentialRank = default(int);
        [ProtoMember(23, IsRequired = false, Name=@"currentPotentialRank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int currentPotentialRank
        {
            get { return _currentPotentialRank; }
            set { _currentPotentialRank = value; }
        }

        [SerializeField]
        private int _retirementAge = default(int);
        [ProtoMember(24, IsRequired = false, Name=@"retirementAge", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int retirementAge
        {
            get { return _retirementAge; }
            set { _retirementAge = value; }
        }

        [SerializeField]
        private string _potentialRankTemplate = "";
        [ProtoMember(25, IsRequired = false, Name=@"potentialRankTemplate", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string potentialRankTemplate
        {
            get { return _potentialRankTemplate; }
            set { _potentialRankTemplate = value; }
        }

        [SerializeField]
        private int _maxRankAttained = default(int);
        [ProtoMember(26, IsRequired = false, Name=@"maxRankAttained", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxRankAttained
        {
            get { return _maxRankAttained; }
            set { _maxRankAttained = value; }
        }

        [SerializeField]
        private NPCWinTag _npcWinTag = NPCWinTag.NoNPCWinTag;
        [ProtoMember(27, IsRequired = false, Name=@"npcWinTag", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(NPCWinTag.NoNPCWinTag)]
        public NPCWinTag npcWinTag
        {
            get { return _npcWinTag; }
            set { _npcWinTag = value; }
        }

        [SerializeField]
        private bool _isASpecialNPC = false;
        [ProtoMember(28, IsRequired = false, Name=@"isASpecialNPC", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool isASpecialNPC
        {
            get { return _isASpecialNPC; }
            set { _isASpecialNPC = value; }
        }

        /// <summary>
        /// The default is -1, not 0: -1 is never written and an absent field reads as -1, while 0
        /// is written like any other value. Any other negative value takes ten bytes on the wire.
        /// </summary>
        [SerializeField]
        private int _overridingSeed = -1;
        [ProtoMember(29, IsRequired = false, Name=@"overridingSeed", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1)]
        public int overridingSeed
        {
            get { return _overridingSeed; }
            set { _overridingSeed = value; }
        }

        /// <summary>
        /// A new profile has its parts, so callers fill personal, gameplay or inventory directly;
        /// the id is set by whoever creates the profile.
        /// </summary>
        public PlayerProfile()
        {
            // These assignments replace the null initializers. Without them, reading data that
            // lacks, say, personal would leave it null, and profile.personal.firstName would
            // throw.
            personal = new PersonalInformation();
            currency = new CurrencyState();
            gameplay = new GameplayState();
            skills = new Skills();
            operation = new OperationStatus();
            inventory = new Inventory();
        }

        /// <summary>
        /// Null check only, so callers can write if (!profile).
        /// </summary>
        public static implicit operator bool(PlayerProfile exists)
        {
            return exists != null;
        }

        /// <summary>
        /// Unknown fields, any numbered 8 to 19 included, are held here and written back out on
        /// save.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
