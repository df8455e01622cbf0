/*
 * Unity asset that holds in-game event chest entries, tagged for CSV import under
 * InGameEventsChests, and looks one up by chest ID.
 */
using UnityEngine;
using LorriTra;
using LorriTra.DataModel;

namespace LorriTra
{
	public class InGameEventsChestsObject : ScriptableObject
	{
		[CSVImporter("InGameEventsChests")]
		[SerializeField]
		private LorriTra.DataModel.InGameEventsChests[] m_Definitions = new LorriTra.DataModel.InGameEventsChests[0];
		
		public LorriTra.DataModel.InGameEventsChests[] definitions
		{
			get
			{
				return this.m_Definitions;
			}
		}
		public LorriTra.DataModel.InGameEventsChests GetById(string eventChestId)
		{
			// Returns null early when GameConfiguration is unavailable, the array is null, or
			// Game.gameState is null.
			if(!GameConfiguration.isAvailable || m_Definitions==null || Game.gameState==null)
			{
				return null;
			}
			
			for(int i=0;i<m_Definitions.Length;i++)
			{
				if(m_Definitions[i].eventChestId==eventChestId)
				{
					return m_Definitions[i];
				}
			}
			
			// A miss returns null without logging an error.
			return null;
		}
	}
}
