/*
 * Holds CSV-imported layout rows for the follow-us popup; each getter reads only the first row.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class FUOILayoutObject : ScriptableObject
    {
        [CSVImporter("FUOILayout")]
        [SerializeField]
        private FUOILayout[] m_Definitions = new FUOILayout[0];

        public FUOILayout[] definitions
        {
            get { return m_Definitions; }
        }        

        /// <summary>
        /// All three getters fall back to string.Empty or 0 when there are no rows or the first row
        /// is null, so callers never receive a null row.
        /// </summary>
        public string GetInstagramPackageName()
        {
            if(definitions.Length <= 0 || definitions[0] == null)
            {
                return string.Empty;
            }

            return definitions[0].instagramPackageName;
        }

        public string GetInstagramAccountID()
        {
            if (definitions.Length <= 0 || definitions[0] == null)
            {
                return string.Empty;
            }

            return definitions[0].instagramAccountID;
        }

        /// <summary>
        /// The follow-us popup view credits this amount when it rewards a first follow.
        /// </summary>
        public int GetFirstFollowHCAmount()
        {
            if (definitions.Length <= 0 || definitions[0] == null)
            {
                return 0;
            }

            return definitions[0].firstFollowHCAmount;
        }
    }
}
