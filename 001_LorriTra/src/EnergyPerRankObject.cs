/*
 * Holds per-rank energy price rows imported from the "energyRank" CSV; the search assumes rows
 * sorted by ascending energyRank. Each price getter uses FindDefinitionIndexPerRank to get the
 * first row at or above the player's rank and the row before it. It passes the rank and both rows'
 * ranks and prices for one product to Util.LerpClamped, truncates the result to int and rounds it
 * with Util.RoundToNearest using the lower row's rounding step.
 */
using LorriTra.DataModel;
using UnityEngine;


namespace LorriTra {
public class EnergyPerRankObject : ScriptableObject {

    // -------------------------------------------------------
    // Members
    // -------------------------------------------------------
    [CSVImporterAttribute( "energyRank")]
	[SerializeField]
    private EnergyPerRank[] m_Definitions = new EnergyPerRank[0];
    
    // -------------------------------------------------------
    // Accessors
    // -------------------------------------------------------
    public EnergyPerRank[] definitions {
		get {
			return m_Definitions;
		}
	}


    /// <summary>
    /// Example: with row ranks 10, 20 and 30 and rank 15, index is row 0 and tempIndex row 1. Rows
    /// 0 and 1 therefore feed the interpolation, and row 0's energy10MatchesRound feeds the
    /// rounding.
    /// </summary>
    public int GetPriceEnergy10Matches(int playerRank) {
        int value = 0;
        int tempIndex = 0;
        int index = 0;
        FindDefinitionIndexPerRank(playerRank, out tempIndex, out index);
        value = Util.RoundToNearest((int)Util.LerpClamped(playerRank, m_Definitions[ index].energyRank, m_Definitions[ tempIndex].energyRank, m_Definitions[ index].energy10MatchesPrice, m_Definitions[ tempIndex].energy10MatchesPrice), m_Definitions[ index].energy10MatchesRound);

        return value;
    }
    
    public int GetPriceEnergy3Matches(int playerRank) {
        int value = 0;
        int tempIndex = 0;
        int index = 0;
        FindDefinitionIndexPerRank(playerRank, out tempIndex, out index);
        value = Util.RoundToNearest((int)Util.LerpClamped(playerRank, m_Definitions[ index].energyRank, m_Definitions[ tempIndex].energyRank, m_Definitions[ index].energy3MatchesPrice, m_Definitions[ tempIndex].energy3MatchesPrice), m_Definitions[ index].energy3MatchesRound);

        return value;
    }
    public int GetPriceEnergyDrink(int playerRank) {
        int value = 0;
        int tempIndex = 0;
        int index = 0;
        FindDefinitionIndexPerRank(playerRank, out tempIndex, out index);
        value = Util.RoundToNearest((int)Util.LerpClamped(playerRank, m_Definitions[ index].energyRank, m_Definitions[ tempIndex].energyRank, m_Definitions[ index].energyDrinkPrice, m_Definitions[ tempIndex].energyDrinkPrice), m_Definitions[ index].energyDrinkRound);

        return value;
    }
    /// <summary>
    /// The first out value lands in the callers' tempIndex and the second in index. A rank at or
    /// below the first row gives 0 for both; otherwise prevDefIndex is the row just before
    /// defIndex, so rank 20 gives 1 and 0.
    /// </summary>
    public void FindDefinitionIndexPerRank(int rank, out int defIndex, out int prevDefIndex) {
        defIndex = 0;
        prevDefIndex = 0;
        defIndex = 0;
        while (defIndex < m_Definitions.Length) {
            if (rank <= m_Definitions[defIndex].energyRank) {
                prevDefIndex = Mathf.Max(defIndex - 1, 0);
                return;
            }
            prevDefIndex = defIndex;
            ++defIndex;
        }
    }
    /// <summary>
    /// Logs all three prices for every rank from 1000 down to 1, one log block per product.
    /// </summary>
    public void PrintAllPrices() {
        string printd = "\n10 matches";
        for (int i = 1000; i >0; i--) {
            printd += "\n"+GetPriceEnergy10Matches(i);
        }
        Debug.Log(printd);
        printd = "\n3 matches";
        for (int i = 1000; i > 0; i--) {
            printd += "\n" + GetPriceEnergy3Matches(i);
        }
        Debug.Log(printd);
        printd = "\nDrink";
        for ( int i=1000; i>0; i--) {
            printd += "\n" + GetPriceEnergyDrink(i);
        }
        Debug.Log(printd);
    }
}
}
