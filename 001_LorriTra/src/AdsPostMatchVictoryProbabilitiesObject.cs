/*
 * Wraps one AdsPostMatchVictoryProbabilities record marked for the CSVImporter.
 * AdRewardedVideoObject reads its easy, normal and tight values for each victory tier.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
	public class AdsPostMatchVictoryProbabilitiesObject : ScriptableObject
	{

		[CSVImporter("AdsPostMatchVictoryProbabilities")]
		[SerializeField]
		AdsPostMatchVictoryProbabilities m_Definitions = new AdsPostMatchVictoryProbabilities();
		public AdsPostMatchVictoryProbabilities definitions { get { return m_Definitions; } }
	}

}
