/*
 * A ScriptableObject asset that holds one serialized I18NDictionary, so translations can be edited
 * and referenced as assets.
 */
using UnityEngine;

namespace LorriTra._I18N
{
    [CreateAssetMenu(fileName = "I18NDictionary", menuName = "Dorrobex/I18N Dictionary", order = 10000)]
    public class I18NDictionaryObject : ScriptableObject
    {
        [SerializeField]
        private I18NDictionary m_Dictionary = new I18NDictionary();

        public I18NDictionary   dictionary  { get { return m_Dictionary; } }
    }
}
