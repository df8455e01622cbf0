/*
 * Unity component holding one training category, serialized for per-instance Inspector editing,
 * defaulting to Mental.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class AchievementIconTrainings : MonoBehaviour
	{
		[SerializeField]
		public TrainingCategory m_ThisCatergory = TrainingCategory.Mental;
	}
}
