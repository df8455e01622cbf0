/*
 * A ScriptableObject asset holding an imported table of tennis-level difference thresholds, each
 * paired with an AI modifier. It turns a difference percentage into a modifier by bracketing the
 * percentage between two neighbouring rows.
 */
using UnityEngine;
using LorriTra.DataModel;
using static LorriTra.DataModel.AppStatistics.FTUE;

namespace LorriTra
{
    public class AutoBalancingAITennisLevelObject : ScriptableObject
    {
        [CSVImporter("AutoBalancingAITennisLevel")][SerializeField]
        AutoBalancingAITennisLevel[] m_Definitions = new AutoBalancingAITennisLevel[0];

        public AutoBalancingAITennisLevel[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// Returns 0 until both the FTUECompleted and MatchCompleted steps are recorded. It also
        /// returns 0 while a grinding match has started.
        /// </summary>
        public float GetAutoBalancingAITennisLevelForDifference(float differencePercent)
        {
            if (!PlayerHelpers.WasFtuePerformed(FTUEType.FTUECompleted) ||
                !PlayerHelpers.WasFtuePerformed(FTUEType.MatchCompleted))
            {
                return 0;
            }

            var result = 0.0f;
            if (PersistentData.Instance.GrindingMatchStarted)
            {
                return result;
            }
            var i = 0;
            var minIndex = 0;
            // The scan treats rows as ascending thresholds. i stops at the first row above
            // differencePercent, and minIndex is the row before it. Example: with thresholds -20,
            // 0, 20 and a difference of 10, i = 2 and minIndex = 1.
            for(i = 0; i < m_Definitions.Length; i++)
            {
                if(differencePercent < m_Definitions[i].tennisLevelDifferencePercent)
                {
                    minIndex = Mathf.Max(i - 1, 0);
                    break;
                }
                minIndex = i;
            }
            // If no threshold exceeds the difference, the loop leaves i at Length and minIndex at
            // the last row, and clamping makes both indices the last row. A difference below the
            // first threshold gives both indices 0.
            i = Mathf.Clamp(i, 0, m_Definitions.Length - 1);
            // Both rows' thresholds and modifiers go to Util.LerpClamped, with the difference as
            // the input.
            result = Util.LerpClamped(differencePercent, m_Definitions[minIndex].tennisLevelDifferencePercent, m_Definitions[i].tennisLevelDifferencePercent, m_Definitions[minIndex].tennisLevelAIModifier, m_Definitions[i].tennisLevelAIModifier);
            return result;
        }
    }
}
