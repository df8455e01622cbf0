using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of training level caps. ageLimits holds one cap per season of the career,
	/// season 1 first; trainingMaxLevelReference is the cap the age bonus or malus is measured
	/// against.
	/// </summary>
	public class TrainingLimitsObject : ScriptableObject
	{
		[CSVImporter("TrainingLimits")]
		[SerializeField]
		private TrainingLimits[] m_Definitions = new TrainingLimits[0];

		#region Properties
		public TrainingLimits[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion

		/// <summary>
		/// The cap of this training type for the current season. Seasons past the list keep its
		/// last value; an empty list, or no game state, gives the reference. An unknown type gives
		/// 0.
		/// </summary>
		public int GetCurrentTrainingLimitByType(string trainingType)
		{
			TrainingLimits limits = GetLimits(trainingType);
			if (limits == null)
			{
				return 0;
			}

			if (limits.ageLimits.Count == 0 || Game.currentGameState == null)
			{
				return limits.trainingMaxLevelReference;
			}

			int index = Mathf.Clamp(Game.currentGameState.currentSeason - 1, 0, limits.ageLimits.Count - 1);
			return limits.ageLimits[index];
		}

		/// <summary>
		/// The current cap minus the reference: positive is a bonus, negative a malus.
		/// </summary>
		public int GetCurrentTrainingLimitDeltaByType(string trainingType)
		{
			TrainingLimits limits = GetLimits(trainingType);
			if (limits == null)
			{
				return 0;
			}
			return GetCurrentTrainingLimitByType(trainingType) - limits.trainingMaxLevelReference;
		}

		private TrainingLimits GetLimits(string trainingType)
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
