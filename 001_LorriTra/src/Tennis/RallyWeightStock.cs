/*
 * Holds one player's index and rally weights at successive stages, each -1 until assigned.
 */
namespace LorriTra.Tennis
{
	public class RallyWeightStock
	{
		public int playerIndex = -1;
		public float RallyRaw = -1;
		public float RallyAfterTL = -1;
		public float RallyAfterServe = -1;
		public float RallyFinal = -1;

		public RallyWeightStock()
		{
			
		}
	}
}
