namespace LorriTra
{
	/// <summary>
	/// Chest recommendations of the main screen, as their display indexes in the recommendation
	/// display parameters (see RecommendationEligibilityDisplayParamsObject).
	/// </summary>
	public enum RandomChestType
	{
		MasterChest = 0,
		RegularChest = 1
	}
}
