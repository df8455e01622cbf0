using UnityEngine;

namespace LorriTra.Tennis.Test
{
    public class EndOfSeason_Test : MonoBehaviour
    {
        [SerializeField]
        string m_EndOfSeasonRoute = "/endofseason";

        void Start()
        {
            // Dispatched once on Start, silently (not kept in the history), with no posted data.
            Router.DispatchTo(new LorriTra._Router.Request(m_EndOfSeasonRoute), recordInHistory: false);
        }
    }
}
