/*
 * Shows a staff member's full name in every view listed in m_NameViews whenever this view updates
 * its value.
 */
using UnityEngine;
using DataModel = LorriTra.DataModel;

namespace LorriTra
{
    namespace UI
    {
        public class StaffNameView : ValueViewBase<DataModel.StaffClass>
        {
            /// <summary>
            /// Each entry must carry a string value view, and all of them receive the same full
            /// name.
            /// </summary>
            [SerializeField] [RestrictWithComponent(typeof (ValueViewBase<string>))] Transform[] m_NameViews = null;
     
            public override void DoPerformUpdate()
            {
                // A null staff value leaves the name views untouched.
                if (value == null)
                {
                    return;
                }

                UIHelpers.SetViewValue(m_NameViews, GetFullName());
            }

            /// <summary>
            /// Joins the localized first and last names with one space, so "first" and "last" give
            /// "first last". For in-app-purchase staff, an entry found by the player's country code
            /// and staffClassId replaces both names. If the lookup cannot run or finds nothing, the
            /// record's own names are kept.
            /// </summary>
            public string GetFullName()
            {
                var firstName = I18N.GetFormat(value.firstName, false);
                var lastName = I18N.GetFormat(value.lastName, false);

                var fullName = firstName + " " + lastName;
                

                var playerProfile = PlayerHelpers.GetManagedPlayerProfile();

                if (value.isFromInAppPurchase && GameConfiguration.staffClassLocalizedObject != null && playerProfile != null)
                {
                    var result = GameConfiguration.staffClassLocalizedObject.GetStaffClassLocalizedObjectByLocalizationAndStaff(playerProfile._source.personal.countryCode,value.staffClassId);

                    if (result != null)
                    {
                        firstName = I18N.GetFormat(result.firstName, false);
                        lastName = I18N.GetFormat(result.lastName, false);
                        fullName = firstName + " " + lastName;

                    }
                   
                }

                return fullName;
            }
       }
    }
}
