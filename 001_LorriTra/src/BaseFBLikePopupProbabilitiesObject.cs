/*
 * Holds the base Facebook-like popup probability rows in a ScriptableObject. The array starts
 * empty, and a read-only getter returns that same array.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class BaseFBLikePopupProbabilitiesObject : ScriptableObject 
	{
		[CSVImporter( "BaseFBLikePopupProbabilities" )]
		[SerializeField]
		BaseFBLikePopupProbability[] m_Definitions = new BaseFBLikePopupProbability[0];
		
		public BaseFBLikePopupProbability[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
