/*
 * A ScriptableObject asset that only stores the imported MatchVersionBundle table as a serialized
 * array of BundleVersionMatch rows and returns it through a getter.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class MatchVersionBundle : ScriptableObject
    {
        [CSVImporter("MatchVersionBundle")][SerializeField] BundleVersionMatch[] m_BundleVersionMatches = new BundleVersionMatch[0];

        public BundleVersionMatch[] bundleVersionMatches
        {
            get
            {
                return m_BundleVersionMatches;
            }
        }
    }
}
