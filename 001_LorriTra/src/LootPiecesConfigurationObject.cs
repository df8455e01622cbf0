/*
 * Stores loot-piece configurations in a serialized asset array and finds one by id with a linear
 * scan.
 */
namespace LorriTra
{
	using LorriTra.DataModel;
	using UnityEngine;
	
	public class LootPiecesConfigurationObject : ScriptableObject
	{
		[SerializeField]
		[CSVImporter("LootPieces")]
		private LootPiecesConfiguration[] m_Definitions = new LootPiecesConfiguration[0];

		public LootPiecesConfiguration[] definitions
		{
			get { return m_Definitions; }
		}

		public LootPiecesConfiguration GetById(string lootPieceId)
		{
			// Returns null if game configuration is unavailable, the array is null or no id
			// matches; duplicate ids return the first entry.
			if (GameConfiguration.isAvailable && m_Definitions != null)
			{
				for(var i = 0; i != m_Definitions.Length; ++i)
				{
					var configutation = m_Definitions[i];
					if (configutation.lootPieceId == lootPieceId)
					{
						return configutation;
					}
				}
			}
			return null;
		}
	}
}
