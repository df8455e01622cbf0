/*
 * Holds the AdsWorldMaprewards rows marked for the CSVImporter, starting as an empty array rather
 * than null.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
	public class AdsWorldMapRewardObject : ScriptableObject
	{

		[CSVImporter("AdsWorldMapRewards")]
		[SerializeField]
		AdsWorldMaprewards[] m_Definitions = new AdsWorldMaprewards[0];
		public AdsWorldMaprewards[] definitions { get { return m_Definitions; } }


	}
}
