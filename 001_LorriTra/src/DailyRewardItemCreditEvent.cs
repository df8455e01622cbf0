using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Class in charge to transmit the click from the new item to the Sponsor App Flow View script.
	/// </summary>
	public class DailyRewardItemCreditEvent : MonoBehaviour
	{
		#region Editor Properties
		[SerializeField]
		private SponsorsAppFlowView m_SponsorsAppFlowView;
		#endregion

		/// <summary>
		/// Forwards the click to the sponsor flow; the view reference must be linked.
		/// </summary>
		public void TriggerOnNextState()
		{
			m_SponsorsAppFlowView.OnNextState();
		}

		/// <summary>
		/// These three are called by name from outside, for example animation events.
		/// </summary>
		public void PlaySoundRewardMoves()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_MOVES");
		}

		public void PlaySoundRewardMoveCompletedSC()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_MOVES_COMPLETED_SC");
		}

		public void PlaySoundRewardMoveCompletedHC()
		{
			Audio.Play("ID_AUDIO_DAILY_REWARD_MOVES_COMPLETED_HC");
		}
	}
}
