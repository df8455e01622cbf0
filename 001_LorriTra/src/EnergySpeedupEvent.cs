/*
 * AccelerateMatch shows the time-scale object and applies the acceleration factor, doing nothing
 * when no TimeScale is assigned. Each update whose match log has a winner hides that object again.
 */
using LorriTra;
using LorriTra.DataModel;
using LorriTra.Tennis;
using static LorriTra.Tennis.MatchSimulator;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
	public class EnergySpeedupEvent : ValueViewBase<Tennis.MatchSimulator.StepLog>
	{
		[SerializeField]
		private TimeScale		m_TimeScale;

		[SerializeField]
		private float m_AccelerationFactor = 3.0f;
		
		public			void	AccelerateMatch()
		{
			if (!m_TimeScale)
			{
				return;
			}
			m_TimeScale.gameObject.SetActive(true);
			m_TimeScale.SetTimeScale(m_AccelerationFactor);
		}

		private bool			ComputeGameSetMatch()
		{
			if (value.matchLog == null)
			{
				return false;
			}
			if (value.matchLog.hasAWinner)
			{
				return true;
			}
			return false;
		}

		public override void	DoPerformUpdate()
		{
			if (ComputeGameSetMatch())
			{
				m_TimeScale.gameObject.SetActive(false);
			}
		}
	}

}
