/*
 * Builds analytics events for player creation, app opens, screen views, narration and rating
 * popups, the bank and store purchase flow, in-app purchase validation steps and energy reloads.
 * Each public static method packs its arguments into a list of EventParam name/value pairs. It
 * then hands that list, an EventName and a set of EventDestination flags to DorrobexEvent, and the
 * flags decide which outputs receive the event. Some methods first enrich the list through
 * AddPlayerCommonParams, AddCommonSocialParams or PlayerHelpers getters that are read at call
 * time. ShowScreen is the stateful path: it reads and then overwrites the previous screen name and
 * start time kept in PersistentData.Instance, so each call measures how long the screen before it
 * stayed up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

namespace LorriTra
{
    public partial class AppAnalytics
    {
        /// <summary>
        /// Gender, main hand and backhand arrive as enums and are turned into sent values by the
        /// GetPlayerGenderValue, GetPlayerMainhandValue and GetPlayerBackhandValue helpers. Names,
        /// height and weight go out exactly as passed, with no range or null check in this method.
        /// </summary>
        static public void PlayerCreated(
            string playerFirstName, string playerLastName, PlayerGender playerGender,
            int playerHeight, int playerWeight, PlayerMainhand playerMainhand, PlayerBackhand playerBackhand)
        {
            // Destinations are bit flags joined with |. This event goes to the Dorrobex backend,
            // the debug output and Facebook at once.
            DorrobexEvent(EventName.playerCreated, new List<EventParam>
            {
                new EventParam(ParamName.playerFirstName, playerFirstName),
                new EventParam(ParamName.playerLastName, playerLastName),
                new EventParam(ParamName.playerGender, GetPlayerGenderValue(playerGender)),
                new EventParam(ParamName.playerHeight, playerHeight),
                new EventParam(ParamName.playerWeight, playerWeight),
                new EventParam(ParamName.playerMainHand, GetPlayerMainhandValue(playerMainhand)),
                new EventParam(ParamName.playerBackhand, GetPlayerBackhandValue(playerBackhand))
            },
            EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook
            );
        }

        /// <summary>
        /// Sent only to Tapjoy, with no parameters. The Dorrobex backend and Facebook do not
        /// receive a first-open event from this method.
        /// </summary>
        static public void AppFirstOpenedEvent()
        {
            // An empty list, not null, is passed, so DorrobexEvent always receives a list object
            // even when the event has no parameters.
            DorrobexEvent(EventName.firstOpen, new List<EventParam>(), EventDestination.Tapjoy);
        }

        /// <summary>
        /// appOpenCount is sent as given; this method keeps no counter of its own, so the caller
        /// owns incrementing and persisting it between launches.
        /// </summary>
        static public void AppOpenedEvent(int appOpenCount)
        {
            // openFrom is fixed to the literal "None", so every call reports the same open source
            // whatever launched the app.
            DorrobexEvent(EventName.appOpened, new List<EventParam>
            {
                new EventParam(ParamName.openFrom, "None"),
                new EventParam(ParamName.appOpenCount, appOpenCount)
            }, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook);
        }

        /// <summary>
        /// The three optional string parameters default to empty strings and are always added to
        /// the event, so a screen view without extra context still carries all three keys, just
        /// with empty values.
        /// </summary>
        static public void ShowScreen(ScreenName screenName, string param1 = "", string param2 = "", string param3 = "")
        {
            // A null m_IgnoredScreens means no screen is filtered. An ignored screen sends no
            // event, but control still falls through to the PersistentData bookkeeping at the end
            // of the method.
            if (m_IgnoredScreens == null || !m_IgnoredScreens.Contains(screenName))
            {
                // Read before the end of the method overwrites it, so this holds the screen shown
                // before the current one.
                ScreenName previousScreenName = PersistentData.Instance.m_PreviousScreenName;
                int durationInMilliseconds = 0;
                // Duration stays 0 unless the current local time is later than the stored start.
                // DateTime.Now is local time, so a clock or daylight-saving change that moves the
                // stored start into the future gives 0 instead of a negative span.
                if (System.DateTime.Now > PersistentData.Instance.m_PreviousScreenStartTime)
                {
                    // Example: previous screen started at 10:00:00.000 and now is 10:00:02.500, so
                    // the span is 2.5 s, TotalMilliseconds is 2500.0 and the int cast truncates
                    // any fraction, giving 2500.
                    durationInMilliseconds = (int)(System.DateTime.Now - PersistentData.Instance.m_PreviousScreenStartTime).TotalMilliseconds;
                }

                // previousScreenName is whatever PersistentData held before this call, so for the
                // first screen of a session it is the value stored by an earlier screen or the
                // field's initial value.
                List<EventParam> eventParams = new List<EventParam>
                {
                    new EventParam(ParamName.screenName, GetScreenNameValue(screenName)),
                    new EventParam(ParamName.previousScreenName, GetScreenNameValue(previousScreenName)),
                    new EventParam(ParamName.screenDurationInMilliseconds, durationInMilliseconds),
                    new EventParam(ParamName.showScreenParam1, param1),
                    new EventParam(ParamName.showScreenParam2, param2),
                    new EventParam(ParamName.showScreenParam3, param3)
                };
                // Player-wide parameters are added to the same list after the screen-specific ones
                // and before dispatch, so they travel in this one event.
                AddPlayerCommonParams(eventParams);
                DorrobexEvent(EventName.showScreen, eventParams, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook);
            }

            // This runs for ignored screens too, so the next reported screen names the ignored one
            // as its previous screen and measures its duration from when the ignored one appeared.
            // Example: A shown at 0 s, ignored B at 4 s, C at 5 s gives a C event with previous B
            // and a duration of 1000 ms.
            PersistentData.Instance.m_PreviousScreenName = screenName;
            // Restarts the clock for the screen just shown; the next ShowScreen call measures from
            // this moment.
            PersistentData.Instance.m_PreviousScreenStartTime = System.DateTime.Now;
        }

        /// <summary>
        /// Sends a screen event with no extra parameters and also records the screen on the current
        /// game state.
        /// </summary>
        static public void SendShowScreenEvent(ScreenName screenName)
        {
            ShowScreen(screenName, string.Empty, string.Empty, string.Empty);
            // When Game.gameState is null only the game-state update is skipped; the analytics
            // event and the PersistentData update inside ShowScreen have already happened.
            if (Game.gameState != null)
            {
                Game.gameState.screenName = screenName;
            }
        }
        /// <summary>
        /// Every figure here comes from the caller; nothing is read from player state and
        /// AddPlayerCommonParams is not called, so the caller must supply current values.
        /// </summary>
        static public void ShowChangeTactics(
            int playerXPLevel, int playerRank, float playerTL, int playerSC, int playerHC,
            int totalTimePlayed, int calendarTimePlayed)
        {
            DorrobexEvent(EventName.showChangeTactics, new List<EventParam>
            {
                new EventParam(AppAnalytics.ParamName.playerXPLevel, playerXPLevel),
                new EventParam(AppAnalytics.ParamName.playerRank, playerRank),
                new EventParam(AppAnalytics.ParamName.playerTL, playerTL),
                new EventParam(AppAnalytics.ParamName.playerSC, playerSC),
                new EventParam(AppAnalytics.ParamName.playerHC, playerHC),
                new EventParam(AppAnalytics.ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(AppAnalytics.ParamName.calendarTimePlayed, calendarTimePlayed)
            }, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook);
        }

        /// <summary>
        /// playerEnergy, seasonNb and weekNb are added after calendarTimePlayed, so the order in
        /// the list differs from the argument order; each value is still keyed by its ParamName,
        /// not by position.
        /// </summary>
        static public void NarrationFakeTweetsDisplayed(
            int fakeTweetNb, string fakeTweetTriggerSource, int nbInstanceLifeTime, string tournamentId,
            string currentTournamentRound, int playerXPLevel, int playerRank, float playerTL, int playerEnergy,
            int playerSC, int playerHC, int seasonNb, int weekNb, int totalTimePlayed, int calendarTimePlayed)
        {
            DorrobexEvent(EventName.narrationFakeTweetsDisplayed, new List<EventParam>
            {
                new EventParam(ParamName.fakeTweetNb,fakeTweetNb),
                new EventParam(ParamName.fakeTweetTriggerSource,fakeTweetTriggerSource),
                new EventParam(ParamName.nbInstanceLifeTime,nbInstanceLifeTime),
                new EventParam(ParamName.tournamentId,tournamentId),
                new EventParam(ParamName.tournamentCurrentRound,currentTournamentRound),
                new EventParam(ParamName.playerXPLevel,playerXPLevel),
                new EventParam(ParamName.playerRank,playerRank),
                new EventParam(ParamName.playerTL,playerTL),
                new EventParam(ParamName.playerSC,playerSC),
                new EventParam(ParamName.playerHC,playerHC),
                new EventParam(ParamName.totalTimePlayed,totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed,calendarTimePlayed),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.seasonNb, seasonNb),
                new EventParam(ParamName.weekNb, weekNb)
            }, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook);
        }

        static public void NarrationFakeTweetsClosed(
            int fakeTweetNb, string fakeTweetTriggerSource, int nbInstanceLifeTime, string tournamentId,
            string currentTournamentRound, int playerXPLevel, int playerRank, float playerTL, int playerEnergy,
            int playerSC, int playerHC, int seasonNb, int weekNb, int totalTimePlayed, int calendarTimePlayed)
        {
        }

        /// <summary>
        /// Carries the trigger source and nbInstanceLifeTime but no rating value, unlike the two
        /// post-rating events that follow.
        /// </summary>
        static public void appRatingVirtualRatingPopupDisplayed(
            string appRatingTriggerSource, int nbInstanceLifeTime, string tournamentId, string currentTournamentRound,
            int playerXPLevel, int playerRank, float playerTL, int playerSC, int playerHC, int totalTimePlayed,
            int calendarTimePlayed, int playerEnergy, int seasonNb, int weekNb)
        {
            DorrobexEvent(EventName.appRatingVirtualRatingPopupDisplayed, new List<EventParam>
            {
                new EventParam(ParamName.appRatingTriggerSource, appRatingTriggerSource),
                new EventParam(ParamName.nbInstanceLifeTime, nbInstanceLifeTime),
                new EventParam(ParamName.tournamentId, tournamentId),
                new EventParam(ParamName.tournamentCurrentRound, currentTournamentRound),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed),
                new EventParam(ParamName.seasonNb, seasonNb),
                new EventParam(ParamName.weekNb, weekNb)
            }, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook);
        }

        /// <summary>
        /// Carries the virtualRating value but neither a trigger source nor nbInstanceLifeTime.
        /// </summary>
        static public void appRatingPostVirtualRatingPopupDisplayed(
            int virtualRating, string tournamentId, string currentTournamentRound,
            int playerXPLevel, int playerRank, float playerTL, int playerSC, int playerHC, int totalTimePlayed, int calendarTimePlayed,
            int playerEnergy, int seasonNb, int weekNb)
        {
            DorrobexEvent(EventName.appRatingPostVirtualRatingPopupDisplayed, new List<EventParam>
            {
                new EventParam(ParamName.virtualRating, virtualRating),
                new EventParam(ParamName.tournamentId, tournamentId),
                new EventParam(ParamName.tournamentCurrentRound, currentTournamentRound),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed),
                new EventParam(ParamName.seasonNb, seasonNb),
                new EventParam(ParamName.weekNb, weekNb)
            }, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook);
        }

        /// <summary>
        /// Pairs virtualRating with postVirtualRatingResult, a free string whose possible values
        /// are set entirely by the caller.
        /// </summary>
        static public void appRatingPostVirtualRatingResult(
            int virtualRating, string postVirtualRatingResult, int nbInstanceLifeTime, string tournamentId,
            string currentTournamentRound, int playerXPLevel, int playerRank, float playerTL, int playerSC, int playerHC,
            int totalTimePlayed, int calendarTimePlayed, int playerEnergy, int seasonNb, int weekNb)
        {
            DorrobexEvent(EventName.appRatingPostVirtualRatingResult, new List<EventParam>
            {
                new EventParam(ParamName.virtualRating, virtualRating),
                new EventParam(ParamName.postVirtualRatingResult, postVirtualRatingResult),
                new EventParam(ParamName.nbInstanceLifeTime, nbInstanceLifeTime),
                new EventParam(ParamName.tournamentId, tournamentId),
                new EventParam(ParamName.tournamentCurrentRound, currentTournamentRound),
                new EventParam(ParamName.playerXPLevel, playerXPLevel),
                new EventParam(ParamName.playerRank, playerRank),
                new EventParam(ParamName.playerTL, playerTL),
                new EventParam(ParamName.playerEnergy, playerEnergy),
                new EventParam(ParamName.playerSC, playerSC),
                new EventParam(ParamName.playerHC, playerHC),
                new EventParam(ParamName.totalTimePlayed, totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed, calendarTimePlayed),
                new EventParam(ParamName.seasonNb, seasonNb),
                new EventParam(ParamName.weekNb, weekNb)
            }, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook);
        }

        /// <summary>
        /// Only the trigger source comes from the caller; all player context is added by
        /// AddPlayerCommonParams before dispatch.
        /// </summary>
        static public void bankScreenDisplayed(string bankScreenTriggerSource)
        {
            List<EventParam> eventParams = new List<EventParam>
            {
                new EventParam(ParamName.bankScreenTriggerSource, bankScreenTriggerSource)
            };
            AddPlayerCommonParams(eventParams);
            DorrobexEvent(EventName.bankScreenDisplayed, eventParams, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook);
        }

        /// <summary>
        /// Sent to Tapjoy instead of Facebook. itemStoreCost and itemLocalCost are separate floats,
        /// with itemLocalCcy naming the currency of the local cost; itemIdOriginal and itemDiscount
        /// are passed through unchanged.
        /// </summary>
        static public void storePurchaseStarted(
            string bankScreenTriggerSource, string storePurchaseTriggerSource, string itemId, string itemName,
            int itemAmount, float itemStoreCost, int playerXPLevel, int playerRank, float playerTL, int playerEnergy,
            int playerSC, int playerHC, int seasonNb, int weekNb, int totalTimePlayed, int calendarTimePlayed,
            string itemLocalCcy, float itemLocalCost, string itemIdOriginal, int itemDiscount)
        {
            DorrobexEvent(EventName.storePurchaseStarted, new List<EventParam>
            {
                new EventParam(ParamName.bankScreenTriggerSource,bankScreenTriggerSource),
                new EventParam(ParamName.storePurchaseTriggerSource,storePurchaseTriggerSource),
                new EventParam(ParamName.itemId,itemId),
                new EventParam(ParamName.itemName,itemName),
                new EventParam(ParamName.itemAmount,itemAmount),
                new EventParam(ParamName.itemStoreCost,itemStoreCost),
                new EventParam(ParamName.playerXPLevel,playerXPLevel),
                new EventParam(ParamName.playerRank,playerRank),
                new EventParam(ParamName.playerTL,playerTL),
                new EventParam(ParamName.playerEnergy,playerEnergy),
                new EventParam(ParamName.playerSC,playerSC),
                new EventParam(ParamName.playerHC,playerHC),
                new EventParam(ParamName.seasonNb,seasonNb),
                new EventParam(ParamName.weekNb,weekNb),
                new EventParam(ParamName.totalTimePlayed,totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed,calendarTimePlayed),
                new EventParam(ParamName.itemLocalCcy, itemLocalCcy),
                new EventParam(ParamName.itemLocalCost, itemLocalCost),
                new EventParam(ParamName.itemIdOriginal, itemIdOriginal),
                new EventParam(ParamName.itemDiscount, itemDiscount)
            }, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Tapjoy);
        }

        /// <summary>
        /// Repeats the fields of storePurchaseStarted and adds error type, delay, result, store
        /// tiers for both platforms and segment data, so a reader can compare the start and finish
        /// of a purchase by item.
        /// </summary>
        static public void storePurchaseFinished(
            string bankScreenTriggerSource, string storePurchaseTriggerSource, string storePurchaseErrorType,
            float storePurchaseDelay, string storePurchaseResult, string itemId, string itemName, int itemAmount,
            float itemStoreCost, int playerXPLevel, int playerRank, float playerTL, int playerEnergy, int playerSC,
            int playerHC, int seasonNb, int weekNb, int totalTimePlayed, int calendarTimePlayed, string itemLocalCcy,
            float itemLocalCost, string itemTierAndroid, string itemTierIOS, int totalTimePlayedInSec, string segmentId, string segmentTags,
            string itemIdOriginal, int itemDiscount)
        {
            // userConfigVersion is not an argument: it is read from
            // PlayerHelpers.GetConfigurationVersion() while this list is built, so it reflects the
            // configuration at send time.
            DorrobexEvent(EventName.storePurchaseFinished, new List<EventParam>
            {
                new EventParam(ParamName.bankScreenTriggerSource,bankScreenTriggerSource),
                new EventParam(ParamName.storePurchaseTriggerSource,storePurchaseTriggerSource),
                new EventParam(ParamName.storePurchaseErrorType,storePurchaseErrorType),
                new EventParam(ParamName.storePurchaseDelay,storePurchaseDelay),
                new EventParam(ParamName.storePurchaseResult,storePurchaseResult),
                new EventParam(ParamName.itemId,itemId),
                new EventParam(ParamName.itemName,itemName),
                new EventParam(ParamName.itemAmount,itemAmount),
                new EventParam(ParamName.itemStoreCost,itemStoreCost),
                new EventParam(ParamName.itemTierAndroid,itemTierAndroid),
                new EventParam(ParamName.itemTierIOS,itemTierIOS),
                new EventParam(ParamName.playerXPLevel,playerXPLevel),
                new EventParam(ParamName.playerRank,playerRank),
                new EventParam(ParamName.playerTL,playerTL),
                new EventParam(ParamName.playerEnergy,playerEnergy),
                new EventParam(ParamName.playerSC,playerSC),
                new EventParam(ParamName.playerHC,playerHC),
                new EventParam(ParamName.seasonNb,seasonNb),
                new EventParam(ParamName.weekNb,weekNb),
                new EventParam(ParamName.totalTimePlayed,totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed,calendarTimePlayed),
                new EventParam(ParamName.itemLocalCcy, itemLocalCcy),
                new EventParam(ParamName.itemLocalCost, itemLocalCost),
                new EventParam(ParamName.totalTimePlayedInSec,totalTimePlayedInSec),
                new EventParam(ParamName.segmentId,segmentId),
                new EventParam(ParamName.segmentTags,segmentTags),
                new EventParam(ParamName.userConfigVersion, PlayerHelpers.GetConfigurationVersion()),
                new EventParam(ParamName.itemIdOriginal,itemIdOriginal),
                new EventParam(ParamName.itemDiscount,itemDiscount)
            }, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Tapjoy);
        }

        /// <summary>
        /// Most numbers here are converted to strings before sending, but totalAmountSpent,
        /// totalTimePlayedInSec and the helper results are passed with their own types. This event
        /// skips the Dorrobex backend and goes to AppsFlyer, Tapjoy and the debug output.
        /// </summary>
        static public void afPurchase(
            string itemLocalCcy, float itemLocalCost, int itemAmount, string productId, float itemStoreCost,
            int totalTimePlayed, int calendarTimePlayed, string itemTierAndroid, string itemTierIOS,
            int totalTimePlayedInSec, string segmentId, string segmentTags, float totalAmountSpent, string transactionId)
        {
            // af_revenue carries the local-currency cost so it matches af_currency. Parameterless
            // float.ToString() follows the current culture, so a value like 4.99 may be written
            // with a comma on a device whose locale uses a comma as decimal separator. playerRank,
            // careerNb, seasonNb, weekNb and gameCenterLoggedIn are read from PlayerHelpers at
            // call time instead of being passed in.
            List<EventParam> eventParams = new List<EventParam>
            {
                new EventParam(ParamName.af_currency,itemLocalCcy),
                new EventParam(ParamName.af_revenue,itemLocalCost.ToString()),
                new EventParam(ParamName.af_quantity,itemAmount.ToString()),
                new EventParam(ParamName.productId,productId),
                new EventParam(ParamName.itemStoreCost,itemStoreCost.ToString()),
                new EventParam(ParamName.totalTimePlayed,totalTimePlayed.ToString()),
                new EventParam(ParamName.calendarTimePlayed,calendarTimePlayed.ToString()),
                new EventParam(ParamName.itemTierAndroid,itemTierAndroid),
                new EventParam(ParamName.itemTierIOS,itemTierIOS),
                new EventParam(ParamName.segmentId,segmentId),
                new EventParam(ParamName.totalTimePlayedInSec,totalTimePlayedInSec),
                new EventParam(ParamName.segmentTags,segmentTags),
                new EventParam(ParamName.userConfigVersion, PlayerHelpers.GetConfigurationVersion()),
                new EventParam(ParamName.totalAmountSpent, totalAmountSpent),
                new EventParam(ParamName.gameCenterLoggedIn, PlayerHelpers.IsSignedInToGameCenter()),
                new EventParam(ParamName.iapTransactionId,transactionId),
                new EventParam(ParamName.playerRank,PlayerHelpers.GetCurrentPlayerRank()),
                new EventParam(ParamName.careerNb,PlayerHelpers.GetCareerNb()),
                new EventParam(ParamName.seasonNb,PlayerHelpers.GetSeasonNb()),
                new EventParam(ParamName.weekNb,PlayerHelpers.GetWeekNb())
            };
            // Social parameters are added to the finished list before dispatch, so they go to the
            // same three destinations as the rest.
            AddCommonSocialParams(eventParams);

            DorrobexEvent(EventName.af_purchase, eventParams, EventDestination.Debug | EventDestination.Tapjoy | EventDestination.AppsFlyer);
        }

        static public void fbPurchase(string productId, float itemStoreCost)
        {

        }

        /// <summary>
        /// The first step of the in-app purchase check: the store's own answer. It goes to the
        /// Dorrobex backend and the debug output only.
        /// </summary>
        static public void IapFirstFeedbackFromStore(
            string result, string itemId, string itemName, int itemAmount, float itemStoreCost, string itemLocalCcy, string transactionId)
        {
            List<EventParam> eventParams = new List<EventParam>
            {
                new EventParam(ParamName.iapFirstFeedbackFromStoreResult, result),
                new EventParam(ParamName.itemId, itemId),
                new EventParam(ParamName.itemName, itemName),
                new EventParam(ParamName.itemAmount, itemAmount),
                new EventParam(ParamName.itemStoreCost, itemStoreCost),
                new EventParam(ParamName.itemLocalCcy, itemLocalCcy),
                new EventParam(ParamName.iapTransactionId, transactionId)
            };
            // Player context comes from AddPlayerCommonParams here, whereas the storePurchase
            // events take it from their arguments.
            AddPlayerCommonParams(eventParams);
            DorrobexEvent(EventName.iapFirstFeedbackFromStore, eventParams, EventDestination.Dorrobex | EventDestination.Debug);
        }

        /// <summary>
        /// The second step: the result of the Dorrobex server's validation of the same transaction.
        /// The transaction id joins it to the store feedback event.
        /// </summary>
        static public void IapDorrobexServerValidation(
            string result, string errorMsg, string itemId, string itemName, int itemAmount, float itemStoreCost,
            string itemLocalCcy, string transactionId)
        {
            // errorMsg is added whatever result holds, with no check in this method, so a success
            // result still carries an error message key.
            List<EventParam> eventParams = new List<EventParam>
            {
                new EventParam(ParamName.iapDorrobexServerValidationResult, result),
                new EventParam(ParamName.iapDorrobexServerValidationErrorMsg, errorMsg),
                new EventParam(ParamName.itemId, itemId),
                new EventParam(ParamName.itemName, itemName),
                new EventParam(ParamName.itemAmount, itemAmount),
                new EventParam(ParamName.itemStoreCost, itemStoreCost),
                new EventParam(ParamName.itemLocalCcy, itemLocalCcy),
                new EventParam(ParamName.iapTransactionId, transactionId)
            };
            AddPlayerCommonParams(eventParams);
            DorrobexEvent(EventName.iapDorrobexServerValidation, eventParams, EventDestination.Dorrobex | EventDestination.Debug);
        }

        /// <summary>
        /// The caller picks the EventName, so this one method serves several events; no parameters
        /// are sent, and neither EventDestination.Dorrobex nor Facebook receives it.
        /// </summary>
        static public void IapProductPurchased(EventName eventName)
        {
            DorrobexEvent(eventName, new List<EventParam>(), EventDestination.Debug | EventDestination.Tapjoy);
        }

        /// <summary>
        /// Same shape as IapProductPurchased: the caller's EventName alone tells which spending
        /// threshold was reached, and the amount itself is not sent.
        /// </summary>
        static public void IapTotalSpentAmountReached(EventName eventName)
        {
            DorrobexEvent(eventName, new List<EventParam>(), EventDestination.Debug | EventDestination.Tapjoy);
        }

        /// <summary>
        /// Same shape again; the price limit the caller checked is encoded only in the chosen
        /// EventName, not sent as a parameter.
        /// </summary>
        static public void IapProductPurchasedPriceSuperiorToX(EventName eventName)
        {
            DorrobexEvent(eventName, new List<EventParam>(), EventDestination.Debug | EventDestination.Tapjoy);
        }

        /// <summary>
        /// itemCost and itemCostCurrency are ints here, unlike the float costs of the store events.
        /// itemPurchaseRemainingNb and itemPurchaseTotalNb are passed through with no check that
        /// remaining is at most total.
        /// </summary>
        static public void bankConfirmPopupDisplayed(
            string itemId, string itemName, int itemAmount, int itemCost, int playerXPLevel, int playerRank,
            float playerTL, int playerEnergy, int playerSC, int playerHC, int seasonNb, int weekNb,
            int totalTimePlayed, int calendarTimePlayed, int itemCostCurrency, int itemPurchaseRemainingNb, int itemPurchaseTotalNb)
        {
            DorrobexEvent(EventName.bankConfirmPopupDisplayed, new List<EventParam>
            {
                new EventParam(ParamName.itemId,itemId),
                new EventParam(ParamName.itemName,itemName),
                new EventParam(ParamName.itemAmount,itemAmount),
                new EventParam(ParamName.itemCost,itemCost),
                new EventParam(ParamName.playerXPLevel,playerXPLevel),
                new EventParam(ParamName.playerRank,playerRank),
                new EventParam(ParamName.playerTL,playerTL),
                new EventParam(ParamName.playerEnergy,playerEnergy),
                new EventParam(ParamName.playerSC,playerSC),
                new EventParam(ParamName.playerHC,playerHC),
                new EventParam(ParamName.seasonNb,seasonNb),
                new EventParam(ParamName.weekNb,weekNb),
                new EventParam(ParamName.totalTimePlayed,totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed,calendarTimePlayed),
                new EventParam(ParamName.itemCostCurrency,itemCostCurrency),
                new EventParam(ParamName.itemPurchaseRemainingNb,itemPurchaseRemainingNb),
                new EventParam(ParamName.itemPurchaseTotalNb,itemPurchaseTotalNb)
            }, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook);
        }

        static public void bankConfirmPopupClosed(
            string confirmPopupPlayerChoice, string itemId, string itemName, int itemAmount, int itemCost,
            int playerXPLevel, int playerRank, float playerTL, int playerEnergy, int playerSC, int playerHC,
            int seasonNb, int weekNb, int totalTimePlayed, int calendarTimePlayed,
            int itemCostCurrency, int itemPurchaseRemainingNb, int itemPurchaseTotalNb)
        {
        }

        static public void GetMoreEnergyPopupEvent(
            string energyPopupTriggerSource, int playerXPLevel, int playerRank, float playerTL, int playerEnergy,
            int playerSC, int playerHC, int seasonNb, int weekNb, int totalTimePlayed, int calendarTimePlayed)
        {
        }

        /// <summary>
        /// score_currentSet and score_isLeading are sent under ParamName.scoreCurrentSet and
        /// ParamName.scoreIsLeading. score_isLeading is a string, so its wording is up to the
        /// caller.
        /// </summary>
        static public void EnergyReloadPurchased(
            string energyReloadPurchaseSource, int energyReloadNb, int playerXPLevel, int playerRank, float playerTL,
            int playerEnergy, int playerSC, int playerHC, int score_currentSet, string score_isLeading, int seasonNb,
            int weekNb, int totalTimePlayed, int calendarTimePlayed)
        {
            DorrobexEvent(EventName.energyReloadPurchased, new List<EventParam>
            {
                new EventParam(ParamName.energyReloadPurchaseSource,energyReloadPurchaseSource),
                new EventParam(ParamName.energyReloadNb,energyReloadNb),
                new EventParam(ParamName.playerXPLevel,playerXPLevel),
                new EventParam(ParamName.playerRank,playerRank),
                new EventParam(ParamName.playerTL,playerTL),
                new EventParam(ParamName.playerEnergy,playerEnergy),
                new EventParam(ParamName.playerSC,playerSC),
                new EventParam(ParamName.playerHC,playerHC),
                new EventParam(ParamName.scoreCurrentSet,score_currentSet),
                new EventParam(ParamName.scoreIsLeading,score_isLeading),
                new EventParam(ParamName.seasonNb,seasonNb),
                new EventParam(ParamName.weekNb,weekNb),
                new EventParam(ParamName.totalTimePlayed,totalTimePlayed),
                new EventParam(ParamName.calendarTimePlayed,calendarTimePlayed)
            }, EventDestination.Dorrobex | EventDestination.Debug | EventDestination.Facebook);
        }
    }
}
