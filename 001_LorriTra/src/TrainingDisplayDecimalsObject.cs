using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of the training levels from which effects show two decimals.
	/// </summary>
	public class TrainingDisplayDecimalsObject : ScriptableObject
	{
		[CSVImporter("TrainingDisplayDecimals")]
		[SerializeField]
		private TrainingDisplayDecimals[] m_Definitions = new TrainingDisplayDecimals[0];

		/// <summary>
		/// First level showing two decimals in the details panel; int.MaxValue (never) for an
		/// unknown type.
		/// </summary>
		public int GetTrainingDisplayDecimalsDetailsMin(string trainingType)
		{
			TrainingDisplayDecimals definition = GetDefinition(trainingType);
			return definition != null ? definition.detailsTwoDecimalTrainingLevelMin : int.MaxValue;
		}

		/// <summary>
		/// First level showing two decimals in the ribbon; int.MaxValue (never) for an unknown
		/// type.
		/// </summary>
		public int GetTrainingDisplayDecimalsRibbonMin(string trainingType)
		{
			TrainingDisplayDecimals definition = GetDefinition(trainingType);
			return definition != null ? definition.ribbonTwoDecimalTrainingLevelMin : int.MaxValue;
		}

		private TrainingDisplayDecimals GetDefinition(string trainingType)
		{
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				if (m_Definitions[i].trainingType == trainingType)
				{
					return m_Definitions[i];
				}
			}
			return null;
		}
	}
}
