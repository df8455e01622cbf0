/*
 * Drives a notification counter badge on the world map. Each time the world map is shown,
 * DisplayNotifIfNecessary sums the portrait reminder, end-of-career notifications, unseen unlocked
 * items, a pending profile visit and achievements to collect. It shows the badge only when that
 * sum is positive and writes the sum into the child Text. The portrait reminder is timed by the
 * player profile's stateNotification, which SetDefaultStateNotificationIfNecessary fills from
 * config and NotifHasBeenSeen stamps with the current season and week.
 */
using UnityEngine;


using LorriTra.UI;

using UnityEngine.UI;
using UnityEngine.Events;
using LorriTra;

using LorriTra.DataModel;
using LorriTra._Tournaments;

namespace LorriTra
{
public class NotificationPlayerCustomization : MonoBehaviour
{
    [SerializeField]
    UILimitedListNoData m_PortraitCreator;

    /// <summary>
    /// Registers both world-map handlers and loads the saved portrait sprites once right away.
    /// OnDestroy must remove the same two delegates, which matches only while
    /// GetComponentInChildren still returns the same PortraitCreation.
    /// </summary>
    void Start()
    {
        GlobalEvents.AddListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, DisplayNotifIfNecessary);
        GlobalEvents.AddListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, m_PortraitCreator.GetComponentInChildren<PortraitCreation>().LoadSavedSprites);
        m_PortraitCreator.GetComponentInChildren<PortraitCreation>().LoadSavedSprites(false);
    }

    private void DisplayNotifIfNecessary(WorldMapFlowView w)
    {
        int n1 = GetPlayerCustomzationNotificationCount();

        //Parcours endscreen
        int n2 = 0;
        if (Game.currentGameState)
        {
            n2 = Game.currentGameState.endOfCareerNotificationCount;
        }

        int n3 = 0;
        if (Game.currentGameState != null)
        {
            n3 = PlayerCustomizationManager.GetListUnlockedItemsFromSaveUnseen().Count;
        }
        int count = n1 + n2 + n3;
        // Despite its name, this flag decides whether the badge shows, and any positive part of
        // the count sets it.
        bool hasSeenPlayerCreation = count > 0;

        if (Game.currentGameState != null)
        {
            hasSeenPlayerCreation = hasSeenPlayerCreation || !Game.currentGameState.hasSeenPlayerProfileForAchievement;
            // A profile screen not yet seen for achievements adds one to the count.
            if (!Game.currentGameState.hasSeenPlayerProfileForAchievement)
            {
                count++;
            }


            int achievementsToDisplay = AchievementsManager.Instance.GetNumberOfNotificationsToCollect();
            if (achievementsToDisplay > 0)
            {
                hasSeenPlayerCreation = true;
            }
            count += achievementsToDisplay;
        }

        gameObject.SetActive(hasSeenPlayerCreation);

        Text text = gameObject.GetComponentInChildren<Text>();
        if (text!=null)
        {
            text.text = count.ToString();
        }

    }

    private void DisplayNotif()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

    private void HideNotif()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Returns 1 when the portrait reminder is due and 0 otherwise, which includes the section
    /// being locked or a portrait having been saved. With no recorded display (season and week both
    /// 0), the reminder is due at once.
    /// </summary>
    private int GetPlayerCustomzationNotificationCount()
    {
        if (GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_PORTRAIT_NOTIFICATION"))
        {
            SetDefaultStateNotificationIfNecessary();

            if (Game.currentGameState.playerProfileDB.player.personal.stateNotification.portraitHasBeenSaved == 1)
            {
                return 0;
            }
            int lastYearLogged = Game.currentGameState.playerProfileDB.player.personal.stateNotification.lastYearCustomizationScreenDisplayed;
            int lastWeekLogged = Game.currentGameState.playerProfileDB.player.personal.stateNotification.lastWeekCustomizationScreenDisplayed;

            if (lastYearLogged == 0 && lastWeekLogged == 0)
                return 1;

            int yearMaxInterval = Game.currentGameState.playerProfileDB.player.personal.stateNotification.triggerEveryXSeason;
            int weekMaxInterval = Game.currentGameState.playerProfileDB.player.personal.stateNotification.triggerEveryXWeeks;

            int yearTarget = lastYearLogged + yearMaxInterval;
            int weekTarget = lastWeekLogged + weekMaxInterval;

            // The reminder is due once the current season passes last season + season interval, or
            // equals it with the week at least last week + week interval. Example: last shown at
            // season 2 week 10 with intervals 1 and 4 gives 0 at season 3 week 13, and 1 at week
            // 14 or any week of season 4.
            if (Game.currentGameState.currentSeason > yearTarget
                || (Game.currentGameState.currentSeason == yearTarget && Game.currentGameState.currentWeek >= weekTarget))
                return 1;
            else
                return 0;
        }

        return 0;
    }

    public void OnClickPortraitCustomization()
    {
        if (GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_PORTRAIT_NOTIFICATION"))
        {
            NotifHasBeenSeen();
        }
    }

    /// <summary>
    /// Stamps the current season and week as the last display, which restarts the reminder
    /// interval, and hides the badge.
    /// </summary>
    private void NotifHasBeenSeen()
    {
        SetDefaultStateNotificationIfNecessary();

        Game.currentGameState.playerProfileDB.player.personal.stateNotification.lastYearCustomizationScreenDisplayed = Game.currentGameState.currentSeason;
        Game.currentGameState.playerProfileDB.player.personal.stateNotification.lastWeekCustomizationScreenDisplayed = Game.currentGameState.currentWeek;


        HideNotif();
    }

    /// <summary>
    /// Replaces the notification state with a fresh one when it is missing, when both intervals are
    /// 0, or when config is missing, then copies every field of the first config definition. With
    /// no config, the fresh default object is kept as it is.
    /// </summary>
    public static void SetDefaultStateNotificationIfNecessary()
    {
        if (Game.currentGameState.playerProfileDB.player.personal.stateNotification == null
            || GameConfiguration.playerPortraitNotificationObject == null
            || GameConfiguration.playerPortraitNotificationObject.definitions == null
            || (Game.currentGameState.playerProfileDB.player.personal.stateNotification.triggerEveryXSeason == 0
            && Game.currentGameState.playerProfileDB.player.personal.stateNotification.triggerEveryXWeeks == 0)
            )
        {
            Game.currentGameState.playerProfileDB.player.personal.stateNotification = new PlayerPortraitNotification();
            if (GameConfiguration.playerPortraitNotificationObject == null || GameConfiguration.playerPortraitNotificationObject.definitions == null)
                return;

            Game.currentGameState.playerProfileDB.player.personal.stateNotification.portraitHasBeenSaved = GameConfiguration.playerPortraitNotificationObject.definitions[0].portraitHasBeenSaved;

            Game.currentGameState.playerProfileDB.player.personal.stateNotification.triggerEveryXSeason = GameConfiguration.playerPortraitNotificationObject.definitions[0].triggerEveryXSeason;
            Game.currentGameState.playerProfileDB.player.personal.stateNotification.triggerEveryXWeeks = GameConfiguration.playerPortraitNotificationObject.definitions[0].triggerEveryXWeeks;

            Game.currentGameState.playerProfileDB.player.personal.stateNotification.lastYearCustomizationScreenDisplayed = GameConfiguration.playerPortraitNotificationObject.definitions[0].lastYearCustomizationScreenDisplayed;
            Game.currentGameState.playerProfileDB.player.personal.stateNotification.lastWeekCustomizationScreenDisplayed = GameConfiguration.playerPortraitNotificationObject.definitions[0].lastWeekCustomizationScreenDisplayed;

        }
    }



    void OnDestroy()
    {
        GlobalEvents.RemoveListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, DisplayNotifIfNecessary);
        GlobalEvents.RemoveListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, m_PortraitCreator.GetComponentInChildren<PortraitCreation>().LoadSavedSprites);
    }
}

}
