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
        /// What one profile earned from a match, a tournament or a level-up, entry by entry.
        /// </summary>
        [Serializable]
        [ProtoContract(Name=@"PlayerEarning")]
        public partial class PlayerEarning : IExtensible
        {
            /// <summary>
            /// GetEarning matches on this key. Null is the default and is not written.
            /// </summary>
            [SerializeField]
            private PlayerProfileId _playerProfileId = null;
            [ProtoMember(1, IsRequired = false, Name=@"playerProfileId", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public PlayerProfileId playerProfileId
            {
                get { return _playerProfileId; }
                set { _playerProfileId = value; }
            }

            /// <summary>
            /// Each currency detail stays null until its first entry is added. The Get methods
            /// treat null as 0.
            /// </summary>
            [SerializeField]
            private PlayerEarningDetail _softCurrency = null;
            [ProtoMember(2, IsRequired = false, Name=@"softCurrency", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public PlayerEarningDetail softCurrency
            {
                get { return _softCurrency; }
                set { _softCurrency = value; }
            }

            [SerializeField]
            private PlayerEarningDetail _hardCurrency = null;
            [ProtoMember(3, IsRequired = false, Name=@"hardCurrency", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public PlayerEarningDetail hardCurrency
            {
                get { return _hardCurrency; }
                set { _hardCurrency = value; }
            }

            [SerializeField]
            private PlayerEarningDetail _experience = null;
            [ProtoMember(4, IsRequired = false, Name=@"experience", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public PlayerEarningDetail experience
            {
                get { return _experience; }
                set { _experience = value; }
            }

            /// <summary>
            /// false is the default and is not written.
            /// </summary>
            [SerializeField]
            private bool _collected = false;
            [ProtoMember(5, IsRequired = false, Name=@"collected", DataFormat = DataFormat.Default)]
            [DefaultValue(false)]
            public bool collected
            {
                get { return _collected; }
                set { _collected = value; }
            }

            [SerializeField]
            private PlayerEventEarningDetail _eventCurrency = null;
            [ProtoMember(6, IsRequired = false, Name=@"eventCurrency", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public PlayerEventEarningDetail eventCurrency
            {
                get { return _eventCurrency; }
                set { _eventCurrency = value; }
            }

            /// <summary>
            /// The entries of one currency.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"PlayerEarningDetail")]
            public partial class PlayerEarningDetail : IExtensible
            {
                /// <summary>
                /// Several entries may share a key. They are kept apart, and Sum adds them all.
                /// </summary>
                [SerializeField]
                private List<PlayerEarningDetailEntry> _currency = new List<PlayerEarningDetailEntry>();
                [ProtoMember(1, Name=@"currency", DataFormat = DataFormat.Default)]
                public List<PlayerEarningDetailEntry> currency
                {
                    get { return _currency; }
                }

                /// <summary>
                /// An amount earned for one reason.
                /// </summary>
                [Serializable]
                [ProtoContract(Name=@"PlayerEarningDetailEntry")]
                public partial class PlayerEarningDetailEntry : IExtensible
                {
                    [SerializeField]
                    private EarningType _key = EarningType.BASE_REWARD;
                    [ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = DataFormat.TwosComplement)]
                    [DefaultValue(EarningType.BASE_REWARD)]
                    public EarningType key
                    {
                        get { return _key; }
                        set { _key = value; }
                    }

                    [SerializeField]
                    private int _value = default(int);
                    [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
                    [DefaultValue(default(int))]
                    public int value
                    {
                        get { return _value; }
                        set { _value = value; }
                    }

                    /// <summary>
                    /// Sum adds only value. value2 is stored but never counted in the totals here.
                    /// </summary>
                    [SerializeField]
                    private int _value2 = default(int);
                    [ProtoMember(3, IsRequired = false, Name=@"value2", DataFormat = DataFormat.TwosComplement)]
                    [DefaultValue(default(int))]
                    public int value2
                    {
                        get { return _value2; }
                        set { _value2 = value; }
                    }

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

            /// <summary>
            /// The live-event currency entries.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"PlayerEventEarningDetail")]
            public partial class PlayerEventEarningDetail : IExtensible
            {
                [SerializeField]
                private List<PlayerEventEarningDetailEntry> _currency = new List<PlayerEventEarningDetailEntry>();
                [ProtoMember(1, Name=@"currency", DataFormat = DataFormat.Default)]
                public List<PlayerEventEarningDetailEntry> currency
                {
                    get { return _currency; }
                }

                /// <summary>
                /// An amount of one event's currency.
                /// </summary>
                [Serializable]
                [ProtoContract(Name=@"PlayerEventEarningDetailEntry")]
                public partial class PlayerEventEarningDetailEntry : IExtensible
                {
                    [SerializeField]
                    private string _eventID = "";
                    [ProtoMember(1, IsRequired = false, Name=@"eventID", DataFormat = DataFormat.Default)]
                    [DefaultValue("")]
                    public string eventID
                    {
                        get { return _eventID; }
                        set { _eventID = value; }
                    }

                    [SerializeField]
                    private int _value = default(int);
                    [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
                    [DefaultValue(default(int))]
                    public int value
                    {
                        get { return _value; }
                        set { _value = value; }
                    }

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

            /// <summary>
            /// Null check only, so callers can write if (!playerEarning).
            /// </summary>
            public static implicit operator bool(PlayerEarning exists)
            {
                // A reference test, because PlayerEarning does not overload ==.
                return exists != null;
            }

            /// <summary>
            /// The earning of profileId in earnings; with createIfMissing, an empty one is added when
            /// there is none, otherwise null is returned.
            /// </summary>
            public static PlayerEarning GetEarning(List<PlayerEarning> earnings, PlayerProfileId profileId, bool createIfMissing)
            {
                // Matches with PlayerProfileId's == operator, and the first match wins. Throws if
                // earnings is null.
                PlayerEarning earning = earnings.Find(e => e.playerProfileId == profileId);
                // Without createIfMissing, a missing profile gives null and earnings is left
                // unchanged.
                if (earning == null && createIfMissing)
                {
                    earning = new PlayerEarning() { playerProfileId = profileId };
                    // The new earning goes into the caller's list, so the list changes as a side
                    // effect.
                    earnings.Add(earning);
                }
                return earning;
            }

            public void AddSoftCurrencyEntry(EarningType key, int value)
            {
                // Passes the backing field by ref so that a detail created on first use lands in
                // the field. A property cannot be passed by ref.
                AddEntry(ref _softCurrency, key, value);
            }

            public void AddHardCurrencyEntry(EarningType key, int value)
            {
                AddEntry(ref _hardCurrency, key, value);
            }

            public void AddExperienceEntry(EarningType key, int value)
            {
                AddEntry(ref _experience, key, value);
            }

            /// <summary>
            /// Replaces the experience entries with one match experience entry of value.
            /// </summary>
            public void SetExperience(int value)
            {
                // Clearing first drops every earlier experience entry, whatever its key. For
                // example, entries of 10 and 5 followed by SetExperience(30) give GetExperience
                // 30, not 45.
                experience = null;
                AddEntry(ref _experience, EarningType.MATCH_EXPERIENCE_REWARD, value);
            }

            public void AddEventCurrencyEntry(PlayerEventEarningDetail.PlayerEventEarningDetailEntry entry)
            {
                if (eventCurrency == null)
                    eventCurrency = new PlayerEventEarningDetail();
                // The entry object is added, not copied. Two entries for the same eventID stay
                // separate, and GetEventCurrency adds them together.
                eventCurrency.currency.Add(entry);
            }

            public int GetSoftCurrency()
            {
                return Sum(softCurrency);
            }

            public int GetHardCurrency()
            {
                return Sum(hardCurrency);
            }

            public int GetExperience()
            {
                return Sum(experience);
            }

            /// <summary>
            /// The total earned of the currency of the live event eventID.
            /// </summary>
            public int GetEventCurrency(string eventID)
            {
                int total = 0;
                if (eventCurrency != null)
                {
                    foreach (PlayerEventEarningDetail.PlayerEventEarningDetailEntry entry in eventCurrency.currency)
                    {
                        // String == is ordinal and case-sensitive. Entries of 20 and 5 under one
                        // id give 25, and an id differing only in case counts nothing.
                        if (entry.eventID == eventID)
                            total += entry.value;
                    }
                }
                // Returns 0 when eventCurrency is null or no entry matches.
                return total;
            }

            static void AddEntry(ref PlayerEarningDetail detail, EarningType key, int value)
            {
                // Created lazily, so a currency with no entries keeps its member null and off the
                // wire.
                if (detail == null)
                    detail = new PlayerEarningDetail();
                detail.currency.Add(new PlayerEarningDetail.PlayerEarningDetailEntry() { key = key, value = value });
            }

            static int Sum(PlayerEarningDetail detail)
            {
                int total = 0;
                if (detail != null)
                {
                    // Plain int addition with no overflow check, so in the default unchecked
                    // context a total past int.MaxValue wraps negative. Entries of 100 and 50
                    // under any keys give 150.
                    foreach (PlayerEarningDetail.PlayerEarningDetailEntry entry in detail.currency)
                        total += entry.value;
                }
                // Returns 0 for a null detail or an empty list.
                return total;
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
