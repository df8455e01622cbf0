/*
 * Declares protobuf-net message contracts for ad rewards, ad-unit scheduling and AI opponent
 * settings, each as a plain class that Unity can also serialize. Every class has the same shape: a
 * parameterless constructor, an implicit bool conversion that tests for null, private backing
 * fields with initial values, public properties tagged with wire field numbers, and a slot for
 * undeclared fields. protobuf-net reads and writes through the properties, while Unity's
 * serializer uses the same private fields, so both serializers share one storage location per
 * value. Nothing here validates ranges or relationships between fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra.DataModel
{
    /// <summary>
    /// [Serializable] lets Unity store instances nested inside other serialized objects. The
    /// ProtoContract name fixes the message name used for schema purposes, independently of the C#
    /// class name.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AdsPostMatchAdditionalReward")]
    public class AdsPostMatchAdditionalReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates the instance through this constructor and then fills it from the
        /// wire. Fields missing from the input keep their field initializers.
        /// </summary>
        public AdsPostMatchAdditionalReward() {}
        /// <summary>
        /// Lets callers write if (reward) as a null check. An instance whose fields are all zero
        /// still converts to true, so this does not show whether any data was decoded.
        /// </summary>
        public static implicit operator bool (AdsPostMatchAdditionalReward exists)
        {
            return exists != null;
        }
        
        /// <summary>
        /// SerializeField exposes the private field to Unity serialization, which bypasses the
        /// property. Unity matches stored data by field name, so renaming this field drops
        /// previously saved values.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _easyVictory = default(int);
        /// <summary>
        /// Tag 2 is this value's identity on the wire, and changing it breaks already encoded data.
        /// With IsRequired false and a DefaultValue of 0, protobuf-net does not write a zero, and
        /// the reader leaves the initializer 0 in place, so absent and zero look the same. Tag 1 is
        /// not bound to any member here; an incoming tag-1 field goes to the extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"easyVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int easyVictory
        {
            get { return _easyVictory; }
            set { _easyVictory = value; }
        }
        [UnityEngine.SerializeField]
        private int _normalVictory = default(int);
        /// <summary>
        /// TwosComplement is a plain varint. For example, 5 takes one byte and 300 takes two, but
        /// any negative value takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"normalVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int normalVictory
        {
            get { return _normalVictory; }
            set { _normalVictory = value; }
        }
        [UnityEngine.SerializeField]
        private int _tightVictory = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tightVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tightVictory
        {
            get { return _tightVictory; }
            set { _tightVictory = value; }
        }
        /// <summary>
        /// Stores wire fields whose tags match no member. Decoding data that has extra tags and
        /// encoding it again keeps those fields instead of losing them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation used by protobuf-net. Extensible.GetExtensionObject
        /// creates the storage through the ref field only when createIfMissing is true, so
        /// instances that never meet unknown fields keep a null reference.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single repeated integer field and no scalar members.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AdsPostMatchTournamentProbabilities")]
    public class AdsPostMatchTournamentProbabilities : global::ProtoBuf.IExtensible
    {
        public AdsPostMatchTournamentProbabilities() {}
        public static implicit operator bool (AdsPostMatchTournamentProbabilities exists)
        {
            return exists != null;
        }
        
        /// <summary>
        /// Starts as an empty list, so code can add to it without a null check. A message with no
        /// elements leaves it empty, not null.
        /// </summary>
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<int> _victoryProbabilities = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Repeated field without IsPacked: each element is written with its own tag-1 key. Three
        /// values therefore take three key-plus-varint pairs, and an empty list writes nothing at
        /// all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"victoryProbabilities", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> victoryProbabilities
        {
            get { return _victoryProbabilities; }
            // Assigning replaces the list object. Code still holding the old list keeps seeing the
            // old contents, and serialization reads whichever list is assigned last.
            set { _victoryProbabilities = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same three members, tags and defaults as AdsPostMatchAdditionalReward. Bytes encoded
    /// from either class therefore decode into the other field for field, although the C# types are
    /// unrelated.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AdsPostMatchVictoryProbabilities")]
    public class AdsPostMatchVictoryProbabilities : global::ProtoBuf.IExtensible
    {
        public AdsPostMatchVictoryProbabilities() {}
        public static implicit operator bool (AdsPostMatchVictoryProbabilities exists)
        {
            return exists != null;
        }
        
        [UnityEngine.SerializeField]
        private int _easyVictory = default(int);
        /// <summary>
        /// Tags 2, 3 and 4 match those in AdsPostMatchAdditionalReward. Keep the two classes in
        /// step if either one's tags change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"easyVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int easyVictory
        {
            get { return _easyVictory; }
            set { _easyVictory = value; }
        }
        [UnityEngine.SerializeField]
        private int _normalVictory = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"normalVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int normalVictory
        {
            get { return _normalVictory; }
            set { _normalVictory = value; }
        }
        [UnityEngine.SerializeField]
        private int _tightVictory = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tightVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tightVictory
        {
            get { return _tightVictory; }
            set { _tightVictory = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A pair of integers on tags 1 and 2, shaped exactly like AdsWorldMaprewards, so their
    /// encodings are interchangeable.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AdsSponsorLikes")]
    public class AdsSponsorLikes : global::ProtoBuf.IExtensible
    {
        public AdsSponsorLikes() {}
        public static implicit operator bool (AdsSponsorLikes exists)
        {
            return exists != null;
        }
        
        [UnityEngine.SerializeField]
        private int _rank = default(int);
        /// <summary>
        /// Both members default to 0 and are omitted when zero. A decoded instance with rank 0
        /// cannot be told apart from one whose rank was never sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        [UnityEngine.SerializeField]
        private int _reward = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an ad unit type with three independent repeated integer fields. Their lengths are not
    /// tied together anywhere in this class.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AdsUnitConfig")]
    public class AdsUnitConfig : global::ProtoBuf.IExtensible
    {
        public AdsUnitConfig() {}
        public static implicit operator bool (AdsUnitConfig exists)
        {
            return exists != null;
        }
        
        /// <summary>
        /// Initialized to AdsUnitType.Unknow, which is also the declared default. A config decoded
        /// without tag 1 therefore reports Unknow, whatever number that enum member has.
        /// </summary>
        [UnityEngine.SerializeField]
        private AdsUnitType _idField = AdsUnitType.Unknow;
        /// <summary>
        /// The enum is written as a varint of its underlying number. A value equal to Unknow is not
        /// written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idField", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AdsUnitType.Unknow)]
        public AdsUnitType idField
        {
            get { return _idField; }
            set { _idField = value; }
        }

        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<int> _minimumTime = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// These three lists have public setters, unlike the lists in AdsUnitCurrencyGranted and
        /// AdsUnitSkipTime. Callers may swap the whole list here instead of editing it in place.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"minimumTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> minimumTime
        {
            get { return _minimumTime; }
            set { _minimumTime = value; }
        }
  
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<int> _timeToAdd = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"timeToAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> timeToAdd
        {
            get { return _timeToAdd; }
            set { _timeToAdd = value; }
        }
  
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<int> _energyGranted = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"energyGranted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> energyGranted
        {
            get { return _energyGranted; }
            set { _energyGranted = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an ad unit type with one repeated integer field and three repeated float fields. All
    /// four lists are exposed through getters only.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AdsUnitCurrencyGranted")]
    public class AdsUnitCurrencyGranted : global::ProtoBuf.IExtensible
    {
        public AdsUnitCurrencyGranted() {}
        public static implicit operator bool (AdsUnitCurrencyGranted exists)
        {
            return exists != null;
        }
        
        [UnityEngine.SerializeField]
        private AdsUnitType _idField = AdsUnitType.Unknow;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idField", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AdsUnitType.Unknow)]
        public AdsUnitType idField
        {
            get { return _idField; }
            set { _idField = value; }
        }

        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<int> _playerRank = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Getter-only: protobuf-net adds decoded elements to the list this property returns.
        /// Decoding into a fresh instance fills an empty list, while merging into a used instance
        /// appends after the existing entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"playerRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> playerRank
        {
            get { return _playerRank; }
        }

        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<float> _currencyGranted = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// FixedSize for float stores each element as four raw IEEE 754 bytes after its own key,
        /// because the field is not packed. For example, 1.5 and 1000000.5 cost the same four
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"currencyGranted", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> currencyGranted
        {
            get { return _currencyGranted; }
        }
  
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<float> _factorPerVideo = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(4, Name=@"factorPerVideo", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> factorPerVideo
        {
            get { return _factorPerVideo; }
        }
  
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<float> _finalRounding = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// Uses the same encoding as the other float lists. Elements arrive in the order they were
        /// written, and no rounding is applied while decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"finalRounding", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> finalRounding
        {
            get { return _finalRounding; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds two identifying strings, an ad unit type and seven integer settings on tags 1 to 10.
    /// All scalars are optional and omitted when equal to their defaults.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AdsUnitSegmentation")]
    public class AdsUnitSegmentation : global::ProtoBuf.IExtensible
    {
        public AdsUnitSegmentation() {}
        public static implicit operator bool (AdsUnitSegmentation exists)
        {
            return exists != null;
        }
        
        /// <summary>
        /// String fields start non-null, so a message without tag 1 leaves the initializer in
        /// place. They become null only if a caller assigns null.
        /// </summary>
        [UnityEngine.SerializeField]
        private string _segmentationName = "";
        /// <summary>
        /// DataFormat.Default for a string writes a length prefix followed by the UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"segmentationName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string segmentationName
        {
            get { return _segmentationName; }
            set { _segmentationName = value; }
        }
        [UnityEngine.SerializeField]
        private string _segmentationID = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"segmentationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string segmentationID
        {
            get { return _segmentationID; }
            set { _segmentationID = value; }
        }
        [UnityEngine.SerializeField]
        private AdsUnitType _idField = AdsUnitType.Unknow;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"idField", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AdsUnitType.Unknow)]
        public AdsUnitType idField
        {
            get { return _idField; }
            set { _idField = value; }
        }
        [UnityEngine.SerializeField]
        private int _clientParameter = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"clientParameter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int clientParameter
        {
            get { return _clientParameter; }
            set { _clientParameter = value; }
        }
        [UnityEngine.SerializeField]
        private int _maxPerDay = default(int);
        /// <summary>
        /// Each integer setting is read independently. Nothing here chooses between
        /// nbOfMatchesBetweenDisplays and its PostUpdate counterpart; that choice belongs to
        /// whoever reads this object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxPerDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxPerDay
        {
            get { return _maxPerDay; }
            set { _maxPerDay = value; }
        }
        [UnityEngine.SerializeField]
        private int _nbOfMatchesBeforeFirstDisplayOfTheDay = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nbOfMatchesBeforeFirstDisplayOfTheDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nbOfMatchesBeforeFirstDisplayOfTheDay
        {
            get { return _nbOfMatchesBeforeFirstDisplayOfTheDay; }
            set { _nbOfMatchesBeforeFirstDisplayOfTheDay = value; }
        }
        [UnityEngine.SerializeField]
        private int _nbOfMatchesBetweenDisplays = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nbOfMatchesBetweenDisplays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nbOfMatchesBetweenDisplays
        {
            get { return _nbOfMatchesBetweenDisplays; }
            set { _nbOfMatchesBetweenDisplays = value; }
        }
        [UnityEngine.SerializeField]
        private int _nbOfMatchesBetweenDisplaysPostUpdate = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nbOfMatchesBetweenDisplaysPostUpdate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nbOfMatchesBetweenDisplaysPostUpdate
        {
            get { return _nbOfMatchesBetweenDisplaysPostUpdate; }
            set { _nbOfMatchesBetweenDisplaysPostUpdate = value; }
        }
        [UnityEngine.SerializeField]
        private int _displayProbability = default(int);
        /// <summary>
        /// Kept as a whole number with no scale fixed by this class, and 0 is omitted on the wire
        /// like every other default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"displayProbability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int displayProbability
        {
            get { return _displayProbability; }
            set { _displayProbability = value; }
        }
        [UnityEngine.SerializeField]
        private int _nbOfWMDisplayBeforeFirstDisplayOfTheSession = default(int);
        /// <summary>
        /// Tag 10 still takes a one-byte key: (10 &lt;&lt; 3) | 0 = 80, which is below 128. Tags 1
        /// to 15 all fit in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nbOfWMDisplayBeforeFirstDisplayOfTheSession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nbOfWMDisplayBeforeFirstDisplayOfTheSession
        {
            get { return _nbOfWMDisplayBeforeFirstDisplayOfTheSession; }
            set { _nbOfWMDisplayBeforeFirstDisplayOfTheSession = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an ad unit type with two repeated integer fields exposed through getters only. Their
    /// contents can change only through the returned lists or through Unity's field serialization.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AdsUnitSkipTime")]
    public class AdsUnitSkipTime : global::ProtoBuf.IExtensible
    {
        public AdsUnitSkipTime() {}
        public static implicit operator bool (AdsUnitSkipTime exists)
        {
            return exists != null;
        }
        
        [UnityEngine.SerializeField]
        private AdsUnitType _idField = AdsUnitType.Unknow;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idField", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AdsUnitType.Unknow)]
        public AdsUnitType idField
        {
            get { return _idField; }
            set { _idField = value; }
        }

        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<int> _skipTime = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Not packed, so each element carries its own tag-2 key. Decoding into an instance that
        /// already holds entries appends after them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"skipTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> skipTime
        {
            get { return _skipTime; }
        }
  
        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<int> _timeRemaining = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"timeRemaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> timeRemaining
        {
            get { return _timeRemaining; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same two members, tags and defaults as AdsSponsorLikes.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AdsWorldMaprewards")]
    public class AdsWorldMaprewards : global::ProtoBuf.IExtensible
    {
        public AdsWorldMaprewards() {}
        public static implicit operator bool (AdsWorldMaprewards exists)
        {
            return exists != null;
        }
        
        [UnityEngine.SerializeField]
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        [UnityEngine.SerializeField]
        private int _reward = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an identifier string and ten integer weights or thresholds on tags 1 to 11. The class
    /// only stores them; it sets no range and does no arithmetic on them.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AIBehaviour")]
    public class AIBehaviour : global::ProtoBuf.IExtensible
    {
        public AIBehaviour() {}
        public static implicit operator bool (AIBehaviour exists)
        {
            return exists != null;
        }
        
        [UnityEngine.SerializeField]
        private string _aiID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"aiID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string aiID
        {
            get { return _aiID; }
            set { _aiID = value; }
        }
        [UnityEngine.SerializeField]
        private int _baseProbabilityOffset = default(int);
        /// <summary>
        /// An offset may plausibly hold negative values. With TwosComplement, each negative value
        /// costs ten bytes on the wire instead of one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseProbabilityOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int baseProbabilityOffset
        {
            get { return _baseProbabilityOffset; }
            set { _baseProbabilityOffset = value; }
        }
        [UnityEngine.SerializeField]
        private int _fourTactics = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fourTactics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fourTactics
        {
            get { return _fourTactics; }
            set { _fourTactics = value; }
        }
        [UnityEngine.SerializeField]
        private int _threeTactics = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"threeTactics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int threeTactics
        {
            get { return _threeTactics; }
            set { _threeTactics = value; }
        }
        [UnityEngine.SerializeField]
        private int _twoTactics = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"twoTactics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int twoTactics
        {
            get { return _twoTactics; }
            set { _twoTactics = value; }
        }
        [UnityEngine.SerializeField]
        private int _oneTactics = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"oneTactics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int oneTactics
        {
            get { return _oneTactics; }
            set { _oneTactics = value; }
        }
        [UnityEngine.SerializeField]
        private int _loosingSet = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"loosingSet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int loosingSet
        {
            get { return _loosingSet; }
            set { _loosingSet = value; }
        }
        [UnityEngine.SerializeField]
        private int _loosingMatch = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"loosingMatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int loosingMatch
        {
            get { return _loosingMatch; }
            set { _loosingMatch = value; }
        }
        [UnityEngine.SerializeField]
        private int _lessTennisLevel = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lessTennisLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lessTennisLevel
        {
            get { return _lessTennisLevel; }
            set { _lessTennisLevel = value; }
        }
        [UnityEngine.SerializeField]
        private int _buffer = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"buffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buffer
        {
            get { return _buffer; }
            set { _buffer = value; }
        }
        [UnityEngine.SerializeField]
        private int _npcGenerationWeight = default(int);
        /// <summary>
        /// Tag 11 keeps a one-byte key: (11 &lt;&lt; 3) | 0 = 88, below 128. Adding members from
        /// tag 16 upward would need two-byte keys.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"npcGenerationWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int npcGenerationWeight
        {
            get { return _npcGenerationWeight; }
            set { _npcGenerationWeight = value; }
        }
        /// <summary>
        /// Unknown fields land here on decode, so an AIBehaviour sent with extra tags keeps them
        /// through a decode and re-encode cycle.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Holds a deck identified by two strings, three integer limits and two repeated string lists
    /// of entries.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"AIDeck")]
    public class AIDeck : global::ProtoBuf.IExtensible
    {
        public AIDeck() {}
        public static implicit operator bool (AIDeck exists)
        {
            return exists != null;
        }
        
        [UnityEngine.SerializeField]
        private string _deckID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deckID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string deckID
        {
            get { return _deckID; }
            set { _deckID = value; }
        }
        [UnityEngine.SerializeField]
        private string _playStyleID = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playStyleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string playStyleID
        {
            get { return _playStyleID; }
            set { _playStyleID = value; }
        }
        [UnityEngine.SerializeField]
        private int _rankMin = default(int);
        /// <summary>
        /// rankMin and rankMax are independent fields that both default to 0. Nothing here requires
        /// rankMin to be less than or equal to rankMax.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rankMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rankMin
        {
            get { return _rankMin; }
            set { _rankMin = value; }
        }
        [UnityEngine.SerializeField]
        private int _rankMax = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rankMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rankMax
        {
            get { return _rankMax; }
            set { _rankMax = value; }
        }
        [UnityEngine.SerializeField]
        private int _handSize = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"handSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int handSize
        {
            get { return _handSize; }
            set { _handSize = value; }
        }

        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<string> _deckContent = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// Each entry is written as its own tag-6 length-prefixed record, in list order, and
        /// decoding restores that order. Duplicate entries are kept as separate elements.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"deckContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> deckContent
        {
            get { return _deckContent; }
        }

        [UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<string> _deckAdditionalTactics = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// Getter-only like deckContent, so decoding appends to the existing list. Reuse a deck
        /// instance only after clearing it, or its entries accumulate.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"deckAdditionalTactics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> deckAdditionalTactics
        {
            get { return _deckAdditionalTactics; }
        }
    
        /// <summary>
        /// Keeps undeclared tags from decoded decks, so they are written back out if the same
        /// instance is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
