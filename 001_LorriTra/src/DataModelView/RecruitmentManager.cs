/*
 * Result structs that report whether a recruitment or training action can go ahead and, when it
 * cannot, why. Each one carries a Reason bit-flag set, so several blocking causes can be reported
 * at once. Alongside the reasons it carries the currency or requirement amounts a caller can show.
 * Ready-made Invalid values, and a Valid value for contract extension, cover common outcomes
 * without building a new struct.
 */
namespace LorriTra.DataModelView
{
	/// <summary>
	/// Its Reason enum has no zero member, so a result with no blocking cause holds the unnamed
	/// value 0; the shared Invalid value reports both amounts as 0.
	/// </summary>
	public struct CanSpeedUpTrainingResult : DataModelViewResult<DataModel.TrainingInstance>
	{
		[System.Flags]
		public enum Reason
		{
			Invalid = 1 << 0,
			NotEnoughHardCurrency = 1 << 1
		}

		public static readonly CanSpeedUpTrainingResult Invalid = new CanSpeedUpTrainingResult(Reason.Invalid, 0, 0);

		public readonly Reason reasons;
		public readonly int requiredHardCurrencyAmount;
		public readonly int playerHardCurrencyAmount;

		/// <summary>
		/// Parameters come in player-then-required order, which differs from the field declaration
		/// order; the body assigns each one by name.
		/// </summary>
		public CanSpeedUpTrainingResult(Reason reasons, int playerHardCurrencyAmount, int requiredHardCurrencyAmount)
		{
			this.reasons = reasons;
			this.requiredHardCurrencyAmount = requiredHardCurrencyAmount;
			this.playerHardCurrencyAmount = playerHardCurrencyAmount;
		}
	}

	public struct CanExtendStaffContractResult
	{
		[System.Flags]
		public enum Reason
		{
			/// <summary>
			/// None is 0 and means no cause is set; causes OR together, e.g. RequiredSoftCurrency |
			/// AlreadyAtMaxWeek gives 2 + 4 = 6.
			/// </summary>
			None = 0,
			Invalid = 1 << 0,
			RequiredSoftCurrency = 1 << 1,		// Player does not have suffisant Soft Currency
			AlreadyAtMaxWeek = 1 << 2
		}

		public static readonly CanExtendStaffContractResult Valid = new CanExtendStaffContractResult(Reason.None);
		public static readonly CanExtendStaffContractResult Invalid = new CanExtendStaffContractResult(Reason.Invalid);

		public readonly Reason reasons;
		public readonly int playerSoftCurrencyAmount;
		public readonly int requiredSoftCurrencyAmount;

		public CanExtendStaffContractResult(Reason reasons, int playerSoftCurrencyAmount, int requiredSoftCurrencyAmount)
		{
			this.reasons = reasons;
			this.playerSoftCurrencyAmount = playerSoftCurrencyAmount;
			this.requiredSoftCurrencyAmount = requiredSoftCurrencyAmount;
		}
		public CanExtendStaffContractResult(int playerSoftCurrencyAmount, int requiredSoftCurrencyAmount)
		{
			this.reasons = Reason.None;
			this.playerSoftCurrencyAmount = playerSoftCurrencyAmount;
			this.requiredSoftCurrencyAmount = requiredSoftCurrencyAmount;
		}
		/// <summary>
		/// Supplying only reasons sets both amounts to -1, so -1 marks amounts that were never
		/// filled in, as in Valid and Invalid.
		/// </summary>
		public CanExtendStaffContractResult(Reason reasons)
		{
			this.reasons = reasons;
			this.playerSoftCurrencyAmount = -1;
			this.requiredSoftCurrencyAmount = -1;
		}
	}

	public struct CanSpeedUpHireStaffResult
	{
		[System.Flags]
		public enum Reason
		{
			None = 0,
			Invalid = 1 << 0,
			NotEnoughHardCurrency = 1 << 1		// Player does not have suffisant Hard Currency
		}

		public static readonly CanSpeedUpHireStaffResult Invalid 
			= new CanSpeedUpHireStaffResult(Reason.Invalid);

		public readonly Reason reasons;
		public readonly int playerHardCurrencyAmount;
		public readonly int requiredHardCurrencyAmount;

		public CanSpeedUpHireStaffResult(Reason reasons, int playerHardCurrencyAmount, int requiredHardCurrencyAmount )
		{
			this.reasons = reasons;
			this.playerHardCurrencyAmount = playerHardCurrencyAmount;
			this.requiredHardCurrencyAmount = requiredHardCurrencyAmount;
		}
		/// <summary>
		/// As with the contract result, a reasons-only result stores -1 for both amounts to mark
		/// them as unknown.
		/// </summary>
		public CanSpeedUpHireStaffResult(Reason reasons)
		{
			this.reasons = reasons;
			this.playerHardCurrencyAmount = -1;
			this.requiredHardCurrencyAmount = -1;
		}
		/// <summary>
		/// A result built from amounts alone carries Reason.None, with the player and required hard
		/// currency kept for display.
		/// </summary>
		public CanSpeedUpHireStaffResult(int playerHardCurrencyAmount, int requiredHardCurrencyAmount)
		{
			this.reasons = Reason.None;
			this.playerHardCurrencyAmount = playerHardCurrencyAmount;
			this.requiredHardCurrencyAmount = requiredHardCurrencyAmount;
		}
	}

	public struct CanHireStaffResult
	{
		[System.Flags]
		public enum Reason
		{
			/// <summary>
			/// Rank, experience and soft-currency shortfalls can all be set together, e.g.
			/// RequiredRank | RequiredSoftCurrency gives 2 + 8 = 10.
			/// </summary>
			None = 0,
			Invalid = 1 << 0,
			RequiredRank = 1 << 1,				// Player rank is too low
			RequiredExperienceLevel = 1 << 2,	// Player experience is too low
			RequiredSoftCurrency = 1 << 3		// Player does not have suffisant Soft Currency
		}

		/// <summary>
		/// This Invalid value carries Reason.Invalid, so a reasons check alone
		/// reports it as not hireable.
		/// </summary>
		public static readonly CanHireStaffResult Invalid = new CanHireStaffResult(Reason.Invalid, 0, 0, 0, 0);

		public readonly Reason reasons;
		public readonly int rank;
		public readonly int experienceLevel;
		public readonly int softCurrencyAmount;
		public readonly int discountPercent;

		/// <summary>
		/// The xp and sc arguments land in experienceLevel and softCurrencyAmount; every value is
		/// stored as given, with no checks.
		/// </summary>
		public CanHireStaffResult(Reason reasons, int rank, int xp, int sc, int discountPercent)
		{
			this.reasons = reasons;
			this.rank = rank;
			this.experienceLevel = xp;
			this.softCurrencyAmount = sc;
			this.discountPercent = discountPercent;
		}
	}
}
