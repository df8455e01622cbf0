using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    public partial class PlayerProfile
    {
        /// <summary>
        /// What a profile owns: staff, trainings, tactic decks and cards, chests, drinks, purchases and
        /// what it has seen of the offers and gifts.
        /// </summary>
        [Serializable]
        [ProtoContract(Name=@"Inventory")]
        public partial class Inventory : IExtensible
        {
            /// <summary>
            /// Every list here has only a getter. protobuf-net fills the list the initializer
            /// created, so that list must never be left null. Reading into an object that already
            /// holds entries appends to them rather than replacing them.
            /// </summary>
            [SerializeField]
            private List<StaffInstance> _inventoryStaff = new List<StaffInstance>();
            /// <summary>
            /// Field numbers are the stored identity of each member. Renumbering or reusing one
            /// misreads saved inventories, so new members need unused numbers.
            /// </summary>
            [ProtoMember(1, Name=@"inventoryStaff", DataFormat = DataFormat.Default)]
            public List<StaffInstance> inventoryStaff
            {
                get { return _inventoryStaff; }
            }

            [SerializeField]
            private List<TrainingInstance> _inventoryTrainings = new List<TrainingInstance>();
            [ProtoMember(2, Name=@"inventoryTrainings", DataFormat = DataFormat.Default)]
            public List<TrainingInstance> inventoryTrainings
            {
                get { return _inventoryTrainings; }
            }

            /// <summary>
            /// How many of the trainings are in progress now; it is not saved.
            /// </summary>
            public int trainingInProgressCount
            {
                // Each read builds a new list and scans every training, so cache the value rather
                // than reading it in a loop.
                get { return _inventoryTrainings.FindAll(t => t.status == TrainingInstance.Status.InProgress).Count; }
            }

            [SerializeField]
            private List<MatchTacticCardDeck> _matchTacticCardDecks = new List<MatchTacticCardDeck>();
            [ProtoMember(3, Name=@"matchTacticCardDecks", DataFormat = DataFormat.Default)]
            public List<MatchTacticCardDeck> matchTacticCardDecks
            {
                get { return _matchTacticCardDecks; }
            }

            /// <summary>
            /// The initializer and DefaultValue must stay equal. protobuf-net skips writing a value
            /// equal to DefaultValue, and on load the field keeps its initializer. With both at -1,
            /// a profile with no deck equipped writes nothing here and loads back as -1.
            /// </summary>
            [SerializeField]
            private int _equippedMatchTacticCardDeckIndex = -1;
            /// <summary>
            /// ZigZag keeps small negative indexes short on the wire. Changing to TwosComplement
            /// would misread indexes that are already stored.
            /// </summary>
            [ProtoMember(4, IsRequired = false, Name=@"equippedMatchTacticCardDeckIndex", DataFormat = DataFormat.ZigZag)]
            [DefaultValue(-1)]
            public int equippedMatchTacticCardDeckIndex
            {
                get { return _equippedMatchTacticCardDeckIndex; }
                set { _equippedMatchTacticCardDeckIndex = value; }
            }

            /// <summary>
            /// The same pairing rule applies here: a profile with 4 slots writes nothing and reads
            /// back 4 from the initializer. If only the initializer became 5, every stored 4 would
            /// load as 5.
            /// </summary>
            [SerializeField]
            private int _numberOfCardSlots = 4;
            [ProtoMember(5, IsRequired = false, Name=@"numberOfCardSlots", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(4)]
            public int numberOfCardSlots
            {
                get { return _numberOfCardSlots; }
                set { _numberOfCardSlots = value; }
            }

            /// <summary>
            /// A capacity of 1 is never written, so it comes back through the initializer. Keep the
            /// initializer and DefaultValue at the same number.
            /// </summary>
            [SerializeField]
            private int _trainingQueueCapacity = 1;
            [ProtoMember(6, IsRequired = false, Name=@"trainingQueueCapacity", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(1)]
            public int trainingQueueCapacity
            {
                get { return _trainingQueueCapacity; }
                set { _trainingQueueCapacity = value; }
            }

            [SerializeField]
            private int _energyDrinkCount = default(int);
            [ProtoMember(7, IsRequired = false, Name=@"energyDrinkCount", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int energyDrinkCount
            {
                get { return _energyDrinkCount; }
                set { _energyDrinkCount = value; }
            }

            [SerializeField]
            private List<TacticInstance> _tacticInstances = new List<TacticInstance>();
            [ProtoMember(8, Name=@"tacticInstances", DataFormat = DataFormat.Default)]
            public List<TacticInstance> tacticInstances
            {
                get { return _tacticInstances; }
            }

            [SerializeField]
            private List<ChestInstance> _availableChests = new List<ChestInstance>();
            [ProtoMember(9, Name=@"availableChests", DataFormat = DataFormat.Default)]
            public List<ChestInstance> availableChests
            {
                get { return _availableChests; }
            }

            /// <summary>
            /// FixedSize floats take four bytes on the wire. Changing the DataFormat would break
            /// reading rates that are already stored.
            /// </summary>
            [SerializeField]
            private float _energyGainRate = default(float);
            [ProtoMember(10, IsRequired = false, Name=@"energyGainRate", DataFormat = DataFormat.FixedSize)]
            [DefaultValue(default(float))]
            public float energyGainRate
            {
                get { return _energyGainRate; }
                set { _energyGainRate = value; }
            }

            [SerializeField]
            private float _energyLossRate = default(float);
            [ProtoMember(11, IsRequired = false, Name=@"energyLossRate", DataFormat = DataFormat.FixedSize)]
            [DefaultValue(default(float))]
            public float energyLossRate
            {
                get { return _energyLossRate; }
                set { _energyLossRate = value; }
            }

            [SerializeField]
            private List<StaffClassMeta> _staffClassMeta = new List<StaffClassMeta>();
            [ProtoMember(12, Name=@"staffClassMeta", DataFormat = DataFormat.Default)]
            public List<StaffClassMeta> staffClassMeta
            {
                get { return _staffClassMeta; }
            }

            [SerializeField]
            private List<TrainingClassMeta> _trainingClassMeta = new List<TrainingClassMeta>();
            [ProtoMember(13, Name=@"trainingClassMeta", DataFormat = DataFormat.Default)]
            public List<TrainingClassMeta> trainingClassMeta
            {
                get { return _trainingClassMeta; }
            }

            [SerializeField]
            private List<TacticClassMeta> _tacticClassMeta = new List<TacticClassMeta>();
            [ProtoMember(14, Name=@"tacticClassMeta", DataFormat = DataFormat.Default)]
            public List<TacticClassMeta> tacticClassMeta
            {
                get { return _tacticClassMeta; }
            }

            /// <summary>
            /// This list is not packed, so each entry is written with its own tag. Under
            /// TwosComplement a negative entry costs ten bytes. Turning on packing changes the wire
            /// layout.
            /// </summary>
            [SerializeField]
            private List<int> _TacticSlotMeta = new List<int>();
            [ProtoMember(15, Name=@"TacticSlotMeta", DataFormat = DataFormat.TwosComplement)]
            public List<int> TacticSlotMeta
            {
                get { return _TacticSlotMeta; }
            }

            [SerializeField]
            private List<SpecialOfferHistory> _listIDSpecialOffersBought = new List<SpecialOfferHistory>();
            [ProtoMember(16, Name=@"listIDSpecialOffersBought", DataFormat = DataFormat.Default)]
            public List<SpecialOfferHistory> listIDSpecialOffersBought
            {
                get { return _listIDSpecialOffersBought; }
            }

            /// <summary>
            /// This list and the one below hold the same type and are told apart only by field
            /// numbers 17 and 18. Swapping those numbers swaps the two histories in saved data.
            /// </summary>
            [SerializeField]
            private List<TimeSeenSpecialOffer> _listTimeFirstSeenSpecialOffer = new List<TimeSeenSpecialOffer>();
            [ProtoMember(17, Name=@"listTimeFirstSeenSpecialOffer", DataFormat = DataFormat.Default)]
            public List<TimeSeenSpecialOffer> listTimeFirstSeenSpecialOffer
            {
                get { return _listTimeFirstSeenSpecialOffer; }
            }

            [SerializeField]
            private List<TimeSeenSpecialOffer> _listTimeSeenSpecialOfferWorldMapPopup = new List<TimeSeenSpecialOffer>();
            [ProtoMember(18, Name=@"listTimeSeenSpecialOfferWorldMapPopup", DataFormat = DataFormat.Default)]
            public List<TimeSeenSpecialOffer> listTimeSeenSpecialOfferWorldMapPopup
            {
                get { return _listTimeSeenSpecialOfferWorldMapPopup; }
            }

            [SerializeField]
            private int _totalNumberOfDrinkUsed = default(int);
            [ProtoMember(19, IsRequired = false, Name=@"totalNumberOfDrinkUsed", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int totalNumberOfDrinkUsed
            {
                get { return _totalNumberOfDrinkUsed; }
                set { _totalNumberOfDrinkUsed = value; }
            }

            [SerializeField]
            private List<CommunityGiftHistory> _listIDCommunityGiftsUsed = new List<CommunityGiftHistory>();
            [ProtoMember(20, Name=@"listIDCommunityGiftsUsed", DataFormat = DataFormat.Default)]
            public List<CommunityGiftHistory> listIDCommunityGiftsUsed
            {
                get { return _listIDCommunityGiftsUsed; }
            }

            [SerializeField]
            private List<string> _nonConsumableIapList = new List<string>();
            [ProtoMember(21, Name=@"nonConsumableIapList", DataFormat = DataFormat.Default)]
            public List<string> nonConsumableIapList
            {
                get { return _nonConsumableIapList; }
            }

            [SerializeField]
            private List<LootPieceHistory> _lootPieceHistoryList = new List<LootPieceHistory>();
            [ProtoMember(22, Name=@"lootPieceHistoryList", DataFormat = DataFormat.Default)]
            public List<LootPieceHistory> lootPieceHistoryList
            {
                get { return _lootPieceHistoryList; }
            }

            /// <summary>
            /// Whether a training class has been seen.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"TrainingClassMeta")]
            public partial class TrainingClassMeta : IExtensible
            {
                [SerializeField]
                private string _trainingClassId = "";
                [ProtoMember(1, IsRequired = false, Name=@"trainingClassId", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string trainingClassId
                {
                    get { return _trainingClassId; }
                    set { _trainingClassId = value; }
                }

                [SerializeField]
                private int _seenStatus = default(int);
                [ProtoMember(2, IsRequired = false, Name=@"seenStatus", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int seenStatus
                {
                    get { return _seenStatus; }
                    set { _seenStatus = value; }
                }

                /// <summary>
                /// This keeps fields this class has no member for across a load and save. The same
                /// holds for each nested type below.
                /// </summary>
                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
            }

            /// <summary>
            /// Whether a tactic class, and its crafting, have been seen.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"TacticClassMeta")]
            public partial class TacticClassMeta : IExtensible
            {
                [SerializeField]
                private string _tacticClassId = "";
                [ProtoMember(1, IsRequired = false, Name=@"tacticClassId", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string tacticClassId
                {
                    get { return _tacticClassId; }
                    set { _tacticClassId = value; }
                }

                [SerializeField]
                private int _seenStatus = default(int);
                [ProtoMember(2, IsRequired = false, Name=@"seenStatus", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int seenStatus
                {
                    get { return _seenStatus; }
                    set { _seenStatus = value; }
                }

                /// <summary>
                /// A false value is not written and loads back as false through the initializer.
                /// </summary>
                [SerializeField]
                private bool _unseenCraftStatus = false;
                [ProtoMember(3, IsRequired = false, Name=@"unseenCraftStatus", DataFormat = DataFormat.Default)]
                [DefaultValue(false)]
                public bool unseenCraftStatus
                {
                    get { return _unseenCraftStatus; }
                    set { _unseenCraftStatus = value; }
                }

                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
            }

            /// <summary>
            /// Whether a staff class has been seen.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"StaffClassMeta")]
            public partial class StaffClassMeta : IExtensible
            {
                [SerializeField]
                private string _staffClassId = "";
                [ProtoMember(1, IsRequired = false, Name=@"staffClassId", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string staffClassId
                {
                    get { return _staffClassId; }
                    set { _staffClassId = value; }
                }

                [SerializeField]
                private int _seenStatus = default(int);
                [ProtoMember(2, IsRequired = false, Name=@"seenStatus", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int seenStatus
                {
                    get { return _seenStatus; }
                    set { _seenStatus = value; }
                }

                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
            }

            /// <summary>
            /// How many of a loot piece were collected, and whether it was opened.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"LootPieceHistory")]
            public partial class LootPieceHistory : IExtensible
            {
                [SerializeField]
                private string _lootPieceId = "";
                [ProtoMember(1, IsRequired = false, Name=@"lootPieceId", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string lootPieceId
                {
                    get { return _lootPieceId; }
                    set { _lootPieceId = value; }
                }

                [SerializeField]
                private int _lootPieceCount = default(int);
                [ProtoMember(2, IsRequired = false, Name=@"lootPieceCount", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int lootPieceCount
                {
                    get { return _lootPieceCount; }
                    set { _lootPieceCount = value; }
                }

                [SerializeField]
                private bool _lootPieceCollected = false;
                [ProtoMember(3, IsRequired = false, Name=@"lootPieceCollected", DataFormat = DataFormat.Default)]
                [DefaultValue(false)]
                public bool lootPieceCollected
                {
                    get { return _lootPieceCollected; }
                    set { _lootPieceCollected = value; }
                }

                [SerializeField]
                private int _lootPieceCountPrevious = default(int);
                [ProtoMember(4, IsRequired = false, Name=@"lootPieceCountPrevious", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int lootPieceCountPrevious
                {
                    get { return _lootPieceCountPrevious; }
                    set { _lootPieceCountPrevious = value; }
                }

                [SerializeField]
                private bool _lootPieceOpened = false;
                [ProtoMember(5, IsRequired = false, Name=@"lootPieceOpened", DataFormat = DataFormat.Default)]
                [DefaultValue(false)]
                public bool lootPieceOpened
                {
                    get { return _lootPieceOpened; }
                    set { _lootPieceOpened = value; }
                }

                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
            }

            /// <summary>
            /// How often a special offer was bought, and whether its popup was shown.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"SpecialOfferHistory")]
            public partial class SpecialOfferHistory : IExtensible
            {
                [SerializeField]
                private string _idSpecialOffer = "";
                [ProtoMember(1, IsRequired = false, Name=@"idSpecialOffer", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string idSpecialOffer
                {
                    get { return _idSpecialOffer; }
                    set { _idSpecialOffer = value; }
                }

                [SerializeField]
                private int _numberTimeBought = default(int);
                [ProtoMember(2, IsRequired = false, Name=@"numberTimeBought", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int numberTimeBought
                {
                    get { return _numberTimeBought; }
                    set { _numberTimeBought = value; }
                }

                [SerializeField]
                private bool _popUpDisplayedOnce = false;
                [ProtoMember(3, IsRequired = false, Name=@"popUpDisplayedOnce", DataFormat = DataFormat.Default)]
                [DefaultValue(false)]
                public bool popUpDisplayedOnce
                {
                    get { return _popUpDisplayedOnce; }
                    set { _popUpDisplayedOnce = value; }
                }

                [SerializeField]
                private string _offerCampaignId = "";
                [ProtoMember(4, IsRequired = false, Name=@"offerCampaignId", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string offerCampaignId
                {
                    get { return _offerCampaignId; }
                    set { _offerCampaignId = value; }
                }

                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
            }

            /// <summary>
            /// When a special offer was seen.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"TimeSeenSpecialOffer")]
            public partial class TimeSeenSpecialOffer : IExtensible
            {
                [SerializeField]
                private string _idSpecialOffer = "";
                [ProtoMember(1, IsRequired = false, Name=@"idSpecialOffer", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string idSpecialOffer
                {
                    get { return _idSpecialOffer; }
                    set { _idSpecialOffer = value; }
                }

                /// <summary>
                /// A FixedSize double takes eight bytes on the wire, whatever its value.
                /// </summary>
                [SerializeField]
                private double _seenTime = default(double);
                [ProtoMember(2, IsRequired = false, Name=@"seenTime", DataFormat = DataFormat.FixedSize)]
                [DefaultValue(default(double))]
                public double seenTime
                {
                    get { return _seenTime; }
                    set { _seenTime = value; }
                }

                [SerializeField]
                private string _offerCampaignId = "";
                [ProtoMember(3, IsRequired = false, Name=@"offerCampaignId", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string offerCampaignId
                {
                    get { return _offerCampaignId; }
                    set { _offerCampaignId = value; }
                }

                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
            }

            /// <summary>
            /// A community gift the profile got: its state, when it was seen, and what it overrides.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"CommunityGiftHistory")]
            public partial class CommunityGiftHistory : IExtensible
            {
                /// <summary>
                /// default(CommunityGiftState) would be 0, which names no member, so the field
                /// starts at AVAILABLE. DefaultValue matches it, so an AVAILABLE gift writes
                /// nothing here and reads back as AVAILABLE.
                /// </summary>
                [SerializeField]
                private CommunityGiftState _communityGiftState = CommunityGiftState.AVAILABLE;
                [ProtoMember(1, IsRequired = false, Name=@"communityGiftState", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(CommunityGiftState.AVAILABLE)]
                public CommunityGiftState communityGiftState
                {
                    get { return _communityGiftState; }
                    set { _communityGiftState = value; }
                }

                [SerializeField]
                private string _idCommunityGift = "";
                [ProtoMember(2, IsRequired = false, Name=@"idCommunityGift", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string idCommunityGift
                {
                    get { return _idCommunityGift; }
                    set { _idCommunityGift = value; }
                }

                [SerializeField]
                private bool _popUpDisplayedOnce = false;
                [ProtoMember(3, IsRequired = false, Name=@"popUpDisplayedOnce", DataFormat = DataFormat.Default)]
                [DefaultValue(false)]
                public bool popUpDisplayedOnce
                {
                    get { return _popUpDisplayedOnce; }
                    set { _popUpDisplayedOnce = value; }
                }

                [SerializeField]
                private string _giftCampaignId = "";
                [ProtoMember(4, IsRequired = false, Name=@"giftCampaignId", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string giftCampaignId
                {
                    get { return _giftCampaignId; }
                    set { _giftCampaignId = value; }
                }

                [SerializeField]
                private double _seenTime = default(double);
                [ProtoMember(5, IsRequired = false, Name=@"seenTime", DataFormat = DataFormat.FixedSize)]
                [DefaultValue(default(double))]
                public double seenTime
                {
                    get { return _seenTime; }
                    set { _seenTime = value; }
                }

                [SerializeField]
                private int _overrideDuration = default(int);
                [ProtoMember(6, IsRequired = false, Name=@"overrideDuration", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int overrideDuration
                {
                    get { return _overrideDuration; }
                    set { _overrideDuration = value; }
                }

                [SerializeField]
                private float _overrideDiscountAmount = default(float);
                [ProtoMember(7, IsRequired = false, Name=@"overrideDiscountAmount", DataFormat = DataFormat.FixedSize)]
                [DefaultValue(default(float))]
                public float overrideDiscountAmount
                {
                    get { return _overrideDiscountAmount; }
                    set { _overrideDiscountAmount = value; }
                }

                [SerializeField]
                private bool _staffCategoryOverride = false;
                [ProtoMember(8, IsRequired = false, Name=@"staffCategoryOverride", DataFormat = DataFormat.Default)]
                [DefaultValue(false)]
                public bool staffCategoryOverride
                {
                    get { return _staffCategoryOverride; }
                    set { _staffCategoryOverride = value; }
                }

                /// <summary>
                /// An initializer that differs from DefaultValue would turn a stored TENNIS_COACH
                /// into the new initializer after a reload.
                /// </summary>
                [SerializeField]
                private StaffCategory _staffCategoryType = StaffCategory.TENNIS_COACH;
                [ProtoMember(9, IsRequired = false, Name=@"staffCategoryType", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(StaffCategory.TENNIS_COACH)]
                public StaffCategory staffCategoryType
                {
                    get { return _staffCategoryType; }
                    set { _staffCategoryType = value; }
                }

                [SerializeField]
                private bool _trainingCategoryOverride = false;
                [ProtoMember(10, IsRequired = false, Name=@"trainingCategoryOverride", DataFormat = DataFormat.Default)]
                [DefaultValue(false)]
                public bool trainingCategoryOverride
                {
                    get { return _trainingCategoryOverride; }
                    set { _trainingCategoryOverride = value; }
                }

                /// <summary>
                /// Physical is not written and returns through the initializer. Keep the
                /// initializer and DefaultValue at the same member.
                /// </summary>
                [SerializeField]
                private TrainingCategory _trainingCategory = TrainingCategory.Physical;
                [ProtoMember(11, IsRequired = false, Name=@"trainingCategory", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(TrainingCategory.Physical)]
                public TrainingCategory trainingCategory
                {
                    get { return _trainingCategory; }
                    set { _trainingCategory = value; }
                }

                /// <summary>
                /// The ProtoEnum values are what is stored. Renumbering a member changes the state
                /// that saved gifts load with.
                /// </summary>
                [ProtoContract(Name=@"CommunityGiftState")]
                public enum CommunityGiftState
                {
                    [ProtoEnum(Name=@"AVAILABLE", Value=1)]
                    AVAILABLE = 1,

                    [ProtoEnum(Name=@"SHOWN", Value=2)]
                    SHOWN = 2,

                    [ProtoEnum(Name=@"OUTDATED", Value=3)]
                    OUTDATED = 3
                }

                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
            }

            /// <summary>
            /// Null check only, so callers can write if (!inventory).
            /// </summary>
            public static implicit operator bool(Inventory exists)
            {
                // This is a reference comparison, because the class defines no == or != of its
                // own.
                return exists != null;
            }

            /// <summary>
            /// Adds to result the staff whose status is one of the flags in status.
            /// </summary>
            public void GetStaffInstances(StaffInstance.Status status, List<StaffInstance> result)
            {
                // result is not cleared here, unlike the overload below. Repeated calls with the
                // same list accumulate matches, and duplicates if a staff member matches twice.
                foreach (StaffInstance staff in inventoryStaff)
                {
                    // status is a flag set: a staff member matches when it shares any flag with
                    // it. Passing 0 matches nobody, and combining flags widens the match.
                    if ((staff.status & status) != 0)
                        result.Add(staff);
                }
            }

            /// <summary>
            /// Fills result, cleared first, with the staff of category whose status is one of the
            /// flags in status.
            /// </summary>
            public void GetStaffInstances(StaffInstance.Status status, StaffCategory category, List<StaffInstance> result)
            {
                // Clearing first means a reused list holds only this call's matches.
                result.Clear();
                foreach (StaffInstance staff in inventoryStaff)
                {
                    // category must match exactly, while status is tested by shared flags as in
                    // the overload above.
                    if (staff.category == category && (staff.status & status) != 0)
                        result.Add(staff);
                }
            }

            /// <summary>
            /// The staff member of the class staffClassId, or null when none is in the inventory.
            /// </summary>
            public StaffInstance GetStaffInstance(string staffClassId)
            {
                // Find returns the first match in list order, so later staff with the same class
                // id are never returned. The comparison is ordinal string equality, and a null id
                // matches only staff whose id is also null.
                return inventoryStaff.Find(staff => staff.staffClassId == staffClassId);
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
