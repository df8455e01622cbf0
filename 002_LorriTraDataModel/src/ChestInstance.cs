/*
 * Describes one chest instance as three nested protobuf messages. ChestInstance refers to a chest
 * class and owns an optional Earnings, and Earnings owns a list of Tactics entries, each pairing a
 * tactic class id with an amount. Every level keeps its own extension object for unknown fields
 * and its own bool operator for null checks. Field numbers are scoped per message, so
 * ChestInstance.consumed and Earnings.isConsumed both use tag 4 without clashing. Unity stores the
 * private [SerializeField] fields, while protobuf-net reads and writes through the properties.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestInstance")]
  public class ChestInstance : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Receives fields with numbers this message does not declare, so they survive a read and
    /// rewrite. It is created lazily through GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// True for any non-null instance, so if (chest) works as a presence check.
    /// </summary>
    public static implicit operator bool(ChestInstance exists) {
       return exists != null;
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chestInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string chestInstanceId
    {
      get { return _chestInstanceId; }
      set { _chestInstanceId = value; }
    }
    [SerializeField]
    private string _chestInstanceId = "";

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chestClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chestClassId
    {
      get { return _chestClassId; }
      set { _chestClassId = value; }
    }
    [SerializeField]
    private string _chestClassId = "";

    /// <summary>
    /// A nested message that defaults to null. A ChestInstance read without field 3 keeps earnings
    /// null, so test it with the bool operator before reading amounts. Assigning null makes the
    /// writer skip the field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"earnings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::LorriTra.DataModel.ChestInstance.Earnings earnings
    {
      get { return _earnings; }
      set { _earnings = value; }
    }
    [SerializeField]
    private global::LorriTra.DataModel.ChestInstance.Earnings _earnings = null;

    /// <summary>
    /// Stored independently of Earnings.isConsumed. Nothing in these classes keeps the two flags in
    /// step.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"consumed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool consumed
    {
      get { return _consumed; }
      set { _consumed = value; }
    }
    [SerializeField]
    private bool _consumed = default(bool);

    /// <summary>
    /// False is the default and is omitted when writing, so only a true value reaches the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"overrideSeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool overrideSeed
    {
      get { return _overrideSeed; }
      set { _overrideSeed = value; }
    }
    [SerializeField]
    private bool _overrideSeed = default(bool);

    /// <summary>
    /// The empty string is the default, so an empty or null overrideIcon is not written and reads
    /// back as empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"overrideIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string overrideIcon
    {
      get { return _overrideIcon; }
      set { _overrideIcon = value; }
    }
    [SerializeField]
    private string _overrideIcon = "";

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
    /// <summary>
    /// Declaration order differs from tag order: ecAmount uses tag 10 while tactics uses 3. The
    /// tags still run 1 to 10 with no gaps, so a new field needs 11. Reordering the properties
    /// changes nothing on the wire, but renumbering does.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Earnings")]
      public class Earnings : global::ProtoBuf.IExtensible
      {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Same presence check as on ChestInstance: true whenever the reference is non-null.
        /// </summary>
        public static implicit operator bool(ChestInstance.Earnings exists) {
           return exists != null;
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int scAmount
        {
          get { return _scAmount; }
          set { _scAmount = value; }
        }
        [SerializeField]
        private int _scAmount = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hcAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hcAmount
        {
          get { return _hcAmount; }
          set { _hcAmount = value; }
        }
        [SerializeField]
        private int _hcAmount = default(int);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ecAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ecAmount
        {
          get { return _ecAmount; }
          set { _ecAmount = value; }
        }
        [SerializeField]
        private int _ecAmount = default(int);

        /// <summary>
        /// A read-only list of nested Tactics messages, each written as its own length-delimited
        /// entry under tag 3. It is never null, and reading adds entries to whatever it already
        /// holds.
        /// </summary>
        [SerializeField]
        private List<global::LorriTra.DataModel.ChestInstance.Earnings.Tactics> _tactics = new List<global::LorriTra.DataModel.ChestInstance.Earnings.Tactics>();
        [global::ProtoBuf.ProtoMember(3, Name=@"tactics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::LorriTra.DataModel.ChestInstance.Earnings.Tactics> tactics
        {
          get { return _tactics; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isConsumed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isConsumed
        {
          get { return _isConsumed; }
          set { _isConsumed = value; }
        }
        [SerializeField]
        private bool _isConsumed = default(bool);

        /// <summary>
        /// Stored as a 64-bit varint. 0 is the default and is omitted, so an unset timestamp and
        /// one explicitly set to 0 look the same after a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"consumeTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long consumeTimestamp
        {
          get { return _consumeTimestamp; }
          set { _consumeTimestamp = value; }
        }
        [SerializeField]
        private long _consumeTimestamp = default(long);

        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"creationTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long creationTimestamp
        {
          get { return _creationTimestamp; }
          set { _creationTimestamp = value; }
        }
        [SerializeField]
        private long _creationTimestamp = default(long);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"energyDrinkAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int energyDrinkAmount
        {
          get { return _energyDrinkAmount; }
          set { _energyDrinkAmount = value; }
        }
        [SerializeField]
        private int _energyDrinkAmount = default(int);

        /// <summary>
        /// Kept as separate fields from scAmount and hcAmount. Nothing in this class adds them
        /// together.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"scAmmountBonusStaff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int scAmmountBonusStaff
        {
          get { return _scAmmountBonusStaff; }
          set { _scAmmountBonusStaff = value; }
        }
        [SerializeField]
        private int _scAmmountBonusStaff = default(int);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hcAmmountBonusStaff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hcAmmountBonusStaff
        {
          get { return _hcAmmountBonusStaff; }
          set { _hcAmmountBonusStaff = value; }
        }
        [SerializeField]
        private int _hcAmmountBonusStaff = default(int);

        /// <summary>
        /// Gives protobuf-net this nested message's own extension store, created only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Each entry pairs a tacticClassId with an int amount. The list can hold several entries
        /// with the same tacticClassId, since nothing here merges or rejects duplicates.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tactics")]
          public class Tactics : global::ProtoBuf.IExtensible
          {
            private global::ProtoBuf.IExtension extensionObject;

            public static implicit operator bool(ChestInstance.Earnings.Tactics exists) {
               return exists != null;
            }

            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tacticClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string tacticClassId
            {
              get { return _tacticClassId; }
              set { _tacticClassId = value; }
            }
            [SerializeField]
            private string _tacticClassId = "";

            /// <summary>
            /// A plain varint: 0 is skipped as the default, and a negative amount costs ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int amount
            {
              get { return _amount; }
              set { _amount = value; }
            }
            [SerializeField]
            private int _amount = default(int);

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }
      }

  }
}
