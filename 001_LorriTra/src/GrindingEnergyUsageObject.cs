/*
 * Holds the grinding energy usage rows in an array that starts empty and is handed out, as the
 * same array, through a read-only getter.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class GrindingEnergyUsageObject : ScriptableObject  
	{
		[CSVImporter( "GrindingEnergyUsage" )]
		[SerializeField]
		private GrindingEnergyUsageDefinition[] m_Definitions = new GrindingEnergyUsageDefinition[0];
		
		#region Properties
		public GrindingEnergyUsageDefinition[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion
	}
}
