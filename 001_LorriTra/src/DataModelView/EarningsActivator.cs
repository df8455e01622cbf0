/*
 * Shows which reward kinds an earnings value contains, plus the staff bonus on tournament hard and
 * soft currency. Each currency and energy drink display is active exactly when its amount is
 * non-zero. Each staff view shows its bonus with the portrait of the best contributing staff for
 * that category.
 */
using UnityEngine;
using LorriTra.UI;
using LorriTra;

namespace LorriTra.DataModelView
{
    public class EarningsActivator : ValueViewBase<ChestInstance.Earnings>
    {
        [SerializeField]
        private GameObject hcDisplay, scDisplay, ecDisplay, energyDrinksDisplay;
        [SerializeField]
        private UnityEngine.UI.Image ecIcon;
        [SerializeField]
        private StaffUniqueBonusRewardView StaffSc;
         [SerializeField]
        private StaffUniqueBonusRewardView StaffHc;
        
        public override void DoPerformUpdate()
        {
            if (value == null)
            {
                return;
            }

            int hc = value.hcAmount;
            int sc = value.scAmount;
            int ec = value.ecAmount;
            int energyDrinks = value.energyDrinkAmount;

            // The test is for non-zero, so negative amounts also show their display.
            hcDisplay.SetActive(hc != 0);
            scDisplay.SetActive(sc != 0);
            ecDisplay.SetActive(ec != 0);

            energyDrinksDisplay.SetActive(energyDrinks != 0);

            // If there is a bonus but no contributing staff is found, the view keeps whatever
            // visibility it already had.
            if (value.hcAmmountBonusStaff > 0)
            {
                LorriTra.DataModel.StaffClass bestStaffTC = UniqueBonusManager.Instance.GetBestContributionTo(LorriTra.DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_HC, true);
                if (bestStaffTC != null)
                {
                    StaffHc.SetStaff(value.hcAmmountBonusStaff, bestStaffTC.portraitId, "ID_STAFF_UNIQUE_BONUS_BONUS", string.Empty);
                    // activeSelf is checked first so that SetActive is called only when the state
                    // actually changes.
                    if (!StaffHc.gameObject.activeSelf)
                    {
                        StaffHc.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                if (StaffHc.gameObject.activeSelf)
                {
                    StaffHc.gameObject.SetActive(false);
                }
            }

            // Soft currency gets the same handling as the hard currency bonus above.
            if (value.scAmmountBonusStaff > 0)
            {
                LorriTra.DataModel.StaffClass bestStaffTC = UniqueBonusManager.Instance.GetBestContributionTo(LorriTra.DataModel.UniqueBonusCategory.REWARD_TOURNAMENT_SC, true);
                if (bestStaffTC != null)
                {
                    StaffSc.SetStaff(value.scAmmountBonusStaff, bestStaffTC.portraitId, "ID_STAFF_UNIQUE_BONUS_BONUS", string.Empty);
                    if (!StaffSc.gameObject.activeSelf)
                    {
                        StaffSc.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                if (StaffSc.gameObject.activeSelf)
                {
                    StaffSc.gameObject.SetActive(false);
                }
            }
        
        }
    }


}
