/*
 * Holds the later-choice table that FacebookLikePopupAppFlowView.DismissView scans to set how many
 * weeks to wait before the like popup shows again.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class LaterChoiceFBLikeProbabilitiesObject : ScriptableObject
	{
		[CSVImporter("laterChoiceFBLikeProbabilities")]
		[SerializeField]
		LaterChoiceFBLikeProbability[] m_Definitions = new LaterChoiceFBLikeProbability[0];

		public LaterChoiceFBLikeProbability[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
