/*
 * Wraps a single AdsPostMatchAdditionalReward record, marked for the CSVImporter under its table
 * name and exposed read-only through definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
	public class AdsPostMatchAdditionalRewardObject : ScriptableObject
	{

		[CSVImporter("AdsPostMatchAdditionalReward")]
		[SerializeField]
		AdsPostMatchAdditionalReward m_Definitions = new AdsPostMatchAdditionalReward();
		public AdsPostMatchAdditionalReward definitions { get { return m_Definitions; } }


	}
}
