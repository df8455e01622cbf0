/*
 * Defines one chest type as a protobuf message: identifiers, several integer min/max pairs, a
 * chest level, an energy-drink chance, and three repeated lists of the nested TacticRule,
 * ECEarning and lootItem messages. The partial keyword lets those nested types be declared in
 * their own files under this class's name. Scalar fields are optional and skipped while they equal
 * their defaults. Each list is created once by its field initializer and exposed only through a
 * getter, so deserialization and callers both add to that same instance.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


namespace LorriTra.DataModel
{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ChestClass")]
	[Serializable]
	public partial class ChestClass : global::ProtoBuf.IExtensible
    {
		[SerializeField]
        private string _chestClassId = "";
		/// <summary>
		/// An unset id is the empty string, not null, because protobuf-net leaves the initializer
		/// value in place when field 1 is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"chestClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string chestClassId
        {
            get { return _chestClassId; }
            set { _chestClassId = value; }
        }
		[SerializeField]
        private string _iconId = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
        public string iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }
		[SerializeField]
        private int _hcMin = default(int);
		/// <summary>
		/// This pair, scMin/scMax and the later pickAmount and energyDrink pairs are plain
		/// independent ints. Nothing in this class keeps min at most max, so a pair such as 5 and 2
		/// is stored and sent as it is.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"hcMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hcMin
        {
            get { return _hcMin; }
            set { _hcMin = value; }
        }
		[SerializeField]
        private int _hcMax = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"hcMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hcMax
        {
            get { return _hcMax; }
            set { _hcMax = value; }
        }
		[SerializeField]
        private int _scMin = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"scMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int scMin
        {
            get { return _scMin; }
            set { _scMin = value; }
        }
		[SerializeField]
        private int _scMax = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"scMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int scMax
        {
            get { return _scMax; }
            set { _scMax = value; }
        }
		
		
		[SerializeField]
        private List<TacticRule> _tactics = new List<TacticRule>();
		/// <summary>
		/// Each TacticRule is written as its own length-delimited field-7 entry holding the nested
		/// message. Because the list has no setter, protobuf-net appends decoded rules to the
		/// existing list, so merging into an object that already holds rules adds to them.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, Name=@"tactics", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TacticRule> tactics
		{
			get { return _tactics; }
		}
		
		
		
		[SerializeField]
        private int _pickAmountMin = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"pickAmountMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pickAmountMin
        {
            get { return _pickAmountMin; }
            set { _pickAmountMin = value; }
        }
		[SerializeField]
        private int _pickAmountMax = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"pickAmountMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pickAmountMax
        {
            get { return _pickAmountMax; }
            set { _pickAmountMax = value; }
        }

		[SerializeField]
		private int _pickLockedTactics = default(int);
		/// <summary>
		/// Tag 14 is declared between fields 9 and 10. The wire uses tag numbers, so this placement
		/// changes nothing, but the number must stay 14 to read data already written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"pickLockedTactics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int pickLockedTactics
		{
			get { return _pickLockedTactics; }
			set { _pickLockedTactics = value; }
		}

		[SerializeField]
		private int _chestLevel = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"chestLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int chestLevel
		{
			get { return _chestLevel; }
			set { _chestLevel = value; }
		}
		
		
		
		[SerializeField]
        private int _energyDrinkMin = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"energyDrinkMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int energyDrinkMin
        {
            get { return _energyDrinkMin; }
            set { _energyDrinkMin = value; }
        }
		[SerializeField]
        private int _energyDrinkMax = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"energyDrinkMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int energyDrinkMax
        {
            get { return _energyDrinkMax; }
            set { _energyDrinkMax = value; }
        }
		[SerializeField]
        private int _percentChanceLootEnergyDrink = default(int);
		/// <summary>
		/// There is no range clamp; any int, including a negative one, is stored and sent
		/// unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"percentChanceLootEnergyDrink", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
        public int percentChanceLootEnergyDrink
        {
            get { return _percentChanceLootEnergyDrink; }
            set { _percentChanceLootEnergyDrink = value; }
        }
		[SerializeField]
        private List<ECEarning> _ecEarnings = new List<ECEarning>();
		/// <summary>
		/// The field-15 tag is (15 &lt;&lt; 3) | 2 = 122, which still fits in one byte. lootItems
		/// below, at 16, gives 130, which needs two varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(15, Name=@"ecEarnings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ECEarning> ecEarnings
		{
			get { return _ecEarnings; }
		}
		
		[SerializeField]
        private List<lootItem> _lootItems = new List<lootItem>();
		[global::ProtoBuf.ProtoMemberAttribute(16, Name=@"lootItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<lootItem> lootItems
		{
			get { return _lootItems; }
		}
		
		/// <summary>
		/// Extensible.GetExtensionObject creates this only when asked with createIfMissing true, so
		/// a message without unknown fields need not allocate it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	
		/// <summary>
		/// Lets code write if (chest) as a null test. It reads no field, so a chest with an empty
		/// chestClassId still gives true.
		/// </summary>
		public static implicit operator bool(ChestClass exists)
		{
			return exists != null;
		}
	}
	
}
