/*
 * Fills in default player settings only when a current game state exists but has no settings
 * object, so existing settings are never overwritten.
 */
using LorriTra.DataModel;
using UnityEngine;
using LorriTra;

namespace LorriTra
{
    public static class PlayerPreferences
    {
        public static void SetPlayerSettingsIfNull()
        {
            if (Game.currentGameState != null && Game.currentGameState.settings == null)
            {                    
                Game.currentGameState.settings = new Settings();
                Game.currentGameState.settings.playerWantSound = true;
                Game.currentGameState.settings.playerWantMusic = true;
                Game.currentGameState.settings.playerWantNotification = true;
                // Miles per hour is on only when the current language code is exactly "en".
                Game.currentGameState.settings.playerWantMPH = I18N.GetCurrentLanguage() == "en";
            }            
        }
    }
}
