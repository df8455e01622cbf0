/*
 * Wraps one AdsSponsorLikes record marked for the CSVImporter and exposes it read-only through
 * definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
	public class AdsSponsorLikesObject : ScriptableObject
	{

		[CSVImporter("AdsSponsorLikes")]
		[SerializeField]
		AdsSponsorLikes m_Definitions = new AdsSponsorLikes();
		public AdsSponsorLikes definitions { get { return m_Definitions; } }


	}
}
