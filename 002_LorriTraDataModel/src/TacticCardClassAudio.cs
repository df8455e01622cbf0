/*
 * Holds the audio references attached to a tactic card class or card. Two identifiers say which
 * class or card it matches, and a set of string fields names the audio for favourable,
 * unfavourable and normal contexts (indoor, outdoor, and the same with hitting partners) and for
 * the dismiss, details, unlocked-details and loot events. Unity serializes each value through its
 * private field, and protobuf-net reads and writes it through a property under a fixed tag number.
 * Fields this class does not declare are kept in an extension object, so they survive a
 * read-then-write round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.DataModel
{
	/// <summary>
	/// Name sets the message name that protobuf-net uses for this contract. [Serializable] lets
	/// Unity serialize the class when it is embedded in other serialized data.
	/// </summary>
	[Serializable, ProtoContract(Name=@"TacticCardClassAudio")]
	public class TacticCardClassAudio : IExtensible
	{

		/// <summary>
		/// Holds protobuf-net extension data, meaning fields read from a message whose tags this
		/// class does not declare. It stays null until GetExtensionObject is called with
		/// createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Exposed to protobuf-net as tag 1 through the matchTacticCardClassId property further
		/// down. The initializer makes a new instance start with an empty string rather than null.
		/// </summary>
		[UnityEngine.SerializeField]
		private string _matchTacticCardClassId = "";
		[UnityEngine.SerializeField]
		private string _matchTacticCardId = "";

		public TacticCardClassAudio()
		{
		}

		/// <summary>
		/// Lets callers write if (audio) as a null test, in the style of Unity objects. It returns
		/// false only for a null reference.
		/// </summary>
		public static implicit operator bool(TacticCardClassAudio exists)
		{
			return exists != null;
		}

		[UnityEngine.SerializeField]
		private string _favourableContextAudioIndoor = "";
		/// <summary>
		/// IsRequired is false and the default is "", so protobuf-net leaves an empty string out of
		/// the output. On reading, an absent field keeps the "" set by the initializer, so empty
		/// and missing look the same. Every string property below follows this pattern.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"favourableContextAudioIndoor", DataFormat = DataFormat.Default)]
		public string favourableContextAudioIndoor
		{
			get { return _favourableContextAudioIndoor; }
			set { _favourableContextAudioIndoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _unfavourableContextAudioIndoor = "";
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"unfavourableContextAudioIndoor", DataFormat = DataFormat.Default)]
		public string unfavourableContextAudioIndoor
		{
			get { return _unfavourableContextAudioIndoor; }
			set { _unfavourableContextAudioIndoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _normalContextAudioIndoor = "";
		[DefaultValue("")]
		[ProtoMember(5, IsRequired = false, Name=@"normalContextAudioIndoor", DataFormat = DataFormat.Default)]
		public string normalContextAudioIndoor
		{
			get { return _normalContextAudioIndoor; }
			set { _normalContextAudioIndoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _favourableContextAudioOutdoor = "";
		[DefaultValue("")]
		[ProtoMember(6, IsRequired = false, Name=@"favourableContextAudioOutdoor", DataFormat = DataFormat.Default)]
		public string favourableContextAudioOutdoor
		{
			get { return _favourableContextAudioOutdoor; }
			set { _favourableContextAudioOutdoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _unfavourableContextAudioOutdoor = "";
		[DefaultValue("")]
		[ProtoMember(7, IsRequired = false, Name=@"unfavourableContextAudioOutdoor", DataFormat = DataFormat.Default)]
		public string unfavourableContextAudioOutdoor
		{
			get { return _unfavourableContextAudioOutdoor; }
			set { _unfavourableContextAudioOutdoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _normalContextAudioOutdoor = "";
		[DefaultValue("")]
		[ProtoMember(8, IsRequired = false, Name=@"normalContextAudioOutdoor", DataFormat = DataFormat.Default)]
		public string normalContextAudioOutdoor
		{
			get { return _normalContextAudioOutdoor; }
			set { _normalContextAudioOutdoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _dismissAudio = "";
		[DefaultValue("")]
		[ProtoMember(9, IsRequired = false, Name=@"dismissAudio", DataFormat = DataFormat.Default)]
		public string dismissAudio
		{
			get { return _dismissAudio; }
			set { _dismissAudio = value; }
		}
		[UnityEngine.SerializeField]
		private string _displayDetailsAudioID = "";
		[DefaultValue("")]
		[ProtoMember(10, IsRequired = false, Name=@"displayDetailsAudioID", DataFormat = DataFormat.Default)]
		public string displayDetailsAudioID
		{
			get { return _displayDetailsAudioID; }
			set { _displayDetailsAudioID = value; }
		}
		[UnityEngine.SerializeField]
		private string _unlockedDetailsAudioID = "";
		[DefaultValue("")]
		[ProtoMember(11, IsRequired = false, Name=@"unlockedDetailsAudioID", DataFormat = DataFormat.Default)]
		public string unlockedDetailsAudioID
		{
			get { return _unlockedDetailsAudioID; }
			set { _unlockedDetailsAudioID = value; }
		}
		[UnityEngine.SerializeField]
		private string _lootAudioID = "";
		[DefaultValue("")]
		[ProtoMember(12, IsRequired = false, Name=@"lootAudioID", DataFormat = DataFormat.Default)]
		public string lootAudioID
		{
			get { return _lootAudioID; }
			set { _lootAudioID = value; }
		}

		/// <summary>
		/// Tags 13 to 18 repeat the favourable, unfavourable and normal indoor/outdoor set of tags
		/// 3 to 8 for the hitting-partners case. Keep every tag unchanged once data exists, because
		/// the number, not the property name, identifies the field in encoded data.
		/// </summary>
		[UnityEngine.SerializeField]
		private string _favourableContextAudioHittingPartnersIndoor = "";
		[DefaultValue("")]
		[ProtoMember(13, IsRequired = false, Name=@"favourableContextAudioHittingPartnersIndoor", DataFormat = DataFormat.Default)]
		public string favourableContextAudioHittingPartnersIndoor
		{
			get { return _favourableContextAudioHittingPartnersIndoor; }
			set { _favourableContextAudioHittingPartnersIndoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _unfavourableContextAudioHittingPartnersIndoor = "";
		[DefaultValue("")]
		[ProtoMember(14, IsRequired = false, Name=@"unfavourableContextAudioHittingPartnersIndoor", DataFormat = DataFormat.Default)]
		public string unfavourableContextAudioHittingPartnersIndoor
		{
			get { return _unfavourableContextAudioHittingPartnersIndoor; }
			set { _unfavourableContextAudioHittingPartnersIndoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _normalContextAudioHittingPartnersIndoor = "";
		[DefaultValue("")]
		[ProtoMember(15, IsRequired = false, Name=@"normalContextAudioHittingPartnersIndoor", DataFormat = DataFormat.Default)]
		public string normalContextAudioHittingPartnersIndoor
		{
			get { return _normalContextAudioHittingPartnersIndoor; }
			set { _normalContextAudioHittingPartnersIndoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _favourableContextAudioHittingPartnersOutdoor = "";
		[DefaultValue("")]
		[ProtoMember(16, IsRequired = false, Name=@"favourableContextAudioHittingPartnersOutdoor", DataFormat = DataFormat.Default)]
		public string favourableContextAudioHittingPartnersOutdoor
		{
			get { return _favourableContextAudioHittingPartnersOutdoor; }
			set { _favourableContextAudioHittingPartnersOutdoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _unfavourableContextAudioHittingPartnersOutdoor = "";
		[DefaultValue("")]
		[ProtoMember(17, IsRequired = false, Name=@"unfavourableContextAudioHittingPartnersOutdoor", DataFormat = DataFormat.Default)]
		public string unfavourableContextAudioHittingPartnersOutdoor
		{
			get { return _unfavourableContextAudioHittingPartnersOutdoor; }
			set { _unfavourableContextAudioHittingPartnersOutdoor = value; }
		}

		[UnityEngine.SerializeField]
		private string _normalContextAudioHittingPartnersOutdoor = "";
		[DefaultValue("")]
		[ProtoMember(18, IsRequired = false, Name=@"normalContextAudioHittingPartnersOutdoor", DataFormat = DataFormat.Default)]
		public string normalContextAudioHittingPartnersOutdoor
		{
			get { return _normalContextAudioHittingPartnersOutdoor; }
			set { _normalContextAudioHittingPartnersOutdoor = value; }
		}

		/// <summary>
		/// These two are declared last but carry tags 1 and 2. The tag number, not the position in
		/// the class, decides which encoded field a property maps to, so moving these declarations
		/// does not affect stored data.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name=@"matchTacticCardClassId", DataFormat = DataFormat.Default)]
		public string matchTacticCardClassId
		{
			get { return _matchTacticCardClassId; }
			set { _matchTacticCardClassId = value; }
		}
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"matchTacticCardId", DataFormat = DataFormat.Default)]
		public string matchTacticCardId
		{
			get { return _matchTacticCardId; }
			set { _matchTacticCardId = value; }
		}

		#region IExtensible Members

		/// <summary>
		/// Explicit IExtensible implementation that protobuf-net calls to store or fetch unknown
		/// fields. The ref parameter lets the helper create and assign extensionObject lazily when
		/// createIfMissing is true; otherwise it returns whatever is already there.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
