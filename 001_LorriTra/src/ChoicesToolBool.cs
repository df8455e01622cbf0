/*
 * Options for a tool choice, with NoChoice first at value 0.
 */
namespace LorriTra
{
	public enum ChoicesToolBool
	{
		NoChoice,
		UsePlayer,
		UseSeeds,
		UseTennisLevel,
		UseUniqueBonus,
		UseNPCTag,
		UseAutoBalancing
	}
}
