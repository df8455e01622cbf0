/*
 * Holds weight rows imported from CSV, each keyed by a delta from the last unlocked chest. It
 * turns the matching row into a score scaled by how many chests remain out of a maximum.
 */
namespace LorriTra {
    using DataModelView;
    using DataModel;
    using UnityEngine;

    public class ChestRemainingScoreObject : ScriptableObject {
        [CSVImporter("ChestRemainingScore")]
        [SerializeField] private ChestRemainingScore[] m_Definitions = new ChestRemainingScore[0];

        public ChestRemainingScore[] definitions {
            get { return m_Definitions; }
        }

        /// <summary>
        /// A zero maximum, a positive delta or zero remaining logs an error and returns 0, so only
        /// deltas of zero or below can match. The multiply comes before the division and runs in
        /// float: weight 2, remaining 3 and maximum 4 give 6/4 = 1.5, then times 100 gives 150.
        /// </summary>
        public float GetWeightFromChest(int deltaToLastUnlocked, int remaining, int maximum)
        {
            if (maximum == 0 || deltaToLastUnlocked > 0 || remaining == 0)
            {
                Debug.LogError("Error " + maximum + " " + remaining + " " + deltaToLastUnlocked);
                return 0;
            }

            foreach (var w in this.definitions)
            {
                if (deltaToLastUnlocked == w.deltaFromLastUnlocked)
                {
                    // A negative maximum gets past the first guard but lands here, logging an
                    // error and returning 0.
                    if (maximum>0)
                        return w.weight * remaining / maximum * 100f;
                    else
                    {
                        Debug.LogError("case infinite chests PROBLEM : use Cap");
                        return 0;
                    }
                }
            }
            // When no row has this delta, the call logs the table size and returns 0.
            Debug.LogError("Error " + maximum + " " + remaining + " " + deltaToLastUnlocked + " " + definitions.Length);
            return 0;
        }        
    }
    
    /// <summary>
    /// One CSV row: the weight applied when the delta argument equals deltaFromLastUnlocked.
    /// </summary>
    [System.Serializable]
    public class ChestRemainingScore {
        [SerializeField] private int _deltaFromLastUnlocked;
        public int deltaFromLastUnlocked {
            get { return _deltaFromLastUnlocked; }
            set { _deltaFromLastUnlocked = value; }
        }
        [SerializeField] private float _weight;
        public float weight {
            get { return _weight; }
            set { _weight = value; }
        }
    }
}
