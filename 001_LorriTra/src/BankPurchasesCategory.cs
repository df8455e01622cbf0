namespace LorriTra
{
	/// <summary>
	/// Bank purchase categories read from the bankCategory number of a purchase definition.
	/// Starter tickets are sold in the special offer category.
	/// </summary>
	public enum BankPurchasesCategory
	{
		StarterTicket = 3
	}
}
