/*
 * Reports whether a staff contract can be terminated, as flag reasons plus the player's soft
 * currency and the amount required. The two-amount constructor gives a result with no reasons. The
 * reason-only constructor, which Invalid uses, stores -1 for both amounts.
 */
using System;

namespace LorriTra.DataModelView
{
	public struct CanTerminateStaffContractResult
	{
		public CanTerminateStaffContractResult(Reason reasons, int playerSoftCurrencyAmount, int requiredSoftCurrencyAmount)
		{
			this.reasons = reasons;
			this.playerSoftCurrencyAmount = playerSoftCurrencyAmount;
			this.requiredSoftCurrencyAmount = requiredSoftCurrencyAmount;
		}
		public CanTerminateStaffContractResult(int playerSoftCurrencyAmount, int requiredSoftCurrencyAmount)
		{
			this.reasons = Reason.None;
			this.playerSoftCurrencyAmount = playerSoftCurrencyAmount;
			this.requiredSoftCurrencyAmount = requiredSoftCurrencyAmount;
		}
		public CanTerminateStaffContractResult(Reason reasons)
		{
			this.reasons = reasons;
			// A -1 in either amount means no real amount was supplied with the reasons.
			this.playerSoftCurrencyAmount = -1;
			this.requiredSoftCurrencyAmount = -1;
		}

		public static readonly CanTerminateStaffContractResult Invalid = new CanTerminateStaffContractResult(Reason.Invalid);

		/// <summary>
		/// Bit flags: Invalid (1) and RequiredSoftCurrency (2) can be set together as 3.
		/// </summary>
		[Flags]
		public enum Reason
		{
			None = 0,
			Invalid = 1 << 0,
			RequiredSoftCurrency = 1 << 1,
		}

		public readonly Reason reasons;
		public readonly int playerSoftCurrencyAmount;
		public readonly int requiredSoftCurrencyAmount;
	}
}
