/*
 * Holds AdsPostMatchTournamentProbabilities rows marked for the CSVImporter. The array starts
 * empty rather than null, so definitions can be iterated on a fresh asset.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
	public class AdsPostMatchTournamentProbabilitiesObject : ScriptableObject
	{

		[CSVImporter("AdsPostMatchTournamentProbabilities")]
		[SerializeField]
		AdsPostMatchTournamentProbabilities[] m_Definitions = new AdsPostMatchTournamentProbabilities[0];
		public AdsPostMatchTournamentProbabilities[] definitions { get { return m_Definitions; } }


	}
}
