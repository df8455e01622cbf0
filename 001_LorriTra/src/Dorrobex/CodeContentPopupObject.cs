
/*
 * Holds a popup's title, value, expiration and a nested state object of the same type, each
 * exposed through a read-only property over a private field.
 */
namespace Dorrobex
{
    public class CodeContentPopupObject
    {
        /// <summary>
        /// Refers to another instance of this same class, so state objects can chain.
        /// </summary>
        private CodeContentPopupObject m_state;

        private string m_title;

        private string m_value;

        /// <summary>
        /// Holds the default DateTime value until it is assigned.
        /// </summary>
        private System.DateTime m_expiration = default(System.DateTime);

        public CodeContentPopupObject()
        {
        }

        public CodeContentPopupObject state
        {
            get
            {
                return m_state;
            }
        }

        public string title
        {
            get
            {
                return m_title;
            }
        }

        public string value
        {
            get
            {
                return m_value;
            }
        }

        public System.DateTime expiration
        {
            get
            {
                return m_expiration;
            }
        }
    }
}
