/*
 * A ScriptableObject asset that holds three options set in the editor: an ID pattern, an ID format
 * string and an uppercase flag. It only exposes them read-only and applies none of them itself.
 */
using UnityEngine;

#pragma warning disable 649

namespace LorriTra
{
    [CreateAssetMenu(fileName = "SpriteDictionaryPackager", menuName = "Dorrobex/Sprite Dictionary Packager", order = 10000)]
    public class SpriteDictionaryPackagerObject : ScriptableObject
    {
        #region Fields

        [SerializeField]
        private bool m_Uppercase;
        [SerializeField]
        private string m_IDRegexp = ".*";
        [SerializeField]
        private string m_IDFormat = "{0}";
        #endregion

        #region Properties

        public string idRegexp {
            get { return m_IDRegexp; }
        }

        public string idFormat {
            get { return m_IDFormat; }
        }

        public bool uppercase {
            get { return m_Uppercase; }
        }

        #endregion
    }
}
