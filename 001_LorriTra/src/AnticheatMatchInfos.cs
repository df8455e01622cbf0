using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// What is needed to resume a match left before its end: the match as far as it was played,
	/// the energies of both sides, and the hands of tactic cards by side.
	/// </summary>
	public class AnticheatMatchInfos
	{
		private MatchLog m_MatchLog;
		private float m_PlayerEnergy;
		private float m_OpponentEnergy;
		private Dictionary<ProfileType, List<string>> m_Hands = new Dictionary<ProfileType, List<string>>();

		public MatchLog matchLog
		{
			get { return m_MatchLog; }
			set { m_MatchLog = value; }
		}

		public float playerEnergy
		{
			get { return m_PlayerEnergy; }
			set { m_PlayerEnergy = value; }
		}

		public float opponentEnergy
		{
			get { return m_OpponentEnergy; }
			set { m_OpponentEnergy = value; }
		}

		public Dictionary<ProfileType, List<string>> hands
		{
			get { return m_Hands; }
		}
	}
}
