/*
 * Runs the base animator show, then adds an in-game notification for the game-options settings tab
 * and one for the game-save tab, skipping whichever of the two is the current settings tab.
 */
using UnityEngine;
using LorriTra.UI;

namespace LorriTra
{
    public class FacebookFirstLoginRewardAppFlowView : BaseAnimatorAppFlowView
    {
        public override void Show()
        {
            base.Show();

            //Add notification
            if (PersistentData.Instance.currentSettingsTab != SettingsTab.GameOptions)
            {
                InGameNotificationManager.Instance.AddNotification(LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameOptions);
            }

            // The two checks are independent, so both notifications are added when the current tab
            // is neither of them.
            if (PersistentData.Instance.currentSettingsTab != SettingsTab.GameSave)
            { 
                InGameNotificationManager.Instance.AddNotification(LorriTra.DataModel.InGameNotificationZoneType.SettingsTabGameSave);
            }
        }
    }
}
