namespace LorriTra
{
	/// <summary>
	/// How a bank item is paid, as the productType number of its definition: negative values in
	/// game currency, zero and above through the platform store (see BankManager).
	/// </summary>
	public enum BankCategoryType
	{
		FoodPurchaseSC = -2,
		FoodPurchaseHC = -1,
		HardCurrency = 0,
		Subscription = 1
	}
}
