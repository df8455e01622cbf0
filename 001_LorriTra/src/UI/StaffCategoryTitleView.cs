/*
 * Sets the attached Text to a localized staff category title. When the second value is true and
 * the game configuration supplies a bank extra item string, that string is formatted instead.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    [RequireComponent(typeof(Text))]
    public class StaffCategoryTitleView : ValueViewBase<DataModel.StaffCategory, bool>
    {
        Text m_Text;

        [SerializeField]
        string m_I18NStaffCategoryFormatString = "ID_STAFF_{0}";

        Text text
        {
            get
            {
                // The Text component is looked up on first use and then cached.
                m_Text = m_Text ?? GetComponent<Text>();
                return m_Text;
            }
        }

        public override void DoPerformUpdate()
        {
            // For NONE the text is left as it was.
            if (value != DataModel.StaffCategory.NONE)
            {
                bool isBankExtraItem = false;

                if (this.value2)
                {
                    isBankExtraItem = true;
                }

                string bankExtraItemInformation = null;

                if (GameConfiguration.bankExtraItemInformations != null)
                {
                    bankExtraItemInformation = GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_STAFF_CATEGORY_TITLE");
                }

                // This falls back to the category key when the item is not a bank extra item or
                // the configured string is null or empty.
                if (isBankExtraItem && !string.IsNullOrEmpty(bankExtraItemInformation))
                {
                    text.text = I18N.GetFormat(bankExtraItemInformation, false);
                }
                else
                {
                    // A category that prints as X gives the key "ID_STAFF_X" with the default
                    // format string.
                    text.text = I18N.Format(string.Format(m_I18NStaffCategoryFormatString, value.ToString()));
                }
            }
        }
    }
}
