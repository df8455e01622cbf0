/*
 * Computes the SC or HC reward for selling a duplicate tactic card of a given rank, using
 * CSV-imported price tables. The first imported definition is a table of rounding steps by rank.
 * Every later definition holds the price curve of one card class and is keyed by its class id on
 * first use. GetSellingTacticsReward interpolates between the two curve points around the rank,
 * rounds the result to a multiple of the step for that rank, and pays in SC when that amount is
 * positive, otherwise in HC.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;
namespace LorriTra
{
    public class DuplicateTacticSellingObject : ScriptableObject 
    {
        [UnityEngine.SerializeField][CSVImporter("sellTacticsDuplicate")]
        private TacticSellingPricesRankedContainer[] m_Definitions = new TacticSellingPricesRankedContainer[0];

        /// <summary>
        /// Filled lazily by InitDictionnaryIfNeeeded, where Add throws if two definitions share a
        /// class id. With only one definition the map stays empty, and every call returns the
        /// default reward.
        /// </summary>
        private Dictionary<string, TacticSellingPricesRankedContainer> m_CachedDictionnary = new Dictionary<string, TacticSellingPricesRankedContainer>();

        private TacticSellingPricesRankedContainer m_CachedRoundDatas = new TacticSellingPricesRankedContainer();
        public TacticSellingPricesRankedContainer[] definitions { get { return m_Definitions; } }

        private void InitDictionnaryIfNeeeded()
        {
			if(m_CachedDictionnary.Count == 0 && definitions != null && definitions.Length > 0)
			{
				m_CachedRoundDatas = definitions[0];
				for (int d = 1; d < definitions.Length; ++d)
				{
					m_CachedDictionnary.Add(definitions[d].matchTacticCardClassId, definitions[d]);
				}
			}
        }

        public MoneyForSellingTactics GetSellingTacticsReward(string tacticClassID, int rank)
        {
            InitDictionnaryIfNeeeded();
            MoneyForSellingTactics toReturn = new MoneyForSellingTactics();
			if (m_CachedDictionnary.ContainsKey(tacticClassID))
			{
				List<TacticSellingPricesRanked> allRanks = m_CachedDictionnary[tacticClassID].item;
                TacticSellingPricesRanked min = null;
                TacticSellingPricesRanked max = null;
				TacticSellingPricesRanked boundaries = null;
				// Takes the first step row whose rank is not above the requested rank, so the rows
				// are read in order and the first fit wins.
				for (int i = 0; i < m_CachedRoundDatas.item.Count; ++i)
				{
					if (rank >= m_CachedRoundDatas.item[i].rank)
					{
						boundaries = m_CachedRoundDatas.item[i];
						break;
					}
						
				}
				// An exact rank match uses that point alone. Otherwise the first point with a
				// lower rank is paired with the point before it.
				for (int i = 0; i < allRanks.Count; ++i)
				{
					if (rank == allRanks[i].rank)
					{
						min = allRanks[i];
						max = allRanks[i];
						break;
					}
					if (rank > allRanks[i].rank)
					{
						if (i >= 1)
                        {
                            min = allRanks[i - 1];
                            max = allRanks[i];
                            break;
						}
						else
						{
                            Debug.LogError("No rank > " + rank + " " + tacticClassID);
						}
					}
					if (i == allRanks.Count - 1)
					{
						Debug.LogError("No rank < " + rank + " " + tacticClassID);
					}
				}

				if (min != null && max != null)
				{
					float repartition = 0;
					if (min.rank != max.rank)
					{
						// Example: min has rank 10 and hc 100, max has rank 5 and hc 50, and the
						// rank is 8. Then repartition is (10-8)/(10-5) = 0.4, and HC = Lerp(100,
						// 50, 0.4) = 80.
						repartition = ((float)min.rank - (float)rank) / ((float)min.rank - (float)max.rank);
					}
					float HC = Mathf.Lerp(min.hc, max.hc, repartition);
					float SC = Mathf.Lerp(min.sc, max.sc, repartition);

					if (boundaries != null)
					{
						// Rounds to the nearest multiple of the step: with a step hc of 25, 80/25
						// = 3.2 rounds to 3, giving 75. Math.Round rounds halves to the even
						// neighbour here.
						int HCBonus = boundaries.hc * (int)Math.Round(HC / boundaries.hc);
						int SCBonus = boundaries.sc * (int)Math.Round(SC / boundaries.sc);
						if (SCBonus > 0)
						{
							toReturn.typeMoney = EffectTypes.SC;
							toReturn.value = SCBonus;
						}
						else
						{
							toReturn.typeMoney = EffectTypes.HC;
							toReturn.value = HCBonus;
						}
					}
                    else
                        Debug.LogError("Cant find round : " + m_CachedRoundDatas.item.Count + " " + rank + " " + tacticClassID);
                }
                else
                    Debug.LogError("Error prices " + rank + " " + tacticClassID);
            }
			// An unknown class id, or any failed lookup, returns a reward with value 0 and the
			// default money type.
			return toReturn;
        }
    }
}
