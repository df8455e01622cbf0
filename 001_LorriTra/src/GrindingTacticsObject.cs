/*
 * Holds the grinding tactics rows in an array that starts empty, behind a getter that returns the
 * same array.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class GrindingTacticsObject : ScriptableObject  
	{
		[CSVImporter( "GrindingTacticsUse" )]
		[SerializeField]
		private GrindingTactics[] m_Definitions = new GrindingTactics[0];
		
		#region Properties
		public GrindingTactics[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion
	}
}
