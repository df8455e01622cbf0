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
        /// Soft and hard currency, experience and level of a profile, with the earnings of each level-up
        /// and the currencies of live events.
        /// </summary>
        [Serializable]
        [ProtoContract(Name=@"CurrencyState")]
        public partial class CurrencyState : IExtensible
        {
            /// <summary>
            /// Balances are plain ints, varint encoded. 0 is not written, so an unset balance reads
            /// back as 0.
            /// </summary>
            [SerializeField]
            private int _softCurrency = default(int);
            [ProtoMember(1, IsRequired = false, Name=@"softCurrency", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int softCurrency
            {
                get { return _softCurrency; }
                set { _softCurrency = value; }
            }

            [SerializeField]
            private int _hardCurrency = default(int);
            [ProtoMember(2, IsRequired = false, Name=@"hardCurrency", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int hardCurrency
            {
                get { return _hardCurrency; }
                set { _hardCurrency = value; }
            }

            [SerializeField]
            private int _experience = default(int);
            [ProtoMember(3, IsRequired = false, Name=@"experience", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int experience
            {
                get { return _experience; }
                set { _experience = value; }
            }

            [SerializeField]
            private int _experienceLevel = default(int);
            [ProtoMember(4, IsRequired = false, Name=@"experienceLevel", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int experienceLevel
            {
                get { return _experienceLevel; }
                set { _experienceLevel = value; }
            }

            /// <summary>
            /// There is at most one entry per level as long as entries are only added through
            /// SetLevelUpEarningForLevel. Entries stay in the order they were added, not sorted by
            /// level.
            /// </summary>
            [SerializeField]
            private List<LevelUpEarning> _levelupEarnings = new List<LevelUpEarning>();
            [ProtoMember(5, Name=@"levelupEarnings", DataFormat = DataFormat.Default)]
            public List<LevelUpEarning> levelupEarnings
            {
                get { return _levelupEarnings; }
            }

            /// <summary>
            /// Stored beside softCurrency as a plain string. Nothing in this class recomputes it
            /// when softCurrency changes, and the same holds for the other three hash members.
            /// </summary>
            [SerializeField]
            private string _softCurrencyHash = "";
            [ProtoMember(6, IsRequired = false, Name=@"softCurrencyHash", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string softCurrencyHash
            {
                get { return _softCurrencyHash; }
                set { _softCurrencyHash = value; }
            }

            [SerializeField]
            private string _hardCurrencyHash = "";
            [ProtoMember(7, IsRequired = false, Name=@"hardCurrencyHash", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string hardCurrencyHash
            {
                get { return _hardCurrencyHash; }
                set { _hardCurrencyHash = value; }
            }

            [SerializeField]
            private string _experienceHash = "";
            [ProtoMember(8, IsRequired = false, Name=@"experienceHash", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string experienceHash
            {
                get { return _experienceHash; }
                set { _experienceHash = value; }
            }

            [SerializeField]
            private string _experienceLevelHash = "";
            [ProtoMember(9, IsRequired = false, Name=@"experienceLevelHash", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string experienceLevelHash
            {
                get { return _experienceLevelHash; }
                set { _experienceLevelHash = value; }
            }

            /// <summary>
            /// Nothing here stops two entries from having the same currencyEventID.
            /// </summary>
            [SerializeField]
            private List<InGameEventCurrency> _inGameEventCurrencies = new List<InGameEventCurrency>();
            [ProtoMember(10, Name=@"inGameEventCurrencies", DataFormat = DataFormat.Default)]
            public List<InGameEventCurrency> inGameEventCurrencies
            {
                get { return _inGameEventCurrencies; }
            }

            /// <summary>
            /// What reaching a level earned.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"LevelUpEarning")]
            public partial class LevelUpEarning : IExtensible
            {
                [SerializeField]
                private int _level = default(int);
                [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int level
                {
                    get { return _level; }
                    set { _level = value; }
                }

                /// <summary>
                /// Null is the default and is not written, so an entry can exist with no earning.
                /// </summary>
                [SerializeField]
                private PlayerEarning _earnings = null;
                [ProtoMember(2, IsRequired = false, Name=@"earnings", DataFormat = DataFormat.Default)]
                [DefaultValue(null)]
                public PlayerEarning earnings
                {
                    get { return _earnings; }
                    set { _earnings = value; }
                }

                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
            }

            /// <summary>
            /// The amount held of one live event's currency.
            /// </summary>
            [Serializable]
            [ProtoContract(Name=@"InGameEventCurrency")]
            public partial class InGameEventCurrency : IExtensible
            {
                [SerializeField]
                private string _currencyEventID = "";
                [ProtoMember(1, IsRequired = false, Name=@"currencyEventID", DataFormat = DataFormat.Default)]
                [DefaultValue("")]
                public string currencyEventID
                {
                    get { return _currencyEventID; }
                    set { _currencyEventID = value; }
                }

                [SerializeField]
                private int _amount = default(int);
                [ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = DataFormat.TwosComplement)]
                [DefaultValue(default(int))]
                public int amount
                {
                    get { return _amount; }
                    set { _amount = value; }
                }

                /// <summary>
                /// A plain list: lookups are linear and nothing here rejects a repeated id.
                /// </summary>
                [SerializeField]
                private List<string> _initialAmountReceivedFromEventIDs = new List<string>();
                [ProtoMember(3, Name=@"initialAmountReceivedFromEventIDs", DataFormat = DataFormat.Default)]
                public List<string> initialAmountReceivedFromEventIDs
                {
                    get { return _initialAmountReceivedFromEventIDs; }
                }

                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
            }

            /// <summary>
            /// Null check only, so callers can write if (!currencyState).
            /// </summary>
            public static implicit operator bool(CurrencyState exists)
            {
                // A reference test, because CurrencyState does not overload ==.
                return exists != null;
            }

            /// <summary>
            /// The earning recorded for reaching level, or null when none is.
            /// </summary>
            public PlayerEarning GetLevelUpEarningForLevel(int level)
            {
                // Find returns the first entry with this level, so a later duplicate is never
                // read. The result is null both when the level has no entry and when its entry
                // holds null.
                LevelUpEarning entry = levelupEarnings.Find(e => e.level == level);
                return entry != null ? entry.earnings : null;
            }

            /// <summary>
            /// Records earning for reaching level, replacing the one recorded before.
            /// </summary>
            public void SetLevelUpEarningForLevel(int level, PlayerEarning earning)
            {
                LevelUpEarning entry = levelupEarnings.Find(e => e.level == level);
                // Only the first matching entry is updated. A new level is appended at the end of
                // the list.
                if (entry == null)
                {
                    entry = new LevelUpEarning() { level = level };
                    levelupEarnings.Add(entry);
                }
                // Stores the reference, so later changes to earning show up here. Passing null
                // keeps the entry, and the getter then returns null for that level.
                entry.earnings = earning;
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
