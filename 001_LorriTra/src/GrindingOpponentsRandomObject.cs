/*
 * Holds the random grinding opponent rows in an array that starts empty, exposed through a
 * read-only getter that returns that same array.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class GrindingOpponentsRandomObject : ScriptableObject  
	{
		[CSVImporter( "GrindingOpponentsRandom" )]
		[SerializeField]
		private GrindingOpponentsRandomDefinition[] m_Definitions = new GrindingOpponentsRandomDefinition[0];
		
		#region Properties
		public GrindingOpponentsRandomDefinition[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion
	}
}
