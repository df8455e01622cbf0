using UnityEngine;

namespace LorriTra.Tennis
{
	using DataModel;

	public class Test_MatchRoute : MonoBehaviour
	{
        [SerializeField]
        string m_Route = string.Empty;

        [SerializeField]
		string m_MatchKey = "match";

		[SerializeField]
		TournamentMatch m_Match = new TournamentMatch();

        /// <summary>
        /// Only the first participant whose profile type is NONPLAYABLE is changed; with no such participant
        /// the match is left as it is.
        /// </summary>
        public void SetOpponent(string profileId)
        {
            for( int i = 0; i < m_Match.participants.Count; i++ )
            {
                if (m_Match.participants[i].profileId.type == ProfileType.NONPLAYABLE)
                {
                    m_Match.participants[i].profileId.id = profileId;
                    break;
                }
            }
        }

		void OnEnable()
		{
			// Runs on every enable, so toggling the object dispatches the route again with the
			// match posted under m_MatchKey.
			Router.DispatchTo(new _Router.Request(m_Route)
                .SetPost(m_MatchKey, m_Match), true);
		}
    }
}
