using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// One gameplay FX on screen. It applies its queued state changes when its animation reaches
	/// the impact, and removes itself when the animation ends.
	/// </summary>
	public class MatchGameplayFXItem : MonoBehaviour
	{
		private MatchGameplayFXs.StateFXArguments m_Args;
		private MatchGameplayFXs m_Owner;
		private bool m_Committed = false;

		public MatchGameplayFXs.StateFXArguments args
		{
			get { return m_Args; }
			set { m_Args = value; m_Committed = false; }
		}

		public MatchGameplayFXs owner
		{
			get { return m_Owner; }
			set { m_Owner = value; }
		}

		/// <summary>
		/// Animation event: applies the state changes, once.
		/// </summary>
		public void OnFXImpact()
		{
			if (m_Committed || m_Owner == null || m_Args == null)
			{
				return;
			}
			m_Committed = true;
			m_Owner.CommitStateChanges(m_Args);
		}

		/// <summary>
		/// Animation event: applies the state changes if the impact was skipped, then removes the
		/// FX.
		/// </summary>
		public void OnFXEnded()
		{
			OnFXImpact();
			Destroy(gameObject);
		}
	}
}
