/*
 * Plain data records that protobuf-net reads and writes by field number and that Unity can also
 * serialize through the private SerializeField backing fields; they contain no logic beyond
 * accessors. PlayerPickingRules is the container type here: it holds a list of PlayerPickingRule,
 * and each rule holds an int and a list of PlayerPickableTactics. The other three classes are flat
 * records of an enum and ints. Every class keeps its own extension object for fields it does not
 * declare, and converts implicitly to bool as a null check.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using System;

#pragma warning disable 1591

#region Messages
namespace LorriTra.DataModel
{
    /// <summary>
    /// The contract name is what protobuf-net uses for this type in a generated schema. On the wire
    /// each member is identified only by its ProtoMember number, so renaming a property is harmless
    /// but renumbering one breaks existing data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerPickingRule")]
    public  class PlayerPickingRule : IExtensible
    {
        /// <summary>
        /// protobuf-net stores fields with unknown numbers here while reading and writes them back
        /// on serialization, so data from a newer schema survives a round trip through this class.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// SerializeField lets Unity serialize and show the private field even though protobuf-net
        /// goes through the property.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private int _numberWinningSets = default(int);
        /// <summary>
        /// With DefaultValue 0, protobuf-net does not write a zero, and a missing field leaves the
        /// field at 0, so 0 and absent cannot be told apart. TwosComplement is a plain varint, so a
        /// negative value such as -1 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"numberWinningSets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int numberWinningSets
        {
            get { return _numberWinningSets; }
            set { _numberWinningSets = value; }
        }
        /// <summary>
        /// The field is initialised to an empty list, so items is never null after construction,
        /// even when no entries were read.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<PlayerPickableTactics> _items = new global::System.Collections.Generic.List<PlayerPickableTactics>();
        /// <summary>
        /// Read-only collection: protobuf-net adds each decoded element to this existing list
        /// instead of replacing it. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerPickableTactics> items
        {
            // Callers fill or clear the rule's tactics through this reference because there is no
            // setter.
            get { return _items; }
        }

    /// <summary>
    /// Lets callers write if (rule) as a null test. A null reference converts to false, and any
    /// instance converts to true whatever its contents.
    /// </summary>
    public static implicit operator bool(PlayerPickingRule exists){return exists != null;}
        /// <summary>
        /// The extension object is created lazily, only when createIfMissing is true. Otherwise the
        /// current one is returned, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }



    /// <summary>
    /// Container message whose only payload is the ordered list of rules. The order is kept exactly
    /// as read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerPickingRules")]
    public  class PlayerPickingRules : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// As with items, the list starts empty, so rules is safe to enumerate on a freshly
        /// constructed or empty message.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private global::System.Collections.Generic.List<PlayerPickingRule> _rules = new global::System.Collections.Generic.List<PlayerPickingRule>();
        /// <summary>
        /// Repeated field 1: each PlayerPickingRule is written as its own length-delimited entry
        /// under this number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"rules", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerPickingRule> rules
        {
            get { return _rules; }
        }

    /// <summary>
    /// The same null-only test as in PlayerPickingRule. It says nothing about whether rules has
    /// entries.
    /// </summary>
    public static implicit operator bool(PlayerPickingRules exists){return exists != null;}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }



    [global::System.Serializable, ProtoContract(Name = @"PlayerPortraitButtonOrder")]
    public class PlayerPortraitButtonOrder : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// The enum defaults to NOCOLOR, both in the field initialiser and in DefaultValue, so a
        /// NOCOLOR value is not written and an absent field reads back as NOCOLOR.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private ColorPortrait _playerPortraitColorButton = ColorPortrait.NOCOLOR;
        /// <summary>
        /// An enum member is encoded as a varint of its underlying value, so changing an enum
        /// constant's number changes what stored data means.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerPortraitColorButton", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(ColorPortrait.NOCOLOR)]
        public ColorPortrait playerPortraitColorButton
        {
            get { return _playerPortraitColorButton; }
            set { _playerPortraitColorButton = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _playerPortraitColorButtonOrder = default(int);
        /// <summary>
        /// Stored as a raw int. No range or uniqueness across instances is enforced here.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerPortraitColorButtonOrder", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int playerPortraitColorButtonOrder
        {
            get { return _playerPortraitColorButtonOrder; }
            set { _playerPortraitColorButtonOrder = value; }
        }

    /// <summary>
    /// Null check only, like the other message types.
    /// </summary>
    public static implicit operator bool(PlayerPortraitButtonOrder exists){return exists != null;}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }



    /// <summary>
    /// Holds five independent ints with no cross-field checks. Each one defaults to 0 when absent.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"PlayerPortraitNotification")]
    public class PlayerPortraitNotification : IExtensible
    {
        private IExtension extensionObject;
        [global::UnityEngine.SerializeField]
        private int _portraitHasBeenSaved = default(int);
        /// <summary>
        /// Kept as an int rather than a bool, so any integer round-trips unchanged, and 0 is
        /// indistinguishable from an unset field.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"portraitHasBeenSaved", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int portraitHasBeenSaved
        {
            get { return _portraitHasBeenSaved; }
            set { _portraitHasBeenSaved = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _lastYearCustomizationScreenDisplayed = default(int);
        /// <summary>
        /// The values are stored exactly as assigned. Nothing here compares or updates them.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastYearCustomizationScreenDisplayed", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lastYearCustomizationScreenDisplayed
        {
            get { return _lastYearCustomizationScreenDisplayed; }
            set { _lastYearCustomizationScreenDisplayed = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _lastWeekCustomizationScreenDisplayed = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastWeekCustomizationScreenDisplayed", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lastWeekCustomizationScreenDisplayed
        {
            get { return _lastWeekCustomizationScreenDisplayed; }
            set { _lastWeekCustomizationScreenDisplayed = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _triggerEveryXSeason = default(int);
        /// <summary>
        /// Zero is both the default and the value for an absent field, so readers see 0 for
        /// messages that never set it.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"triggerEveryXSeason", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int triggerEveryXSeason
        {
            get { return _triggerEveryXSeason; }
            set { _triggerEveryXSeason = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _triggerEveryXWeeks = default(int);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"triggerEveryXWeeks", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int triggerEveryXWeeks
        {
            get { return _triggerEveryXWeeks; }
            set { _triggerEveryXWeeks = value; }
        }

    /// <summary>
    /// Null check only.
    /// </summary>
    public static implicit operator bool(PlayerPortraitNotification exists){return exists != null;}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }



    [global::System.Serializable, ProtoContract(Name = @"PlayerPortraitSlotInfos")]
    public class PlayerPortraitSlotInfos : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// The enum defaults to NOSLOT, so an unset slot and an explicit NOSLOT look identical
        /// after a round trip.
        /// </summary>
        [global::UnityEngine.SerializeField]
        private SlotPortrait _playerPortraitSlot = SlotPortrait.NOSLOT;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerPortraitSlot", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(SlotPortrait.NOSLOT)]
        public SlotPortrait playerPortraitSlot
        {
            get { return _playerPortraitSlot; }
            set { _playerPortraitSlot = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _priority = default(int);
        /// <summary>
        /// Plain int with no ordering enforced by this class. Any sorting by priority happens in
        /// the code that reads it.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"priority", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _dependanceShape = default(int);
        /// <summary>
        /// Fields 3 to 5 are ints that all default to 0 and are omitted from the output when 0.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dependanceShape", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dependanceShape
        {
            get { return _dependanceShape; }
            set { _dependanceShape = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _dependanceColor = default(int);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dependanceColor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dependanceColor
        {
            get { return _dependanceColor; }
            set { _dependanceColor = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _needEmpty = default(int);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"needEmpty", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int needEmpty
        {
            get { return _needEmpty; }
            set { _needEmpty = value; }
        }
        [global::UnityEngine.SerializeField]
        private int _buttonOrder = default(int);
        /// <summary>
        /// Field 6 is the last number in this message, so a new member needs a number above 6, or
        /// one never used before, to stay compatible with stored data.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"buttonOrder", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buttonOrder
        {
            get { return _buttonOrder; }
            set { _buttonOrder = value; }
        }


    /// <summary>
    /// Null check only, as in the other classes.
    /// </summary>
    public static implicit operator bool(PlayerPortraitSlotInfos exists){return exists != null;}
        /// <summary>
        /// The same lazy extension lookup as in the other messages. Unknown fields for this type
        /// are kept separately per instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#endregion

#pragma warning restore 1591
