/*
 * Holds one protobuf-net record of two string identifiers, a list of integer limits and one
 * integer reference level, in Unity-serialized private fields behind tagged properties.
 */
using LorriTra.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name = @"TrainingLimits")]
	public partial class TrainingLimits : IExtensible
	{
		private IExtension extensionObject;

        [SerializeField]
        private string _trainingLimitId = "";

        [SerializeField]
        private string _trainingType = "";

        [SerializeField]
        private List<int> _ageLimits = new List<int>();

        [SerializeField]
        private int _trainingMaxLevelReference = 0;

        public static implicit operator bool(TrainingLimits exists)
        {
            return exists != null;
        }


		[ProtoMember(1, IsRequired = false, Name=@"trainingLimitId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string trainingLimitId
        {
            get { return _trainingLimitId; }
            set { _trainingLimitId = value; }
        }



		[ProtoMember(2, IsRequired = false, Name=@"trainingType", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string trainingType
        {
            get { return _trainingType; }
            set { _trainingType = value; }
        }

		/// <summary>
		/// Unlike the other list properties here, this one has a setter, so a caller may replace
		/// the whole list, and later reads append into the replacement. It is not marked IsPacked,
		/// so each element is written with its own tag and varint.
		/// </summary>
		[ProtoMember(3, Name=@"ageLimits", DataFormat = DataFormat.TwosComplement)]
        public List<int> ageLimits
        {
            get { return _ageLimits; }
            set { _ageLimits = value; }
        }



		[ProtoMember(4, IsRequired = false, Name=@"trainingMaxLevelReference", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int trainingMaxLevelReference
        {
            get { return _trainingMaxLevelReference; }
            set { _trainingMaxLevelReference = value; }
        }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
