/*
 * Keeps CSV-imported delay restriction rows and looks one up by its typeNotification string,
 * returning the first match.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class PushNotifDelayObject : ScriptableObject
    {
        [CSVImporter("DelayRestriction")]
        [SerializeField]
        private PushNotifDelayRestriction[] m_Definitions = new PushNotifDelayRestriction[0];

        public PushNotifDelayRestriction[] definitions
        {
            get { return m_Definitions; }
        }

        public PushNotifDelayRestriction GetDelayRestrictionFromType(string type)
        {
            foreach (PushNotifDelayRestriction delay in definitions)
            {
                if (delay.typeNotification == type)
                {
                    return delay;
                }
            }

            //Error
            Debug.LogError("Problem config PushNotifDelayObject, cant find type " + type + " " + definitions.Length);
            // A miss is logged and answered with a new default restriction instead of null, so
            // callers go on with default values.
            return new PushNotifDelayRestriction();
        }
    }

}
