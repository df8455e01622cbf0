namespace LorriTra._Ranking
{
    using UnityEngine;

    /// <summary>
    /// Registers the ranking service with Ranking while this component is enabled, alongside the
    /// tournaments service it works with.
    /// </summary>
    [ScriptOrder(-250)]
    public class UnityRanking : MonoBehaviour
    {
        [SerializeField]
        private RankingImpl m_Instance = new RankingImpl();

        private RankingImpl service
        {
            get { return m_Instance; }
        }

        private void OnEnable()
        {
            Ranking.Register(service);
        }

        private void OnDisable()
        {
            Ranking.Unregister(service);
        }
    }
}
