using UnityEngine;

namespace LorriTra.Tennis.Test
{
    public class EndOfSeason_Test : MonoBehaviour
    {
        [SerializeField]
        string m_EndOfSeasonRoute = "/endofseason";

        void Start()
        {
            // Dispatched once on Start, silently, with no posted data.
            Router.DispatchTo(new LorriTra._Router.Request(m_EndOfSeasonRoute), silent: true);
        }
    }
}
