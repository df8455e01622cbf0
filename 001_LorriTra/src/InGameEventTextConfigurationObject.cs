/*
 * Unity asset that holds text settings for in-game events and looks one up by ID. They sit in a
 * private array tagged for CSV import under TextInGameEvents, reached through a getter.
 */
using UnityEngine;
using LorriTra;
using LorriTra.DataModel;

namespace LorriTra
{
	public class InGameEventTextConfigurationObject : ScriptableObject
	{
		[CSVImporter("TextInGameEvents")]
		[SerializeField]
		private LorriTra.DataModel.InGameEventTextConfiguration[] m_Definitions = new LorriTra.DataModel.InGameEventTextConfiguration[0];
		
		public LorriTra.DataModel.InGameEventTextConfiguration[] definitions
		{
			get
			{
				return this.m_Definitions;
			}
		}
		/// <summary>
		/// The first ID match wins. With no match or an empty array, it logs an error and returns
		/// null, so callers must handle null.
		/// </summary>
		public LorriTra.DataModel.InGameEventTextConfiguration GetTextDefinition(string id)
		{
			for (int i = 0; i < definitions.Length; i++)
			{
				if (definitions[i].eventTextConfigID == id)
				{
					return definitions[i];
				}
			}
			
			Debug.LogError("InGameEventTextConfigurationObject: The requested config could not be returned, not ID match");
			return null;
		}
	}
}
