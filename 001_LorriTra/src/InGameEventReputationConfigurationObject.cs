/*
 * Unity asset that holds reputation settings for in-game events and looks one up by ID. Its array
 * starts empty and is tagged for CSV import under ReputationInGameEvents.
 */
using UnityEngine;
using LorriTra;
using LorriTra.DataModel;

namespace LorriTra
{
	public class InGameEventReputationConfigurationObject : ScriptableObject
	{
		[CSVImporter("ReputationInGameEvents")]
		[SerializeField]
		public LorriTra.DataModel.InGameEventReputationConfiguration[] m_Definitions = new LorriTra.DataModel.InGameEventReputationConfiguration[0];
		
		public LorriTra.DataModel.InGameEventReputationConfiguration[] definitions
		{
			get
			{
				return this.m_Definitions;
			}
		}
		/// <summary>
		/// Scans in order and returns the first matching ID, so later duplicates are never reached.
		/// A miss, including on an empty array, logs an error and returns null.
		/// </summary>
		public LorriTra.DataModel.InGameEventReputationConfiguration GetReputationDefinition(string id)
		{
			for (int i = 0; i < definitions.Length; i++)
			{
				if (definitions[i].eventReputationConfigID == id)
				{
					return definitions[i];
				}
			}
			
			Debug.LogError("InGameEventReputationConfigurationObject: The requested config could not be returned, no ID matched");
			return null;
		}
	}
}
