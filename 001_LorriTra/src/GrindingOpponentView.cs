using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// One grinding partner of the grinding lists: the soft currency and experience its quick match
	/// gives, and the play button that starts that match. A player whose energy is below the
	/// low-energy threshold is refused the match, as before a tournament match.
	/// </summary>
	public class GrindingOpponentView : ValueViewBase<PersistentData.GrindingOpponent>
	{
		[SerializeField]
		private Text m_RewardVictorySCText = null;

		[SerializeField]
		private Text m_RewardXPText = null;

		[Header("Routing")]
		[SerializeField]
		private string m_ActionRoute_PlayMatch = "/match/play";

		[SerializeField]
		private string m_ActionRoute_NotEnoughEnergy = string.Empty;

		[SerializeField]
		private string m_PostKey_Match = "match";

		public override void DoPerformUpdate()
		{
			if (value == null)
			{
				return;
			}
			if (m_RewardVictorySCText)
			{
				m_RewardVictorySCText.text = value.RewardVictorySC.ToString();
			}
			if (m_RewardXPText)
			{
				m_RewardXPText.text = value.RewardXP.ToString();
			}
		}

		/// <summary>
		/// The play button: the quick match against this partner, on its training surface.
		/// </summary>
		public void Play()
		{
			PlayerProfile player = Game.currentGameState ? Game.currentGameState.playerProfileDB.player : null;
			if (value == null || !player)
			{
				Debug.LogWarning("Invalid grinding partner", this);
				return;
			}
			if (GameConfiguration.energyConfiguration != null && GameConfiguration.energyConfiguration.MustShowEnergyPopupBeforeMatchStart(player))
			{
				Debug.LogWarning("GrindingOpponentView> not enough energy for a grinding match");
				if (!string.IsNullOrEmpty(m_ActionRoute_NotEnoughEnergy))
				{
					Router.DispatchTo(new _Router.Request(m_ActionRoute_NotEnoughEnergy));
				}
				return;
			}

			PersistentData.Instance.GrindingPlayerIndex = PersistentData.Instance.GrindingPartners.IndexOf(value);
			PersistentData.Instance.IsGrindingMatchOneDeal = GameConfiguration.grindingEnergyUsage[value.EnergyLossIndex].grindingType != 0;
			PersistentData.Instance.GrindingMatchStarted = true;

			TournamentMatch match = new TournamentMatch();
			match.AddParticipant(player.id, 0, 0, 0);
			match.AddParticipant(value.OpponentProfile.id, 1, 1, 1);
			Router.DispatchTo(new _Router.Request(m_ActionRoute_PlayMatch).SetPost(m_PostKey_Match, match), true);
		}
	}
}
