/*
 * Carries the result of checking whether a training can start. It holds a set of flag reasons for
 * failure, the required staff levels, the staff categories that fell short, the soft-currency and
 * energy costs, the training slots left and a discount percent. Invalid and Valid are preset
 * results with zero amounts and no arrays.
 */
using System;
using LorriTra.DataModel;

namespace LorriTra.DataModelView
{
	public struct CanStartTrainingResult
	{
		public CanStartTrainingResult(Reason reasons, StaffMemberRequirement[] staffRequirements, StaffCategory[] failedStaffRequirements, int softCurrencyCostAmount, float energyCostAmount, int trainingSlotLeft, int discountPercent)
		{
			this.reasons = reasons;
			this.failedStaffRequirements = failedStaffRequirements;
			this.staffRequirements = staffRequirements;
			this.softCurrencyCostAmount = softCurrencyCostAmount;
			this.energyCostAmount = energyCostAmount;
			this.trainingSlotLeft = trainingSlotLeft;
			this.discountPercent = discountPercent;
		}

		/// <summary>
		/// Both presets leave staffRequirements and failedStaffRequirements null, so check for null
		/// before iterating them.
		/// </summary>
		public static readonly CanStartTrainingResult Invalid = new CanStartTrainingResult(Reason.Invalid, null, null, 0, 0, 0, 0);
		public static readonly CanStartTrainingResult Valid = new CanStartTrainingResult(Reason.None, null, null, 0, 0, 0, 0);

		/// <summary>
		/// Flags combine with bitwise OR, so one result can report several failures at once; for
		/// example, MissingStaffMember | NotEnoughEnergy is 2 | 8 = 10, while None (0) means no
		/// failure.
		/// </summary>
		[Flags]
		public enum Reason
		{
			None = 0,
			Invalid = 1 << 0,
			MissingStaffMember = 1 << 1,
			NotEnoughSoftCurrency = 1 << 2,
			NotEnoughEnergy = 1 << 3,
			AlreadyOwned = 1 << 4,
			TrainingQueueFull = 1 << 5,
		}

		public readonly Reason reasons;
		public readonly StaffMemberRequirement[] staffRequirements;
		public readonly StaffCategory[] failedStaffRequirements;
		public readonly int softCurrencyCostAmount;
		public readonly float energyCostAmount;
		public readonly int trainingSlotLeft;
		public readonly int discountPercent;

		public struct StaffMemberRequirement
		{
			public StaffCategory category { get; private set; }

			public int level { get; internal set; }

			public StaffMemberRequirement(StaffCategory category, int level)
			{
				this.category = category;
				this.level = level;
			}
		}
	}
}
