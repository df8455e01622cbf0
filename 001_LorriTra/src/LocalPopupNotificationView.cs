using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// A top banner's message: the local popup notification's localized text, formatted with the name of the training or
    /// the staff member that it announces, each of which NotificationPopupInstanciator sets on the banner.
    /// </summary>
    public class LocalPopupNotificationView : MonoBehaviour, IValueView<LocalPopupNotification>, IValueView<DataModelView.TrainingInstance>, IValueView<DataModelView.StaffInstance>
    {
        [SerializeField]
        private Text m_Message;

        private LocalPopupNotification m_Notification;
        private DataModelView.TrainingInstance m_Training;
        private DataModelView.StaffInstance m_Staff;
        /// <summary>
        /// Holds the last name set. A training and a staff member overwrite each other's name here.
        /// </summary>
        private string m_Name = string.Empty;

        /// <summary>
        /// Setter order does not matter. Each setter refreshes with whatever notification and name
        /// are set so far.
        /// </summary>
        public LocalPopupNotification value
        {
            get { return m_Notification; }
            set
            {
                m_Notification = value;
                Refresh();
            }
        }

        DataModelView.TrainingInstance IValueView<DataModelView.TrainingInstance>.value
        {
            get { return m_Training; }
            set
            {
                m_Training = value;
                // The key is the training type id in upper case, so the localization key must
                // match that form. A null training or training class throws here.
                m_Name = I18N.GetFormat("ID_TRAINING_" + value.trainingClass._source.trainingTypeId.ToUpper());
                Refresh();
            }
        }

        DataModelView.StaffInstance IValueView<DataModelView.StaffInstance>.value
        {
            get { return m_Staff; }
            set
            {
                m_Staff = value;
                // First and last name are localized separately and joined with one space.
                m_Name = I18N.GetFormat(value.staffClass._source.firstName) + " " + I18N.GetFormat(value.staffClass._source.lastName);
                Refresh();
            }
        }

        private void Refresh()
        {
            // Text is written only once both a notification and a message field are present.
            if (m_Notification && m_Message != null)
            {
                m_Message.text = I18N.Format(m_Notification.i18nStringId, m_Name);
            }
        }
    }
}
