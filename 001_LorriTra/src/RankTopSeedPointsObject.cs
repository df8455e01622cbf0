/*
 * Maps a rank from 1 to 1000 to a top-seed-points factor by interpolating between the two
 * definition rows around it. Ranks outside that range, or past the last row, log an error and give
 * 0.
 */
using UnityEngine;

namespace LorriTra {
    public class RankTopSeedPointsObject : ScriptableObject {
        [CSVImporter(nameof(RankTopSeedPoints))]
        [SerializeField]
        private RankTopSeedPoints[] m_Definitions = new RankTopSeedPoints[0];

        public RankTopSeedPoints[] definitions { get { return m_Definitions; } }

        public float GetFactorFromRank(int rank) {
            if(rank < 1) {
                Debug.LogError("can't find " + rank + " in RankTopSeedPoints");
                return 0.0f;
            }
            if (rank > 1000) {
                Debug.LogError("can't find " + rank + " in RankTopSeedPoints");
                return 0.0f;
            }

            int prevDefIndex = -1;
            int defIndex = -1;

            // Example: with definition ranks 1, 10 and 100, rank 50 gives defIndex 2 and
            // prevDefIndex 1, so the factor lies between those of ranks 10 and 100.
            FindDefinitionIndexPerRank(rank, out defIndex, out prevDefIndex);

            // When no row has a rank at or above the one asked for, defIndex ends equal to the
            // array length and this test fails; an empty array fails the same way.
            if (defIndex >= 0 && defIndex < m_Definitions.Length && prevDefIndex >= 0) {
                return global::Util.LerpClamped(rank, m_Definitions[prevDefIndex].rank, m_Definitions[defIndex].rank, m_Definitions[prevDefIndex].factorTopSeedPoints, m_Definitions[defIndex].factorTopSeedPoints);
            } else {
                Debug.LogError("can't find " + rank + " in RankTopSeedPoints");
                return 0.0f;
            }
        }

        private void FindDefinitionIndexPerRank(int rank, out int defIndex, out int prevDefIndex) {
            defIndex = 0;
            prevDefIndex = 0;

            defIndex = 0;
            // Takes the first row whose rank is at least the requested rank, so rows must be in
            // ascending rank order; a match on row 0 makes both indices 0.
            while (defIndex < m_Definitions.Length) {
                if (rank <= m_Definitions[defIndex].rank) {
                    prevDefIndex = Mathf.Max(defIndex - 1, 0);
                    break;
                }

                prevDefIndex = defIndex;
                ++defIndex;
            }
        }
    }

    [System.Serializable]
    public class RankTopSeedPoints {
        [SerializeField]
        private int _rank;
        [SerializeField]
        private float _factorTopSeedPoints;

        public int rank { get { return _rank; } }
        public float factorTopSeedPoints { get { return _factorTopSeedPoints; } }
    }

}
