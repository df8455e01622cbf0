using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    /// <summary>
    /// Shows when a save was last backed up.
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class SaveInfoBackupDateView : ValueViewBase<DateTime>
    {
        /// <summary>
        /// The line to format, with the date as {0}.
        /// </summary>
        [SerializeField]
        private string m_DateFormatID = "ID_SAVEINFO_BACKUP_DATE";

        [SerializeField]
        private string m_DateFormat = "g";

        public override void DoPerformUpdate()
        {
            GetComponent<Text>().text = I18N.Format(m_DateFormatID, value.ToString(m_DateFormat));
        }
    }
}
