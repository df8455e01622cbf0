/*
 * Chest states in the bank, numbered explicitly from 0 to 3.
 */
namespace LorriTra
{
	public enum ChestStateInBank
	{
		NONE = 0,
		LOCKED_RANK = 1,
		COOLDOWN = 2,
		BUYABLE = 3
	}
}
