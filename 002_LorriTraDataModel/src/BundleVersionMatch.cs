/*
 * Holds six strings and one list of strings as a protobuf message, with private backing fields
 * that Unity can also serialize. Every string starts empty, and while it is still empty it is left
 * off the wire. A field missing from incoming data keeps that empty initializer value rather than
 * becoming null. The class only stores values: no member reads one field to work out another.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


namespace LorriTra.DataModel
{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"BundleVersionMatch")]
	[Serializable]
	public partial class BundleVersionMatch : global::ProtoBuf.IExtensible
    {
		[SerializeField]
        private string _minAppVersion = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"minAppVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string minAppVersion
		{
			get { return _minAppVersion; }
			set { _minAppVersion = value; }
		}
		
		[SerializeField]
        private string _bundleVersion = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"bundleVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string bundleVersion
		{
			get { return _bundleVersion; }
			set { _bundleVersion = value; }
		}
		
		[SerializeField]
        private string _bundleURL = "";
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"bundleURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string bundleURL
		{
			get { return _bundleURL; }
			set { _bundleURL = value; }
		}
		
		[SerializeField]
        private string _bundleSpritesURL = "";
		/// <summary>
		/// Tag numbers jump from 3 to 7. The number, not the order of declaration, identifies each
		/// member on the wire. Changing a number makes data written under the old number go to the
		/// extension store instead of this property.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"bundleSpritesURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string bundleSpritesURL
		{
			get { return _bundleSpritesURL; }
			set { _bundleSpritesURL = value; }
		}
		
		[SerializeField]
        private List<string> _bundlesToDownload = new List<string>();
		/// <summary>
		/// There is no setter. protobuf-net adds decoded items to the list the getter returns, so
		/// callers also fill it with Add instead of replacing it. Each string is its own field-8
		/// entry, so an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, Name=@"bundlesToDownload", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> bundlesToDownload
		{
			get { return _bundlesToDownload; }
		}

		[SerializeField]
		private string _persistentSpritesBundleVersion = "";
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"persistentSpritesBundleVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string persistentSpritesBundleVersion
		{
			get { return _persistentSpritesBundleVersion; }
			set { _persistentSpritesBundleVersion = value; }
		}
		
		[SerializeField]
		private string _persistentSpritesBundleURL = "";
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"persistentSpritesBundleURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string persistentSpritesBundleURL
		{
			get { return _persistentSpritesBundleURL; }
			set { _persistentSpritesBundleURL = value; }
		}
		
		/// <summary>
		/// Holds fields that this contract does not declare, so they are written out again on the
		/// next protobuf serialization. The field is private and has no SerializeField, so Unity
		/// serialization leaves it out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	
		public static implicit operator bool(BundleVersionMatch exists)
		{
			return exists != null;
		}
	}
	
}
