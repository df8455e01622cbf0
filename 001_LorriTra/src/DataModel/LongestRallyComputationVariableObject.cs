/*
 * Asset that holds the longest-rally computation variable rows, filled through a CSV import
 * attribute and exposed read-only; starts as an empty array.
 */
using UnityEngine;

namespace LorriTra.DataModel
{
	public class LongestRallyComputationVariableObject : ScriptableObject
	{
		//*\\ '''Variables definition''' //*\\
		//*\\ -- public -- //*\\
		public LongestRallyComputationVariable [] definitions{
			get{
				return m_Definitions;
			}
		}


		//*\\ -- private -- //*\\
		[SerializeField, CSVImporter("longestRallyComputationVariables")]
		private LongestRallyComputationVariable[] m_Definitions = new LongestRallyComputationVariable[0];	


	}
}
