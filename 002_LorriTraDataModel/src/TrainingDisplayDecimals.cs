/*
 * Holds one protobuf-net record of two string identifiers and two integer minimum levels. They are
 * stored in Unity-serialized private fields behind tagged properties, with the same null-check
 * bool conversion and unknown-tag store as the other model classes.
 */
using LorriTra.DataModel;
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name = @"TrainingDisplayDecimals")]
	public partial class TrainingDisplayDecimals : IExtensible
	{
		private IExtension extensionObject;

        [SerializeField]
        private string _trainingDisplayDecimalsId = "";

        [SerializeField]
        private string _trainingType = "";

        /// <summary>
        /// Both minimum levels start at 0, the declared default, so a zero threshold is never
        /// written and reads back as 0 from this initializer.
        /// </summary>
        [SerializeField]
        private int _ribbonTwoDecimalTrainingLevelMin = 0;

        [SerializeField]
        private int _detailsTwoDecimalTrainingLevelMin = 0;

        public static implicit operator bool(TrainingDisplayDecimals exists)
        {
            return exists != null;
        }


		/// <summary>
		/// Tags 1 to 4 identify these members on the wire and must keep their numbers for stored
		/// data to decode.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"trainingDisplayDecimalsId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string trainingDisplayDecimalsId
        {
            get { return _trainingDisplayDecimalsId; }
            set { _trainingDisplayDecimalsId = value; }
        }



		[ProtoMember(2, IsRequired = false, Name=@"trainingType", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string trainingType
        {
            get { return _trainingType; }
            set { _trainingType = value; }
        }



		[ProtoMember(3, IsRequired = false, Name=@"ribbonTwoDecimalTrainingLevelMin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int ribbonTwoDecimalTrainingLevelMin
        {
            get { return _ribbonTwoDecimalTrainingLevelMin; }
            set { _ribbonTwoDecimalTrainingLevelMin = value; }
        }



		[ProtoMember(4, IsRequired = false, Name=@"detailsTwoDecimalTrainingLevelMin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int detailsTwoDecimalTrainingLevelMin
        {
            get { return _detailsTwoDecimalTrainingLevelMin; }
            set { _detailsTwoDecimalTrainingLevelMin = value; }
        }

		/// <summary>
		/// Returns, or creates on demand, the store protobuf-net uses for unrecognised tags.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
