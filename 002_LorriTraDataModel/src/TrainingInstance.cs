/*
 * Records the state of one training instance as a protobuf-net contract: two string identifiers, a
 * Status, a category, a start timestamp, two flags and a seconds count. The values live in
 * Unity-serialized private fields behind tagged properties, and the nested Status enum fixes the
 * number written for each state.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name = @"TrainingInstance")]
	public partial class TrainingInstance : IExtensible
	{
		private IExtension extensionObject;

        [SerializeField]
        private string _trainingInstanceId = "";

        [SerializeField]
        private string _trainingClassId = "";

        /// <summary>
        /// Starts at Unavailable, matching the [DefaultValue], so an Unavailable instance writes no
        /// tag 3 and a reader restores it from here.
        /// </summary>
        [SerializeField]
        private TrainingInstance.Status _status = TrainingInstance.Status.Unavailable;

        [SerializeField]
        private TrainingCategory _category = TrainingCategory.Physical;

        /// <summary>
        /// A long written as a varint; 0L is the default, so an unset timestamp takes no bytes,
        /// while a negative value would take ten.
        /// </summary>
        [SerializeField]
        private long _trainingStartTimestamp = 0L;

        [SerializeField]
        private bool _justUnlocked = false;

        [SerializeField]
        private bool _justUnlockedPopup = false;

        [SerializeField]
        private int _secondsToReduceTraining = 0;

        public static implicit operator bool(TrainingInstance exists)
        {
            return exists != null;
        }


		[ProtoMember(1, IsRequired = false, Name=@"trainingInstanceId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
        public string trainingInstanceId
        {
            get { return _trainingInstanceId; }
            set { _trainingInstanceId = value; }
        }



		[ProtoMember(2, IsRequired = false, Name=@"trainingClassId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string trainingClassId
        {
            get { return _trainingClassId; }
            set { _trainingClassId = value; }
        }



		[ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(TrainingInstance.Status.Unavailable)]
        public TrainingInstance.Status status
        {
            get { return _status; }
            set { _status = value; }
        }



		[ProtoMember(4, IsRequired = false, Name=@"category", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(TrainingCategory.Physical)]
        public TrainingCategory category
        {
            get { return _category; }
            set { _category = value; }
        }



		[ProtoMember(5, IsRequired = false, Name=@"trainingStartTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long trainingStartTimestamp
        {
            get { return _trainingStartTimestamp; }
            set { _trainingStartTimestamp = value; }
        }



		/// <summary>
		/// Booleans are written only when true, since false is their default.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"justUnlocked", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool justUnlocked
        {
            get { return _justUnlocked; }
            set { _justUnlocked = value; }
        }



		[ProtoMember(7, IsRequired = false, Name=@"justUnlockedPopup", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool justUnlockedPopup
        {
            get { return _justUnlockedPopup; }
            set { _justUnlockedPopup = value; }
        }



		[ProtoMember(8, IsRequired = false, Name=@"secondsToReduceTraining", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int secondsToReduceTraining
        {
            get { return _secondsToReduceTraining; }
            set { _secondsToReduceTraining = value; }
        }


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		/// <summary>
		/// The ProtoEnum values 1, 2 and 4 are the numbers stored on the wire, so renumbering them
		/// breaks saved data. No member has the value 0, so default(Status) names no state; the
		/// field initializer sets Unavailable, so a new instance always holds a named state.
		/// </summary>
		[ProtoContract(Name = @"Status")]
		public enum Status
		{
			             
			[ProtoEnum(Name=@"Unavailable", Value=1)]
			Unavailable = 1,
			             
			[ProtoEnum(Name=@"InProgress", Value=2)]
			InProgress = 2,
			             
			[ProtoEnum(Name=@"Available", Value=4)]
			Available = 4
		}
    }
}
