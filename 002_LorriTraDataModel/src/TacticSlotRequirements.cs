/*
 * Holds the requirements tied to a tactic slot count: the slot count itself, the XP level required
 * and an sc cost. All three are integers serialized by protobuf-net under tags 1 to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name=@"TacticSlotRequirements")]
	public class TacticSlotRequirements : IExtensible
	{

		private IExtension extensionObject;
		/// <summary>
		/// All three fields start at 0, and 0 matches each DefaultValue, so an all-zero entry
		/// serializes to an empty message.
		/// </summary>
		[UnityEngine.SerializeField]
		private int _slotCount = 0;
		[UnityEngine.SerializeField]
		private int _xpLevelRequired = 0;
		[UnityEngine.SerializeField]
		private int _scCost = 0;

		public TacticSlotRequirements()
		{

		}

		public static implicit operator bool(TacticSlotRequirements exists)
		{
			return exists != null;
		}

		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"slotCount", DataFormat = DataFormat.TwosComplement)]
		public int slotCount
		{
			get { return _slotCount; }
			set { _slotCount = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"xpLevelRequired", DataFormat = DataFormat.TwosComplement)]
		public int xpLevelRequired
		{
			get { return _xpLevelRequired; }
			set { _xpLevelRequired = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"scCost", DataFormat = DataFormat.TwosComplement)]
		public int scCost
		{
			get { return _scCost; }
			set { _scCost = value; }
		}

		#region IExtensible Members

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		#endregion
	}
}
