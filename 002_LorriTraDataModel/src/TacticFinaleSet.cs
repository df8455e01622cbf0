/*
 * Settings for the tactic-picking step of a finale: a display time in seconds, separate nested
 * rule objects for NPC and player picking, and min/max weight pairs for player tactics of the same
 * level, split by same family and other family. Protobuf-net serializes each value through a
 * tagged property, and the two rule objects are written as embedded messages of their own types.
 * As in the other contracts here, unknown fields are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name=@"TacticFinaleSet")]
	public class TacticFinaleSet : IExtensible
	{

		private IExtension extensionObject;
		[UnityEngine.SerializeField]
		private int _nbSecondsDisplayPickingTactic = 0;
		/// <summary>
		/// Both nested rule objects start as null, so a new or partly read TacticFinaleSet may lack
		/// either one. Check them for null before use.
		/// </summary>
		[UnityEngine.SerializeField]
		private NPCPickingRules _npcPickingRules = null;
		[UnityEngine.SerializeField]
		private PlayerPickingRules _playerPickingRules = null;
		/// <summary>
		/// Each weight bound defaults to 0. Nothing in this class ties a Min to its Max, so any
		/// ordering between them is up to the code that consumes them.
		/// </summary>
		[UnityEngine.SerializeField]
		private int _playerWeightTacticSameFamilySameLevelMax = 0;
		[UnityEngine.SerializeField]
		private int _playerWeightTacticSameFamilySameLevelMin = 0;
		[UnityEngine.SerializeField]
		private int _playerWeightTacticOtherFamilySameLevelMax = 0;
		[UnityEngine.SerializeField]
		private int _playerWeightTacticOtherFamilySameLevelMin = 0;

		public TacticFinaleSet()
		{
		}

		public static implicit operator bool(TacticFinaleSet exists)
		{
			return exists != null;
		}

		/// <summary>
		/// Zero is the default and is omitted from output. A message without tag 1 therefore reads
		/// back as 0 seconds.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"nbSecondsDisplayPickingTactic", DataFormat = DataFormat.TwosComplement)]
		public int nbSecondsDisplayPickingTactic
		{
			get { return _nbSecondsDisplayPickingTactic; }
			set { _nbSecondsDisplayPickingTactic = value; }
		}
		/// <summary>
		/// A default of null means protobuf-net writes no tag 2 while the member is null, and an
		/// absent tag 2 leaves it null after reading. The (string)null cast only gives the
		/// attribute argument a typed null.
		/// </summary>
		[DefaultValue((string)null)]
		[ProtoMember(2, IsRequired = false, Name=@"npcPickingRules", DataFormat = DataFormat.Default)]
		public NPCPickingRules npcPickingRules
		{
			get { return _npcPickingRules; }
			set { _npcPickingRules = value; }
		}
		[DefaultValue((string)null)]
		[ProtoMember(3, IsRequired = false, Name=@"playerPickingRules", DataFormat = DataFormat.Default)]
		public PlayerPickingRules playerPickingRules
		{
			get { return _playerPickingRules; }
			set { _playerPickingRules = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"playerWeightTacticSameFamilySameLevelMax", DataFormat = DataFormat.TwosComplement)]
		public int playerWeightTacticSameFamilySameLevelMax
		{
			get { return _playerWeightTacticSameFamilySameLevelMax; }
			set { _playerWeightTacticSameFamilySameLevelMax = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"playerWeightTacticSameFamilySameLevelMin", DataFormat = DataFormat.TwosComplement)]
		public int playerWeightTacticSameFamilySameLevelMin
		{
			get { return _playerWeightTacticSameFamilySameLevelMin; }
			set { _playerWeightTacticSameFamilySameLevelMin = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"playerWeightTacticOtherFamilySameLevelMax", DataFormat = DataFormat.TwosComplement)]
		public int playerWeightTacticOtherFamilySameLevelMax
		{
			get { return _playerWeightTacticOtherFamilySameLevelMax; }
			set { _playerWeightTacticOtherFamilySameLevelMax = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"playerWeightTacticOtherFamilySameLevelMin", DataFormat = DataFormat.TwosComplement)]
		public int playerWeightTacticOtherFamilySameLevelMin
		{
			get { return _playerWeightTacticOtherFamilySameLevelMin; }
			set { _playerWeightTacticOtherFamilySameLevelMin = value; }
		}

		#region IExtensible Members

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
