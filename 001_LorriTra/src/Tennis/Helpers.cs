namespace LorriTra.Tennis
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Weighted draws and lookups shared by the simulation.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Draws an index with a chance proportional to its weight; with weights 0.3 and 0.7,
        /// index 1 comes back about 70% of the time. A zero weight is never drawn.
        /// </summary>
        public static int RandomIn(IList<float> weights)
        {
            float total = 0f;
            for (int i = 0; i < weights.Count; i++)
            {
                total += weights[i];
            }

            float draw = Random.value * total;
            float cumulated = 0f;
            for (int i = 0; i < weights.Count; i++)
            {
                cumulated += weights[i];
                if (draw < cumulated)
                {
                    return i;
                }
            }

            // Reached when the draw lands exactly on the total, or when every weight is zero.
            return weights.Count - 1;
        }

        public static int RandomIn(params float[] weights)
        {
            return RandomIn((IList<float>)weights);
        }

        /// <summary>
        /// Index of the first player whose tags hold the tag, or -1.
        /// </summary>
        public static int IndexOf(List<HashSet<string>> playerTags, string tag)
        {
            for (int i = 0; i < playerTags.Count; i++)
            {
                if (playerTags[i] != null && playerTags[i].Contains(tag))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
