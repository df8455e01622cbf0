/*
 * Keeps the match, tournament and anti-cheat data posted to this flow, then forwards them to the
 * /match/play route to resume play. Dispatch must run first, since DispatchToResumedMatch sends
 * whatever the fields hold, and null if nothing was posted.
 */
using UnityEngine;
using LorriTra._Router;
using LorriTra.DataModel;
using LorriTra.UI;

namespace LorriTra
{
	public class AntiCheatInMatchAppFlow : SimplePrefabAppFlow<bool, BaseAnimatorAppFlowView>
	{

		public const string MatchPostKey = "Match";
		public const string TournamentPostKey = "Tournament";
		public const string AnticheatInfos = "AnticheatInfos";

		TournamentMatch m_Match;
		Tournament m_Tournament;
		AnticheatMatchInfos m_AnticheatMatchInfos;
 
		internal override void Dispatch(LorriTra._Router.Request request)
		{
			if (IsURLMatching(request.baseURL))
			{
				// Each field changes only when its key is posted, so a value from an earlier
				// matching request stays until it is replaced.
				if (request.HasPostValue<TournamentMatch>(MatchPostKey))
				{
					m_Match =  request.GetPost<TournamentMatch>(MatchPostKey, null);
				}
				if (request.HasPostValue<Tournament>(TournamentPostKey))
				{
					m_Tournament = request.GetPost<Tournament>(TournamentPostKey, null);
				}
				if (request.HasPostValue<AnticheatMatchInfos>(AnticheatInfos))
				{
					m_AnticheatMatchInfos = request.GetPost<AnticheatMatchInfos>(AnticheatInfos, null);
				}


			}
			// The base dispatch runs for every request, matching or not, after any posted values
			// are stored.
			base.Dispatch(request);
		}

		public void DispatchToResumedMatch()
		{
			Router.DispatchTo(new Request("/match/play")
				.SetPost("match", m_Match)
				.SetPost("tournament", m_Tournament)
				.SetPost("Anticheat", m_AnticheatMatchInfos), true);
		} 
	}
}
