/*
 * Describes one tactic context: a trigger type from MatchTacticCardClass.ContextTriggerType,
 * string identifiers for name, sprite, surface, description and target, and an integer energy
 * level. Values sit in Unity-serialized private fields and are exchanged with protobuf-net through
 * tagged properties, with unknown fields kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name=@"TacticContext")]
	public class TacticContext : IExtensible
	{

		private IExtension extensionObject;
		/// <summary>
		/// Starts as None, which matches the DefaultValue on the type property. A context left at
		/// None therefore writes no tag 1, and one read without tag 1 stays None.
		/// </summary>
		[UnityEngine.SerializeField]
		private MatchTacticCardClass.ContextTriggerType _type = MatchTacticCardClass.ContextTriggerType.None;

		public TacticContext()
		{
		}

		public static implicit operator bool(TacticContext exists)
		{
			return exists != null;
		}

		[UnityEngine.SerializeField]
		private string _nameId = "";
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"nameId", DataFormat = DataFormat.Default)]
		public string nameId
		{
			get { return _nameId; }
			set { _nameId = value; }
		}

		[UnityEngine.SerializeField]
		private string _spriteId = "";
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"spriteId", DataFormat = DataFormat.Default)]
		public string spriteId
		{
			get { return _spriteId; }
			set { _spriteId = value; }
		}

		[UnityEngine.SerializeField]
		private string _usedDescriptionId = "";
		[DefaultValue("")]
		[ProtoMember(5, IsRequired = false, Name=@"usedDescriptionId", DataFormat = DataFormat.Default)]
		public string usedDescriptionId
		{
			get { return _usedDescriptionId; }
			set { _usedDescriptionId = value; }
		}
		/// <summary>
		/// Tag 4 is declared after tag 5; only the tag numbers matter to the encoding.
		/// </summary>
		[UnityEngine.SerializeField]
		private string _surfaceId = "";
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"surfaceId", DataFormat = DataFormat.Default)]
		public string surfaceId
		{
			get { return _surfaceId; }
			set { _surfaceId = value; }
		}
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative energy level takes the
		/// full ten bytes. Zero, the default, is not written at all.
		/// </summary>
		[UnityEngine.SerializeField]
		private int _energyLevel = 0;
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"energyLevel", DataFormat = DataFormat.TwosComplement)]
		public int energyLevel
		{
			get { return _energyLevel; }
			set { _energyLevel = value; }
		}
		[UnityEngine.SerializeField]
		private string _target = "";
		[DefaultValue("")]
		[ProtoMember(7, IsRequired = false, Name=@"target", DataFormat = DataFormat.Default)]
		public string target
		{
			get { return _target; }
			set { _target = value; }
		}

		/// <summary>
		/// The enum is encoded as its underlying integer value, so renumbering ContextTriggerType
		/// members would change how stored data reads back.
		/// </summary>
		[DefaultValue(MatchTacticCardClass.ContextTriggerType.None)]
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public MatchTacticCardClass.ContextTriggerType type
		{
			get { return _type; }
			set { _type = value; }
		}

		#region IExtensible Members

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
