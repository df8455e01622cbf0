/*
 * Component that registers its serialized MatchTacticCardImpl with MatchTacticCard while it is
 * enabled. Because Unregister clears only the same instance, disabling one copy of this component
 * does not remove another copy's registration.
 */
using UnityEngine;
using LorriTra;

namespace LorriTra._MatchTacticCard
{
    [ScriptOrder(-50)]
    public class UnityMatchTacticCard : MonoBehaviour
    {
        [SerializeField]
        private MatchTacticCardImpl m_Instance = new MatchTacticCardImpl();
        private MatchTacticCardImpl service { get { return m_Instance; } }

        private void OnEnable()
        {
            MatchTacticCard.Register(service);
        }

        private void OnDisable()
        {
            MatchTacticCard.Unregister(service);
        }
    }
}
