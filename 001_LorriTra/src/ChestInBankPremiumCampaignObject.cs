/*
 * Holds premium campaign definitions imported from CSV and looks them up by campaign ID. The
 * lookup goes through a dictionary that is built from the array the first time a lookup runs.
 */
namespace LorriTra {
    using DataModelView;
    using DataModel;
    using System.Collections.Generic;
    using UnityEngine;

    public class ChestInBankPremiumCampaignObject : ScriptableObject {
        [CSVImporter("ChestInBankPremiumCampaign")]
        [SerializeField] private ChestInBankPremiumCampaign[] m_Definitions = new ChestInBankPremiumCampaign[0];

        /// <summary>
        /// Lookup cache that is filled from m_Definitions on the first GetDefinition call. It is
        /// not serialized, and once it holds entries it is never rebuilt, so later changes to the
        /// array are not seen.
        /// </summary>
        private Dictionary<string, ChestInBankPremiumCampaign> m_Dictionnary = new Dictionary<string, ChestInBankPremiumCampaign>();

        public ChestInBankPremiumCampaign[] definitions {
            get { return m_Definitions; }
        }

        public ChestInBankPremiumCampaign GetDefinition(string id)
        {
            // An empty dictionary triggers the build, so with no definitions the build is
            // attempted on every call. For a duplicate campaign ID the first row is kept and an
            // error is logged for each later one.
            if (m_Dictionnary.Count == 0)
            {
                foreach (var c in m_Definitions)
                {
                    if (m_Dictionnary.ContainsKey(c.campaignID))
                    {
                        Debug.LogError("Problem 2 IDs " + c.campaignID);
                    }
                    else
                    {
                        m_Dictionnary.Add(c.campaignID, c);
                    }
                }
            }
            // An unknown ID logs an error and returns null.
            if (m_Dictionnary.ContainsKey(id))
            {
                return m_Dictionnary[id];
            }
            else
            {
                Debug.LogError("cant find"+ id);
            }
            return null;
        }
    }
}
