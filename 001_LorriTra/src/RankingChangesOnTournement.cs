/*
 * Holds rank and points before and after a tournament, as public fields with no logic.
 */
namespace LorriTra
{
	public class RankingChangesOnTournement
	{
		public int rankBeforeTournement;
		public int rankAfterTournement;

		public int pointsBeforeTournement;
		public int pointsAfterTournement;

        public RankingChangesOnTournement()
        {
        }
	}
}
