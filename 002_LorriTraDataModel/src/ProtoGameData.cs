/*
 * Declares six independent protobuf-net contracts, named for authors, AI tennis level balancing,
 * bank category order, bank extra item information, audio configuration and local push
 * notification settings. Every class repeats one pattern: a private SerializeField backing field
 * with an initializer, a public pass-through property tagged with a ProtoMember field number and
 * wire format, and a DefaultValue that matches the initializer. protobuf-net skips members equal
 * to their DefaultValue when writing. When reading, an absent member keeps its initializer value,
 * so each initializer and its DefaultValue have to agree. Apart from an implicit bool null check
 * and the IExtensible hook that keeps unknown wire fields, the classes contain no logic.
 */
using System;
using UnityEngine;
using ProtoBuf;

namespace LorriTra.DataModel
{
	/// <summary>
	/// Fields 7 to 10 and fields 11 to 14 form two parallel groups with the same types and wire
	/// formats, the second group using the NewRank suffix; nothing in this class links or computes
	/// anything from them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthorDefinition")]
	public class AuthorDefinition : global::ProtoBuf.IExtensible
	{
        /// <summary>
        /// Returns false only for a null reference, so if (author) is a null check and says nothing
        /// about whether authorId is set.
        /// </summary>
        static public implicit operator bool(AuthorDefinition exists)
        {
            return exists != null;
        }

		/// <summary>
		/// Because the initializer and DefaultValue agree, an unset id is left off the wire and
		/// reads back with the same value instead of null.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private string _authorId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"authorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string authorId
		{
			get { return _authorId; }
			set { _authorId = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _typeId = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string typeId
		{
			get { return _typeId; }
			set { _typeId = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _nickname = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nickname
		{
			get { return _nickname; }
			set { _nickname = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _countryCode = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"countryCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string countryCode
		{
			get { return _countryCode; }
			set { _countryCode = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _idLogo = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"idLogo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string idLogo
		{
			get { return _idLogo; }
			set { _idLogo = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _baseNumberOfLikes = default(int);
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes on
		/// the wire, whereas small positive ones take one or two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"baseNumberOfLikes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int baseNumberOfLikes
		{
			get { return _baseNumberOfLikes; }
			set { _baseNumberOfLikes = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _roundFactor = default(float);
		/// <summary>
		/// FixedSize writes the float as four fixed bytes, and the 0 default is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roundFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float roundFactor
		{
			get { return _roundFactor; }
			set { _roundFactor = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _playerRankFactor = default(float);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"playerRankFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float playerRankFactor
		{
			get { return _playerRankFactor; }
			set { _playerRankFactor = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _random = default(int);
		/// <summary>
		/// The class only stores this int; it draws no random number itself.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"random", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int random
		{
			get { return _random; }
			set { _random = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _baseNumberOfLikesNewRank = default(int);
		/// <summary>
		/// Starts the NewRank group, which repeats the types and formats of fields 7 to 10 under
		/// new numbers; field numbers must stay unique within the contract.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"baseNumberOfLikesNewRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int baseNumberOfLikesNewRank
		{
			get { return _baseNumberOfLikesNewRank; }
			set { _baseNumberOfLikesNewRank = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _roundFactorNewRank = default(float);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"roundFactorNewRank", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float roundFactorNewRank
		{
			get { return _roundFactorNewRank; }
			set { _roundFactorNewRank = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _playerRankFactorNewRank = default(float);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"playerRankFactorNewRank", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float playerRankFactorNewRank
		{
			get { return _playerRankFactorNewRank; }
			set { _playerRankFactorNewRank = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _randomNewRank = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"randomNewRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int randomNewRank
		{
			get { return _randomNewRank; }
			set { _randomNewRank = value; }
		}
		/// <summary>
		/// Unknown wire fields are kept here so they survive a read followed by a write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// With createIfMissing false this can return null; with true it creates the store in
		/// extensionObject on first use.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
    
	/// <summary>
	/// Pairs a balancingTableId with two float settings; both default to 0, and nothing here checks
	/// their range or units.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AutoBalancingAITennisLevel")]
	public class AutoBalancingAITennisLevel : global::ProtoBuf.IExtensible
	{
        static public implicit operator bool(AutoBalancingAITennisLevel exists)
        {
            return exists != null;
        }

		/// <summary>
		/// The id is stored as given, so nothing in this class prevents two rows from sharing one
		/// balancingTableId.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private string _balancingTableId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"balancingTableId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string balancingTableId
		{
			get { return _balancingTableId; }
			set { _balancingTableId = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _tennisLevelDifferencePercent = default(float);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tennisLevelDifferencePercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float tennisLevelDifferencePercent
		{
			get { return _tennisLevelDifferencePercent; }
			set { _tennisLevelDifferencePercent = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _tennisLevelAIModifier = default(float);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tennisLevelAIModifier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float tennisLevelAIModifier
		{
			get { return _tennisLevelAIModifier; }
			set { _tennisLevelAIModifier = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Maps an order id to a category number kept as a plain int rather than an enum, so any value
	/// round-trips unchecked.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BankCategoryOrderDefinition")]
	public class BankCategoryOrderDefinition : global::ProtoBuf.IExtensible
	{
        static public implicit operator bool(BankCategoryOrderDefinition exists)
        {
            return exists != null;
        }

		[global::UnityEngine.SerializeField]
		private string _categoryOrderId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"categoryOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string categoryOrderId
		{
			get { return _categoryOrderId; }
			set { _categoryOrderId = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _bankCategory = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bankCategory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bankCategory
		{
			get { return _bankCategory; }
			set { _bankCategory = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Pairs an id with a value kept as text; any parsing of that value happens outside this class.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BankExtraItemInformationDefinition")]
	public class BankExtraItemInformationDefinition : global::ProtoBuf.IExtensible
	{
        static public implicit operator bool(BankExtraItemInformationDefinition exists)
        {
            return exists != null;
        }

		[global::UnityEngine.SerializeField]
		private string _bankExtraItemInformationId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bankExtraItemInformationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bankExtraItemInformationId
		{
			get { return _bankExtraItemInformationId; }
			set { _bankExtraItemInformationId = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _bankExtraItemInformationValue = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bankExtraItemInformationValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bankExtraItemInformationValue
		{
			get { return _bankExtraItemInformationValue; }
			set { _bankExtraItemInformationValue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
			

	/// <summary>
	/// Stores audio settings exactly as given, with no clamping, so a negative volume or fade
	/// duration survives a round trip.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AudioConfiguration")]
	public class AudioConfiguration : global::ProtoBuf.IExtensible
	{
        static public implicit operator bool(AudioConfiguration exists)
        {
            return exists != null;
        }

		[global::UnityEngine.SerializeField]
		private string _audioID = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"audioID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string audioID
		{
			get { return _audioID; }
			set { _audioID = value; }
		}
		[global::UnityEngine.SerializeField]
		private string _audioFileName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"audioFileName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string audioFileName
		{
			get { return _audioFileName; }
			set { _audioFileName = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _volume = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"volume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int volume
		{
			get { return _volume; }
			set { _volume = value; }
		}
		/// <summary>
		/// The float fade durations use FixedSize, while the integer settings around them use
		/// varint TwosComplement.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private float _fadeInDuration = default(float);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fadeInDuration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float fadeInDuration
		{
			get { return _fadeInDuration; }
			set { _fadeInDuration = value; }
		}
		[global::UnityEngine.SerializeField]
		private float _fadeOutDuration = default(float);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fadeOutDuration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float fadeOutDuration
		{
			get { return _fadeOutDuration; }
			set { _fadeOutDuration = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _crossfade = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"crossfade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int crossfade
		{
			get { return _crossfade; }
			set { _crossfade = value; }
		}
		/// <summary>
		/// This default is a named enum member instead of zero. If the initializer and DefaultValue
		/// diverged, a saved MUSIC would be omitted from the wire and then read back as the
		/// initializer's value.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private AudioType _type = AudioType.MUSIC;
		/// <summary>
		/// TwosComplement writes the enum as its underlying integer, so reordering or renumbering
		/// AudioType members changes what stored data means.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(AudioType.MUSIC)]
		public AudioType type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Kept as an int rather than a bool; 0 is the default and is not written.
		/// </summary>
		[global::UnityEngine.SerializeField]
		private int _mustLoop = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mustLoop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mustLoop
		{
			get { return _mustLoop; }
			set { _mustLoop = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	

	/// <summary>
	/// Holds three int settings that all default to 0 and stay off the wire until set; this class
	/// applies no limit based on them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthorizeLocalPushNotificationSpam")]
	public class AuthorizeLocalPushNotificationSpam : global::ProtoBuf.IExtensible
	{
        static public implicit operator bool(AuthorizeLocalPushNotificationSpam exists)
        {
            return exists != null;
        }

		[global::UnityEngine.SerializeField]
		private int _notifNumber = default(int);
		/// <summary>
		/// notifNumber is field 1, and like its siblings it takes any int, including negatives.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notifNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int notifNumber
		{
			get { return _notifNumber; }
			set { _notifNumber = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _numberTimers = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"numberTimers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int numberTimers
		{
			get { return _numberTimers; }
			set { _numberTimers = value; }
		}
		[global::UnityEngine.SerializeField]
		private int _timeElapsed = default(int);
		/// <summary>
		/// timeElapsed is a bare int with no unit attached in this class, so callers have to agree
		/// on one when they write and read it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeElapsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timeElapsed
		{
			get { return _timeElapsed; }
			set { _timeElapsed = value; }
		}
		/// <summary>
		/// Unknown wire fields are kept here so they survive a read followed by a write; it stays
		/// null until the first create request.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
