/*
 * Estimates a non-player character's finishing position from its rank. CSV rows give, per
 * tournament category, a list of ranks, each with a list of values. GetPositionFromRankAndCategory
 * finds the two rows that bracket the rank, interpolates their values with Util.Lerp and hands the
 * resulting list to Helpers.RandomIn, whose result is the position. A category-to-rows dictionary
 * is built lazily on the first lookup and kept on the asset.
 */
using System.Collections.Generic;
using LorriTra;
using LorriTra.DataModel;
using LorriTra.Tennis;
using UnityEngine;
public class NPCResultsEstimObject : ScriptableObject
{
	[CSVImporter("NPCResultsEstim")]
	[SerializeField]
	private SimulatePositionNPCTournament[] m_Definitions = new SimulatePositionNPCTournament[0];
	public SimulatePositionNPCTournament[] definitions
	{
		get
		{
			return m_Definitions;
		}
	}
	private Dictionary <string, List<SimulatePositionNPC>> dictionnarySimulatedPosition  =  new Dictionary<string, List<SimulatePositionNPC >>();
	public List<SimulatePositionNPC> GetRanksFromTournamentCategory(string id)
	{
		// The cache is filled only while it is empty. If a category id repeats, its first row
		// wins; with no definitions, the cache is rebuilt, still empty, on every call.
		if(dictionnarySimulatedPosition.Count == 0)
		{
			foreach (SimulatePositionNPCTournament item in definitions)
			{
				if(!dictionnarySimulatedPosition.ContainsKey(item.tournamentCategoryId))
				{
					dictionnarySimulatedPosition.Add(item.tournamentCategoryId,item.item);
				}
			}
		}
		if(!dictionnarySimulatedPosition.ContainsKey(id))
		{
			Debug.LogError("cant find " + id);
			return null;
		}
		return dictionnarySimulatedPosition[id];
		
	}
	public int GetPositionFromRankAndCategory(string category, int rank)
	{
		List<SimulatePositionNPC> simulatedPositions = GetRanksFromTournamentCategory(category);
		if (simulatedPositions == null)
		{
			return -1;
		}

		List<int>  resultupwards  = new List<int>();
		int rankUpwards = -1;

		List<int> resultDownwards = new List<int>();
		int rankDownwards = -1;
		
		bool hasResult = false;

		// Rows must be in descending rank. With ranks 100, 50, 10, rank 70 is bracketed by 100 and
		// 50, and rank 150 reuses the first row alone. Rank 5 finds no row, so the method returns
		// -1.
		for (int i = 0; i<simulatedPositions.Count;i++)
		{
			if(rank == simulatedPositions[i].rank)
			{
				resultupwards = simulatedPositions[i].results;
				resultDownwards = simulatedPositions[i].results;
				hasResult = true;
				rankDownwards = simulatedPositions[i].rank;
				rankUpwards = simulatedPositions[i].rank;
				break;
			}
			else if(rank > simulatedPositions[i].rank)
			{
				if(i>0)
				{
					rankUpwards = simulatedPositions[i-1].rank;
					resultupwards = simulatedPositions[i-1].results;
				}
				else
				{
					rankUpwards = simulatedPositions[0].rank;
					resultupwards = simulatedPositions[0].results;
				}

				rankDownwards = simulatedPositions[i].rank;
				resultDownwards = simulatedPositions[i].results;
				hasResult = true;
				break;
			}
		}
		if(!hasResult)
		{
			Debug.LogError("Cant find " + rank + " " +category);
			return -1;
		}

		List<float> results = new List<float>();
		// Both bracketing rows must hold at least as many values as the lower row, because the
		// loop indexes both of them with the same j.
		for (int j = 0; j< resultDownwards.Count;j++)
		{
			float res = -1;
			if(rankUpwards == rankDownwards)
			{
				res = resultupwards[j];
			}
			else
			{
				res = Util.Lerp(rank, rankUpwards, rankDownwards, resultupwards[j], resultDownwards[j]);
			}
			results.Add(res);
		}

		int position = LorriTra.Tennis.Helpers.RandomIn(results);
		return position;

	}
}
