/*
 * Describes one crafting rule between tactics: a trigger number, a source tactic id with an input
 * number, and a target tactic id with an output number. The five values are stored in
 * Unity-serialized fields and exchanged with protobuf-net under tags 1 to 5. Fields this class
 * does not know are held in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name=@"TacticsCraftingDefinition")]
	public class TacticsCraftingDefinition : IExtensible
	{

		private IExtension extensionObject;
		/// <summary>
		/// The counts default to 0 and the ids default to "". A rule left partly filled reads back
		/// with zeros and empty ids rather than nulls, and those default values are not written
		/// out.
		/// </summary>
		[UnityEngine.SerializeField]
		private int _triggerNumber = 0;
		[UnityEngine.SerializeField]
		private string _sourceTacticId = "";
		[UnityEngine.SerializeField]
		private int _inputNumber = 0;
		[UnityEngine.SerializeField]
		private string _targetTacticId = "";
		[UnityEngine.SerializeField]
		private int _outputNumber = 0;

		public TacticsCraftingDefinition()
		{
		}

		public static implicit operator bool(TacticsCraftingDefinition exists)
		{
			return exists != null;
		}

		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"triggerNumber", DataFormat = DataFormat.TwosComplement)]
		public int triggerNumber
		{
			get { return _triggerNumber; }
			set { _triggerNumber = value; }
		}
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"sourceTacticId", DataFormat = DataFormat.Default)]
		public string sourceTacticId
		{
			get { return _sourceTacticId; }
			set { _sourceTacticId = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"inputNumber", DataFormat = DataFormat.TwosComplement)]
		public int inputNumber
		{
			get { return _inputNumber; }
			set { _inputNumber = value; }
		}
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"targetTacticId", DataFormat = DataFormat.Default)]
		public string targetTacticId
		{
			get { return _targetTacticId; }
			set { _targetTacticId = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"outputNumber", DataFormat = DataFormat.TwosComplement)]
		public int outputNumber
		{
			get { return _outputNumber; }
			set { _outputNumber = value; }
		}

		#region IExtensible Members

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
