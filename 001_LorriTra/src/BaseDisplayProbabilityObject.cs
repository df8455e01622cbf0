/*
 * Gives a tournament display probability by adding a round bonus and a star bonus, both read from
 * the first imported CSV row.
 */
using LorriTra;
using LorriTra.DataModel;
using UnityEngine;

public class BaseDisplayProbabilityObject : MonoBehaviour
{
    [CSVImporter("BaseDisplayProbability")]
    [SerializeField]
    private BaseDisplayProbability[] m_Definitions = new BaseDisplayProbability[0];

    public BaseDisplayProbability[] definitions { get { return m_Definitions; } }

    public int GetProbabilityFromTournamentRoundAndStars(int stars, int round)
    {
        // Negative stars are treated as zero stars.
        if(stars < 0)
            stars = 0;

        // Requires at least one definition row. Stars or rounds beyond the lists, or a round below
        // 1, give 0. Example: stars 2 and round 3 give tournamentRounds[2] + tournamentStars[2].
        if(stars >= m_Definitions[0].tournamentStars.Count || round-1 >= m_Definitions[0].tournamentRounds.Count || round < 1)
            return 0;

        int probability = 0;

        probability += m_Definitions[0].tournamentRounds[round-1];
        probability += m_Definitions[0].tournamentStars[stars];

        return probability;
    }
}
