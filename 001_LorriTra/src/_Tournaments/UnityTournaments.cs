/*
 * Hosts a serialized TournamentsImpl and registers it with the static Tournaments service while
 * this component is enabled, unregistering it when disabled.
 */
using UnityEngine;

namespace LorriTra._Tournaments
{
    [ScriptOrder(-250)]
    public class UnityTournaments : MonoBehaviour
    {
        [SerializeField]
        TournamentsImpl m_Instance = new TournamentsImpl();
        TournamentsImpl service { get { return m_Instance; } }
        void OnEnable()
        {
            Tournaments.Register(service);
        }
        void OnDisable()
        {
            Tournaments.Unregister(service);
        }
    }
}
