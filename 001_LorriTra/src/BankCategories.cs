namespace LorriTra
{
	/// <summary>
	/// Bank categories, as the bankCategory numbers of the bank tables; the values are also the
	/// default display order.
	/// </summary>
	public enum BankCategories
	{
		Gold = 0,
		SC = 1,
		Energy = 2,
		SpecialOffer = 3,
		Extra = 4,
		Chest = 5
	}
}
