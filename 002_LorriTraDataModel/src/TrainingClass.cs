/*
 * Describes one training as a protobuf-net contract with nineteen tagged members. Two nested
 * contracts, SkillImpact and StaffCategoryRequirement, fill its two typed lists. As in the other
 * model classes, private [SerializeField] fields back the tagged properties, so Unity and
 * protobuf-net store the same values. Two private helpers turn a delimited string into list
 * entries. Each passes the string to Helpers.ParseJoinHeader with '|' and ',', and for every
 * enum-and-number pair given to its callback it appends a nested object unless the number is zero.
 */
using LorriTra.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
	[Serializable, ProtoContract(Name = @"TrainingClass")]
	public partial class TrainingClass : IExtensible
	{
		private IExtension extensionObject;

        [SerializeField]
        private string _trainingClassId = "";

        [SerializeField]
        private int _level = 0;

        /// <summary>
        /// Typed list with no setter; StaffRequirementCSVDeserialize appends to it and tag 3
        /// serializes it, so both see the same entries.
        /// </summary>
        [SerializeField]
        private List<TrainingClass.StaffCategoryRequirement> _staffCategoryRequirements = new List<TrainingClass.StaffCategoryRequirement>();

        [SerializeField]
        		private string _trainingIconId = "";

        [SerializeField]
        private int _softCurrencyCost = 0;

        [SerializeField]
        private int _trainingTime = 0;

        /// <summary>
        /// Float members use DataFormat.FixedSize and always take four bytes on the wire, whatever
        /// their value.
        /// </summary>
        [SerializeField]
        private float _energyCost = 0f;

        [SerializeField]
        private int _experienceEarningOnStart = 0;

        /// <summary>
        /// Filled by SkillImpactCSVDeserialize and by reading tag 9; it starts empty and has no
        /// setter.
        /// </summary>
        [SerializeField]
        private List<TrainingClass.SkillImpact> _skillImpacts = new List<TrainingClass.SkillImpact>();

        /// <summary>
        /// Starts at TrainingCategory.Physical, the same value as the property's [DefaultValue], so
        /// a Physical category is not written and a reader gets it back from this initializer.
        /// </summary>
        [SerializeField]
        private TrainingCategory _category = TrainingCategory.Physical;

        [SerializeField]
        		private string _trainingTypeId = "";

        /// <summary>
        /// Plain string list, serialized under tag 12 as one entry per string.
        /// </summary>
        [SerializeField]
        		private List<string> _tacticClassHintIds = new List<string>();

        [SerializeField]
        private int _seen = 0;

        [SerializeField]
        private int _trainingSlotsDelta = 0;

        [SerializeField]
        private float _energyGainRateDelta = 0f;

        [SerializeField]
        private float _energyLossRateDelta = 0f;

        [SerializeField]
        private TrainingEffectDisplay _trainingEffectDisplay = TrainingEffectDisplay.TennisLevel;

        [SerializeField]
        		private string _audioIDPopupInProgressOpened = "";

        [SerializeField]
        		private string _audioIDTrainingStart = "";

        public static implicit operator bool(TrainingClass exists)
        {
            return exists != null;
        }


		[ProtoMember(1, IsRequired = false, Name=@"trainingClassId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
        public string trainingClassId
        {
            get { return _trainingClassId; }
            set { _trainingClassId = value; }
        }



		[ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

		[ProtoMember(3, Name=@"staffCategoryRequirements", DataFormat = DataFormat.Default)]
        public List<TrainingClass.StaffCategoryRequirement> staffCategoryRequirements
        {
            get { return _staffCategoryRequirements; }
        }



		[ProtoMember(4, IsRequired = false, Name=@"trainingIconId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        		public string trainingIconId
        {
            get { return _trainingIconId; }
            set { _trainingIconId = value; }
        }



		[ProtoMember(5, IsRequired = false, Name=@"softCurrencyCost", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int softCurrencyCost
        {
            get { return _softCurrencyCost; }
            set { _softCurrencyCost = value; }
        }



		[ProtoMember(6, IsRequired = false, Name=@"trainingTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int trainingTime
        {
            get { return _trainingTime; }
            set { _trainingTime = value; }
        }



		[ProtoMember(7, IsRequired = false, Name=@"energyCost", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float energyCost
        {
            get { return _energyCost; }
            set { _energyCost = value; }
        }



		[ProtoMember(8, IsRequired = false, Name=@"experienceEarningOnStart", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int experienceEarningOnStart
        {
            get { return _experienceEarningOnStart; }
            set { _experienceEarningOnStart = value; }
        }

		[ProtoMember(9, Name=@"skillImpacts", DataFormat = DataFormat.Default)]
        public List<TrainingClass.SkillImpact> skillImpacts
        {
            get { return _skillImpacts; }
        }



		/// <summary>
		/// The enum is written as its numeric value, so changing the numbers behind
		/// TrainingCategory members changes how saved records read back.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name=@"category", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(TrainingCategory.Physical)]
        public TrainingCategory category
        {
            get { return _category; }
            set { _category = value; }
        }



		[ProtoMember(11, IsRequired = false, Name=@"trainingTypeId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        		public string trainingTypeId
        {
            get { return _trainingTypeId; }
            set { _trainingTypeId = value; }
        }

		/// <summary>
		/// Getter only, like the other lists; each string read from the stream is appended.
		/// </summary>
		[ProtoMember(12, Name=@"tacticClassHintIds", DataFormat = DataFormat.Default)]
        public List<string> tacticClassHintIds
        {
            get { return _tacticClassHintIds; }
        }



		[ProtoMember(13, IsRequired = false, Name=@"seen", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int seen
        {
            get { return _seen; }
            set { _seen = value; }
        }



		[ProtoMember(14, IsRequired = false, Name=@"trainingSlotsDelta", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int trainingSlotsDelta
        {
            get { return _trainingSlotsDelta; }
            set { _trainingSlotsDelta = value; }
        }



		[ProtoMember(15, IsRequired = false, Name=@"energyGainRateDelta", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float energyGainRateDelta
        {
            get { return _energyGainRateDelta; }
            set { _energyGainRateDelta = value; }
        }



		[ProtoMember(16, IsRequired = false, Name=@"energyLossRateDelta", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float energyLossRateDelta
        {
            get { return _energyLossRateDelta; }
            set { _energyLossRateDelta = value; }
        }



		[ProtoMember(17, IsRequired = false, Name=@"trainingEffectDisplay", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(TrainingEffectDisplay.TennisLevel)]
        public TrainingEffectDisplay trainingEffectDisplay
        {
            get { return _trainingEffectDisplay; }
            set { _trainingEffectDisplay = value; }
        }



		[ProtoMember(18, IsRequired = false, Name=@"audioIDPopupInProgressOpened", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        		public string audioIDPopupInProgressOpened
        {
            get { return _audioIDPopupInProgressOpened; }
            set { _audioIDPopupInProgressOpened = value; }
        }



		[ProtoMember(19, IsRequired = false, Name=@"audioIDTrainingStart", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        		public string audioIDTrainingStart
        {
            get { return _audioIDTrainingStart; }
            set { _audioIDTrainingStart = value; }
        }
        /// <summary>
        /// Turns a delimited string into SkillImpact entries. Helpers.ParseJoinHeader is given '|'
        /// and ',' and calls the lambda with a SkillType and a parsed float, and each nonzero float
        /// becomes one appended entry. The list is not cleared first, so running this twice on the
        /// same text doubles the entries.
        /// </summary>
        void SkillImpactCSVDeserialize(string value)
        {
             Helpers.ParseJoinHeader<SkillType, float>(value, (enumValue, parsedValue) =>
                 {
                     // Zero impacts are dropped. For pairs (Serve, 0.5) and (another type, 0),
                     // only one SkillImpact with impact 0.5 is added. Since -0f equals 0f it is
                     // dropped too, while NaN compares unequal and is kept.
                     if (parsedValue == default(float)) return;

                     var field = new TrainingClass.SkillImpact();

                     field.impact = parsedValue;
                     field.skillType = enumValue;

                     // Adds through the getter, so the entry lands in the same list that tag 9
                     // writes out.
                     skillImpacts.Add(field);
                 }, '|', ',');
        }
        /// <summary>
        /// Same pattern for staff requirements: each StaffCategory paired with a nonzero int
        /// becomes a StaffCategoryRequirement whose level is that int, appended without clearing
        /// earlier entries.
        /// </summary>
        void StaffRequirementCSVDeserialize(string value)
        {
             Helpers.ParseJoinHeader<StaffCategory, int>(value, (enumValue, intValue) =>
                 {
                     // A requirement of 0 is skipped, so that category is absent from the list
                     // instead of present with level 0.
                     if (intValue == default(int)) return;

                     var field = new TrainingClass.StaffCategoryRequirement();

                     field.level = intValue;
                     field.staffCategory = enumValue;

                     staffCategoryRequirements.Add(field);
                 }, '|', ',');
        }
		/// <summary>
		/// Store for unknown tags, created only when protobuf-net asks with createIfMissing true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		[Serializable, ProtoContract(Name = @"SkillImpact")]
		public partial class SkillImpact : IExtensible
		{
			private IExtension extensionObject;

                                    /// <summary>
                                    /// Starts at SkillType.Serve, matching its [DefaultValue], so a
                                    /// Serve entry writes no tag 1 and the reader restores Serve
                                    /// from this initializer.
                                    /// </summary>
                                    [SerializeField]
            private SkillType _skillType = SkillType.Serve;

                                    [SerializeField]
            private float _impact = 0f;

            public static implicit operator bool(TrainingClass.SkillImpact exists)
            {
                return exists != null;
            }


			[ProtoMember(1, IsRequired = false, Name=@"skillType", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(SkillType.Serve)]
            public SkillType skillType
            {
                get { return _skillType; }
                set { _skillType = value; }
            }

			/// <summary>
			/// Four-byte fixed float, like the parent's float members.
			/// </summary>
			[ProtoMember(2, IsRequired = false, Name=@"impact", DataFormat = DataFormat.FixedSize)]
            [DefaultValue(0f)]
            public float impact
            {
                get { return _impact; }
                set { _impact = value; }
            }
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
              return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

		[Serializable, ProtoContract(Name = @"StaffCategoryRequirement")]
		public partial class StaffCategoryRequirement : IExtensible
		{
			private IExtension extensionObject;

                                    /// <summary>
                                    /// Starts at StaffCategory.TENNIS_COACH, the declared default,
                                    /// so that category is not written and comes back from this
                                    /// initializer.
                                    /// </summary>
                                    [SerializeField]
            private StaffCategory _staffCategory = StaffCategory.TENNIS_COACH;

                                    [SerializeField]
            private int _level = 0;

            public static implicit operator bool(TrainingClass.StaffCategoryRequirement exists)
            {
                return exists != null;
            }


			[ProtoMember(1, IsRequired = false, Name=@"staffCategory", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(StaffCategory.TENNIS_COACH)]
            public StaffCategory staffCategory
            {
                get { return _staffCategory; }
                set { _staffCategory = value; }
            }

			/// <summary>
			/// Tag 2 inside this nested message; tags here are numbered apart from the outer
			/// class's, so it does not clash with the parent's level, which also uses tag 2.
			/// </summary>
			[ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(0)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
              return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
