/*
 * Holds AuthorizeLocalPushNotificationSpam rows in a serialized asset field tagged for CSV import,
 * and returns that same array, empty by default, from a getter.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class AuthorizeLocalPushNotificationSpamObject : ScriptableObject
    {
        [CSVImporter("AuthorizeLocalPushNotificationSpam")]
        [SerializeField]
        private AuthorizeLocalPushNotificationSpam[] m_Definitions = new AuthorizeLocalPushNotificationSpam[0];

        public AuthorizeLocalPushNotificationSpam[] definitions
        {
            get { return m_Definitions; }
        }

        
    }
}
