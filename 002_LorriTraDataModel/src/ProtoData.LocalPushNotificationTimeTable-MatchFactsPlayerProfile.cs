/*
 * Defines plain protobuf-net message classes for several kinds of records: a list of
 * push-notification entries, rally-length ranges, loot-piece unlock settings, news items, match
 * difficulty settings, named float factors and per-player match statistics. Each class pairs a
 * private Unity-serialized backing field with a public property tagged by a ProtoMember number.
 * That lets Unity store the same data and protobuf-net encode it. The classes are linked only
 * through field types: the timetable holds LocalPushNotification entries, and the loot
 * configuration uses the InGameEventUnlockItemType enum. No member runs logic beyond storing
 * values, a null test, and a hook that keeps unknown protobuf fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

namespace LorriTra.DataModel
{
	/// <summary>
	/// The contract Name fixes the message name protobuf-net reports, whatever the C# class is
	/// called. The message has one field, a repeated list of entries.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocalPushNotificationTimeTable")]
	public class LocalPushNotificationTimeTable : global::ProtoBuf.IExtensible
	{
		public LocalPushNotificationTimeTable() {}
		/// <summary>
		/// Lets callers write if (table) as a null test. It checks only the reference, so a table
		/// whose list is empty still converts to true.
		/// </summary>
		public static implicit operator bool(LocalPushNotificationTimeTable exists)
		{
			return exists != null;
		}
		
		/// <summary>
		/// Unity serializes this private field, not the property, so the list contents live in the
		/// field. The initializer gives every new instance a non-null list, which matters because
		/// the property has no setter to supply one.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private global::System.Collections.Generic.List<LocalPushNotification> _localPushNotificationTimetable = new global::System.Collections.Generic.List<LocalPushNotification>();
		/// <summary>
		/// Getter-only, so protobuf-net fills the list returned here by adding each decoded entry.
		/// Merging into an instance that already holds items therefore appends instead of
		/// replacing: two entries present plus three on the wire give five. Tag 1 is the wire
		/// identity, and changing it stops earlier data from reading into this list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"localPushNotificationTimetable", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LocalPushNotification> localPushNotificationTimetable
		{
		    get{ return _localPushNotificationTimetable; }
		}
		
		/// <summary>
		/// Holds fields from the wire whose tag numbers the class does not declare. It has no
		/// SerializeField, so Unity does not save it, and that unknown data survives only protobuf
		/// round trips.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net calls this while reading and writing. With createIfMissing true the helper
		/// allocates the store into the field through the ref. With false it returns whatever is
		/// there, possibly null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Eight optional scalar fields under tags 1 to 8, with no logic linking them; each setter
	/// stores whatever value it is given.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LongestRallyComputationVariable")]
	public class LongestRallyComputationVariable : global::ProtoBuf.IExtensible
	{
		public LongestRallyComputationVariable() {}
		public static implicit operator bool(LongestRallyComputationVariable exists)
		{
			return exists != null;
		}
		
		[global::UnityEngine.SerializeField]
		private string _id = "";
		/// <summary>
		/// DefaultValue matches the initializer, so protobuf-net omits the field when it holds "",
		/// and on read an absent field leaves the initializer in place. The two must stay equal. If
		/// the initializer were "a" while the attribute said "", an empty id would not be written
		/// and would come back as "a".
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _contextKey = default(int);
		/// <summary>
		/// TwosComplement is a plain varint: 5 takes one byte, 300 takes two, and a negative value
		/// is sign-extended to ten bytes. A value of 0 equals the DefaultValue, so it is not
		/// written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"contextKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int contextKey
		{
			get { return _contextKey; }
			set { _contextKey = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _surfaceId = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"surfaceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string surfaceId
		{
			get { return _surfaceId; }
			set { _surfaceId = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _tacticId = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tacticId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tacticId
		{
			get { return _tacticId; }
			set { _tacticId = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _tlRangeMin = default(int);
		/// <summary>
		/// The Min and Max fields are independent. Any relation between them, such as Min not
		/// exceeding Max, is kept only by whoever writes the data, because the setters accept any
		/// int.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tlRangeMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tlRangeMin
		{
			get { return _tlRangeMin; }
			set { _tlRangeMin = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _tlRangeMax = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tlRangeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tlRangeMax
		{
			get { return _tlRangeMax; }
			set { _tlRangeMax = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _rallyRangeMin = default(int);
		/// <summary>
		/// The rally pair follows the same scheme under tags 7 and 8. If a message sets neither
		/// pair, both ranges read back as 0 to 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rallyRangeMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rallyRangeMin
		{
			get { return _rallyRangeMin; }
			set { _rallyRangeMin = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _rallyRangeMax = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rallyRangeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rallyRangeMax
		{
			get { return _rallyRangeMax; }
			set { _rallyRangeMax = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Sixteen optional fields: identifiers, an unlock type, a list of unlock item ids, two ints,
	/// and ten display strings. Tooltip, top and bottom text each come in Locked, NotOwned and
	/// Owned variants, plus one aboveBottom text for the locked state only.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LootPiecesConfiguration")]
	public class LootPiecesConfiguration : global::ProtoBuf.IExtensible
	{
		public LootPiecesConfiguration() {}
		public static implicit operator bool(LootPiecesConfiguration exists)
		{
			return exists != null;
		}
		
		[global::UnityEngine.SerializeField]
		private string _lootPieceId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lootPieceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lootPieceId
		{
			get { return _lootPieceId; }
			set { _lootPieceId = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _spriteId = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spriteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string spriteId
		{
			get { return _spriteId; }
			set { _spriteId = value; }
		}
		/// <summary>
		/// An enum with TwosComplement is written as the varint of its underlying number. The
		/// initializer and DefaultValue both name PlayerPortraitCustomization, so that member is
		/// never written, and a missing field reads back as it.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private InGameEventUnlockItemType _unlockItemType = InGameEventUnlockItemType.PlayerPortraitCustomization;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unlockItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(InGameEventUnlockItemType.PlayerPortraitCustomization)]
		public InGameEventUnlockItemType unlockItemType
		{
			get { return _unlockItemType; }
			set { _unlockItemType = value; }
		}
		[global::UnityEngine.SerializeField]
		private global::System.Collections.Generic.List<string> _unlockItemId = new global::System.Collections.Generic.List<string>();
		/// <summary>
		/// A repeated string field carries no IsRequired or DefaultValue, and an empty list writes
		/// nothing. Unlike the timetable list, this property has a setter, so callers may swap the
		/// list object. On read, protobuf-net still appends decoded strings to whichever list the
		/// getter returns at that moment.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"unlockItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> unlockItemId
		{
		    get{ return _unlockItemId; }
		    set { _unlockItemId = value; }
		}
		  
		[global::UnityEngine.SerializeField]
		private int _numberOfPieces = default(int);
		/// <summary>
		/// Stored as given with 0 as the default, so zero pieces is omitted on write and is
		/// indistinguishable on read from a message that never set the field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"numberOfPieces", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int numberOfPieces
		{
			get { return _numberOfPieces; }
			set { _numberOfPieces = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _minimumReputationToUnlock = default(int);
		/// <summary>
		/// Same rules as numberOfPieces under tag 6. Any comparison against a reputation value
		/// happens in code that reads this property, not here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"minimumReputationToUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minimumReputationToUnlock
		{
			get { return _minimumReputationToUnlock; }
			set { _minimumReputationToUnlock = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _tooltipTextLockedItem = "";
		/// <summary>
		/// None of the text properties chooses among the Locked, NotOwned and Owned variants. Each
		/// is a separate optional string under tags 7 to 16, empty by default and omitted on write
		/// when empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tooltipTextLockedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tooltipTextLockedItem
		{
			get { return _tooltipTextLockedItem; }
			set { _tooltipTextLockedItem = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _tooltipTextNotOwnedItem = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tooltipTextNotOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tooltipTextNotOwnedItem
		{
			get { return _tooltipTextNotOwnedItem; }
			set { _tooltipTextNotOwnedItem = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _tooltipTextOwnedItem = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tooltipTextOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tooltipTextOwnedItem
		{
			get { return _tooltipTextOwnedItem; }
			set { _tooltipTextOwnedItem = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _topTextLockedItem = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"topTextLockedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string topTextLockedItem
		{
			get { return _topTextLockedItem; }
			set { _topTextLockedItem = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _topTextNotOwnedItem = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"topTextNotOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string topTextNotOwnedItem
		{
			get { return _topTextNotOwnedItem; }
			set { _topTextNotOwnedItem = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _topTextOwnedItem = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"topTextOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string topTextOwnedItem
		{
			get { return _topTextOwnedItem; }
			set { _topTextOwnedItem = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _bottomTextLockedItem = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"bottomTextLockedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bottomTextLockedItem
		{
			get { return _bottomTextLockedItem; }
			set { _bottomTextLockedItem = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _bottomTextNotOwnedItem = "";
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"bottomTextNotOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bottomTextNotOwnedItem
		{
			get { return _bottomTextNotOwnedItem; }
			set { _bottomTextNotOwnedItem = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _bottomTextOwnedItem = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"bottomTextOwnedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bottomTextOwnedItem
		{
			get { return _bottomTextOwnedItem; }
			set { _bottomTextOwnedItem = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _aboveBottomTextLockedItem = "";
		/// <summary>
		/// The only aboveBottom text, with no NotOwned or Owned counterpart. Tag 16 needs a
		/// two-byte key on the wire, while tags 1 to 15 fit in one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"aboveBottomTextLockedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string aboveBottomTextLockedItem
		{
			get { return _aboveBottomTextLockedItem; }
			set { _aboveBottomTextLockedItem = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three optional strings under tags 1 to 3. An instance with all three empty and no unknown
	/// fields encodes to zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MagazineNews")]
	public class MagazineNews : global::ProtoBuf.IExtensible
	{
		public MagazineNews() {}
		public static implicit operator bool(MagazineNews exists)
		{
			return exists != null;
		}
		
		[global::UnityEngine.SerializeField]
		private string _newsID = "";
		/// <summary>
		/// The identifier is an ordinary string like the title and content; nothing here enforces
		/// uniqueness across news items.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"newsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string newsID
		{
			get { return _newsID; }
			set { _newsID = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _newsTitle = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newsTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string newsTitle
		{
			get { return _newsTitle; }
			set { _newsTitle = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _newsContent = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newsContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string newsContent
		{
			get { return _newsContent; }
			set { _newsContent = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Five optional settings: a match count, two bool switches and two float probabilities, under
	/// tags 1 to 5.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchDifficultyConfiguration")]
	public class MatchDifficultyConfiguration : global::ProtoBuf.IExtensible
	{
		public MatchDifficultyConfiguration() {}
		public static implicit operator bool(MatchDifficultyConfiguration exists)
		{
			return exists != null;
		}
		
		[global::UnityEngine.SerializeField]
		private int _numberOfMatchesPlayed = default(int);
		/// <summary>
		/// Stored as a varint, so small counts take one byte: for example, 12 encodes as the key
		/// byte plus one value byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"numberOfMatchesPlayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int numberOfMatchesPlayed
		{
			get { return _numberOfMatchesPlayed; }
			set { _numberOfMatchesPlayed = value; }
		}
		[global::UnityEngine.SerializeField]
		private bool _setPointAutomaticWin = default(bool);
		/// <summary>
		/// A bool with DataFormat.Default is a one-byte varint. Because the default is false, only
		/// true values reach the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"setPointAutomaticWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool setPointAutomaticWin
		{
			get { return _setPointAutomaticWin; }
			set { _setPointAutomaticWin = value; }
		}
		[global::UnityEngine.SerializeField]
		private bool _matchPointAutomaticWin = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"matchPointAutomaticWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool matchPointAutomaticWin
		{
			get { return _matchPointAutomaticWin; }
			set { _matchPointAutomaticWin = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _setPointWinProbability = default(float);
		/// <summary>
		/// A FixedSize float always takes four data bytes when written, holding its IEEE-754
		/// single-precision bits; 0 is omitted as the default. The setter does not clamp, so values
		/// outside 0 to 1 are kept as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"setPointWinProbability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float setPointWinProbability
		{
			get { return _setPointWinProbability; }
			set { _setPointWinProbability = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _matchPointWinProbability = default(float);
		/// <summary>
		/// Uses the same encoding and default as the set-point probability under tag 5. The two
		/// probabilities are stored independently of the bool switches above.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"matchPointWinProbability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float matchPointWinProbability
		{
			get { return _matchPointWinProbability; }
			set { _matchPointWinProbability = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs a string key with one float value under tags 1 and 2. A list of these would let
	/// callers look a value up by factorID, but no lookup exists in this class.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchFactsFactors")]
	public class MatchFactsFactors : global::ProtoBuf.IExtensible
	{
		public MatchFactsFactors() {}
		public static implicit operator bool(MatchFactsFactors exists)
		{
			return exists != null;
		}
		
		[global::UnityEngine.SerializeField]
		private string _factorID = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"factorID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string factorID
		{
			get { return _factorID; }
			set { _factorID = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _factorValue = default(float);
		/// <summary>
		/// Encoded as four fixed bytes, so 1.5 and 0.001 cost the same. A factor of exactly 0 is
		/// omitted and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"factorValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float factorValue
		{
			get { return _factorValue; }
			set { _factorValue = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Ten float statistics under tags 1 to 10, all FixedSize and all defaulting to 0. Count-like
	/// fields such as aces are floats too, so they can hold fractional values such as averages. A
	/// message with all ten nonzero costs ten one-byte keys plus forty data bytes, fifty bytes in
	/// total.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchFactsPlayerProfile")]
	public class MatchFactsPlayerProfile : global::ProtoBuf.IExtensible
	{
		public MatchFactsPlayerProfile() {}
		public static implicit operator bool(MatchFactsPlayerProfile exists)
		{
			return exists != null;
		}
		
		[global::UnityEngine.SerializeField]
		private float _firstServePercent = default(float);
		/// <summary>
		/// Because 0 is the default, a statistic of exactly 0 is not written. On read it is
		/// indistinguishable from a statistic that was never sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"firstServePercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float firstServePercent
		{
			get { return _firstServePercent; }
			set { _firstServePercent = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _firstServePointsWon = default(float);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"firstServePointsWon", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float firstServePointsWon
		{
			get { return _firstServePointsWon; }
			set { _firstServePointsWon = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _secondServePointsWon = default(float);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"secondServePointsWon", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float secondServePointsWon
		{
			get { return _secondServePointsWon; }
			set { _secondServePointsWon = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _aces = default(float);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"aces", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float aces
		{
			get { return _aces; }
			set { _aces = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _doubleFaults = default(float);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"doubleFaults", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float doubleFaults
		{
			get { return _doubleFaults; }
			set { _doubleFaults = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _winners = default(float);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"winners", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float winners
		{
			get { return _winners; }
			set { _winners = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _unforcedErrors = default(float);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unforcedErrors", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float unforcedErrors
		{
			get { return _unforcedErrors; }
			set { _unforcedErrors = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _fastestServe = default(float);
		/// <summary>
		/// Serve speeds are stored as raw floats with no unit conversion or range check; whatever
		/// unit the writer used is what a reader gets back.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fastestServe", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float fastestServe
		{
			get { return _fastestServe; }
			set { _fastestServe = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _averageSpeedFirstServe = default(float);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"averageSpeedFirstServe", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float averageSpeedFirstServe
		{
			get { return _averageSpeedFirstServe; }
			set { _averageSpeedFirstServe = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _averageSpeedSecondServe = default(float);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"averageSpeedSecondServe", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float averageSpeedSecondServe
		{
			get { return _averageSpeedSecondServe; }
			set { _averageSpeedSecondServe = value; }
		}
		
		/// <summary>
		/// If a message carries tags this profile does not declare, such as 11 or above, they are
		/// kept here on read. Writing the profile back out then preserves them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
