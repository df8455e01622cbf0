using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// One gameplay FX on screen, with the state changes it carries and the FXs that made it.
	/// </summary>
	public class MatchGameplayFXItem : MonoBehaviour
	{
		private MatchGameplayFXs.StateFXArguments m_Args;
		private MatchGameplayFXs m_Owner;

		public MatchGameplayFXs.StateFXArguments args
		{
			get { return m_Args; }
			set { m_Args = value; }
		}

		public MatchGameplayFXs owner
		{
			get { return m_Owner; }
			set { m_Owner = value; }
		}
	}
}
