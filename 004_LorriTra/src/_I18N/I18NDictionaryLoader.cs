/*
 * While enabled, registers the assigned asset's dictionary with I18N under its language and
 * removes it on disable. It does nothing when no asset is assigned.
 */
using UnityEngine;

namespace LorriTra._I18N
{
    public class I18NDictionaryLoader : MonoBehaviour
    {
        [SerializeField]
        private I18NDictionaryObject m_Dictionary;

        private void OnEnable()
        {
            if(m_Dictionary)
            {
                I18N.LoadDictionary(m_Dictionary.dictionary.language, m_Dictionary.dictionary);
            }
        }

        private void OnDisable()
        {
            if(m_Dictionary)
            {
                I18N.UnloadDictionary(m_Dictionary.dictionary.language, m_Dictionary.dictionary);
            }
        }
    }
}
