/*
 * Sends game analytics events to DeltaDNA, Facebook, AppsFlyer, Adjust and Fabric Answers, and
 * builds the parameter lists and user or game data dictionaries those events carry. DorrobexEvent
 * is the entry point: it calls Initialize, which fills static tables mapping EventName and
 * ParamName values to the strings each SDK receives, then reads a bitmask of AnalyticsPlatform
 * flags and calls one sender per set flag. Each sender converts the shared List<EventParam> into
 * that SDK's own format and returns quietly when the SDK is not ready. Helper methods append
 * player, currency, in-game event and social parameters to a caller's list before it is sent. A
 * cached tennis level is kept between calls.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using com.adjust.sdk;
using DeltaDNA;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using PlayerProfile = LorriTra.DataModelView.PlayerProfile;

namespace LorriTra {
	public partial class AppAnalytics {

		#region accessors
		/// <summary>
		/// Refetches the tennis level every time, replacing whatever GetTennisLevelAnalytics has
		/// cached.
		/// </summary>
		public static void RefreshTennisLevelAnalytics() {
			m_TennisLevelAnalytics = PlayerHelpers.GetTennisLevel();
		}

		public static float GetTennisLevelAnalytics() {
			// Zero counts as "not loaded yet", so while the real level is 0 every call goes back
			// to PlayerHelpers.
			if (m_TennisLevelAnalytics == 0) { m_TennisLevelAnalytics = PlayerHelpers.GetTennisLevel(); }
			return m_TennisLevelAnalytics;
		}
		#endregion

		#region dorrobex event
		/// <summary>
		/// Runs its body once; later calls return at once because m_Initialized stays true. The
		/// generic tables use each enum member's own identifier as the wire name. Dictionary.Add
		/// throws on a repeated key, so every enum member must have a distinct value.
		/// </summary>
		public static void Initialize() {
			if (m_Initialized) return;
			m_MatchParamNames.Clear();

			foreach (ParamName iPram in Enum.GetValues(typeof(ParamName))) {
				m_MatchParamNames.Add(iPram, iPram.ToString());
			}

			m_MatchEventNames.Clear();
			foreach (EventName iEvent in Enum.GetValues(typeof(EventName))) {
				m_MatchEventNames.Add(iEvent, iEvent.ToString());
			}

			// AppsFlyer gets its own names for one parameter and one event; AppFlyerAnalyticsEvent
			// falls back to the generic tables for everything else.
			m_MatchParamNamesAppsFlyers.Clear();
			m_MatchParamNamesAppsFlyers.Add(ParamName.stepName, "af_content_id");

			m_MatchEventNamesAppsFlyers.Clear();
			m_MatchEventNamesAppsFlyers.Add(EventName.ftueShowStep, "af_tutorial_completion");

			PersistentData.Instance.InitializeAdvertisingId();

			m_Initialized = true;
			m_StopWatch = new Stopwatch();
		}

		/// <summary>
		/// Only AppsFlyer and Adjust can be turned off here, and only by the AppsFlyer flags in
		/// PersistentData. The force flag wins over the disable flag. DeltaDNA, Facebook and
		/// Crashlytics always get false.
		/// </summary>
		private static bool IsAnalyticsDisabled(AnalyticsPlatform analyticsPlatform) {
			if (analyticsPlatform == AnalyticsPlatform.AppsFlyerAnalytics || analyticsPlatform == AnalyticsPlatform.AdjustAnalytics) {
				return !PersistentData.Instance.m_ForceAnalyticsEnabledAppsFlyer && PersistentData.Instance.m_IsAnalyticsDisabledAppsFlyer;
			}
			return false;
		}

		/// <summary>
		/// Calls Initialize on every call, so callers need no separate setup step. The int is a
		/// bitmask. The default sends to DeltaDNA, Facebook and Crashlytics. TotalTimePlayedInHour
		/// passes Facebook|AppsFlyer, so only those two senders run. AppsFlyer and Adjust are
		/// skipped whenever the app runs in the editor.
		/// </summary>
		public static void DorrobexEvent(EventName eventName, List<EventParam> m_Params, int analyticsPlatform = (int)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics)) {
			Initialize();

			// Send to DeltaDNA
			if ((analyticsPlatform & (int)AnalyticsPlatform.DeltaDNAAnalytics) != 0) {
				DeltaDNADorrobexEvent(eventName, m_Params);
			}
			// Send to Facebook 
			if ((analyticsPlatform & (int)AnalyticsPlatform.FacebookAnalytics) != 0) {
				FacebookAnalyticsEvent(eventName, m_Params);
			}
			// Send to AppsFlyer
			if ((analyticsPlatform & (int)AnalyticsPlatform.AppsFlyerAnalytics) != 0 && !Application.isEditor) {
				AppFlyerAnalyticsEvent(eventName, m_Params);
			}
			// Send to Adjust
			if ((analyticsPlatform & (int)AnalyticsPlatform.AdjustAnalytics) != 0 && !Application.isEditor) {
				AdjustAnalyticsEvent(eventName, m_Params);
			}
			// Send to Crashlytics Analytics
			if ((analyticsPlatform & (int)AnalyticsPlatform.CrashlyticsAnalytics) != 0) {
				CrashlyticsAnalyticsEvent(eventName, m_Params);
			}
		}

		public static void DeltaDNADorrobexEvent(EventName eventName, List<EventParam> m_Params) {
			if (IsAnalyticsDisabled(AnalyticsPlatform.DeltaDNAAnalytics)) return;

			// Events that arrive before the DeltaDNA SDK has started are dropped, not queued.
			if (!DDNA.Instance || !DDNA.Instance.HasStarted) return;

			if (!m_MatchEventNames.ContainsKey(eventName)) { UnityEngine.Debug.LogError("app.analytics> MatchEvents Dictionary does not contains key : " + eventName); return; }
			string trackingName = m_MatchEventNames[eventName];
			try {
				// Lowers only the first character. "KeepAlive" would become "keepAlive", and a
				// name that already starts lowercase stays the same.
				if (!string.IsNullOrEmpty(trackingName)) { trackingName = char.ToLowerInvariant(trackingName[0]) + trackingName.Substring(1); }
			} catch (System.Exception ex) { UnityEngine.Debug.LogException(ex); }

			DeltaDNA.GameEvent lGameEvent = new DeltaDNA.GameEvent(trackingName);
			string lLog = "Sending event : " + lGameEvent.Name + ":\n";
			// One parameter missing from the table aborts the whole event after the error is
			// logged, so RecordEvent is never reached for it.
			for (int i = 0; i < m_Params.Count; i++) {
				if (!m_MatchParamNames.ContainsKey(m_Params[i].name)) { UnityEngine.Debug.LogError("app.analytics> MatchParams Dictionary does not contains key : " + m_Params[i].name); return; }
				lGameEvent.AddParam(m_MatchParamNames[m_Params[i].name], m_Params[i].paramValue);

				// A null value is still added to the event; only the log text differs, showing
				// "null" in place of the value.
				if (m_Params[i].paramValue == null) {
					lLog += "     " + m_MatchParamNames[m_Params[i].name] + " null \n";
				}
				else {
					lLog += "     " + m_MatchParamNames[m_Params[i].name] + "  " + m_Params[i].paramValue + " \n";
				}
			}
			LogManager.DebugLog(lLog, "DeltaDNA", false);
			DDNA.Instance.RecordEvent(lGameEvent);
		}

		/// <summary>
		/// Looks up names with the indexer and no ContainsKey check, so an unmapped key throws out
		/// of this method. Writing by index means a later parameter with the same name overwrites
		/// an earlier one.
		/// </summary>
		public static void FacebookAnalyticsEvent(EventName eventName, List<EventParam> toSendParams) {
			if (IsAnalyticsDisabled(AnalyticsPlatform.FacebookAnalytics)) return;

			Dictionary<string, object> eventParamsDic = new Dictionary<string, object>();
			for (int i = 0; i < toSendParams.Count; i++) {
				EventParam lParam = toSendParams[i];
				eventParamsDic[m_MatchParamNames[lParam.name]] = lParam.paramValue;
			}

			// The dictionary is built even in the editor, but it is only sent on a device once the
			// Facebook SDK reports it is initialized.
			if (Facebook.Unity.FB.IsInitialized && !Application.isEditor) {
				string lEventName = m_MatchEventNames[eventName];
				Dictionary<string, object> lParams = eventParamsDic;

				// Passes null as the value-to-sum, so no numeric value is attached to the event.
				Facebook.Unity.FB.LogAppEvent(lEventName, null, lParams);
			}
		}

		public static void AppFlyerAnalyticsEvent(EventName eventName, List<EventParam> toSendParams) {
			// Everything runs inside the try. A null paramValue throws in ToString, and so does a
			// repeated parameter name in Add. The catch logs it and nothing is tracked for that
			// event.
			try {
				if (IsAnalyticsDisabled(AnalyticsPlatform.AppsFlyerAnalytics)) return;

				if (PersistentData.Instance.m_AppFlyerInitialized) {
					Dictionary<string, string> eventParamsDic = new Dictionary<string, string>();

					for (int i = 0; i < toSendParams.Count; i++) {
						EventParam lParam = toSendParams[i];
						// The AppsFlyer-specific name wins when present. For example, stepName is
						// sent as "af_content_id" and every other parameter keeps its generic
						// name.
						if (m_MatchParamNamesAppsFlyers.ContainsKey(lParam.name)) {
							eventParamsDic.Add(m_MatchParamNamesAppsFlyers[lParam.name], lParam.paramValue.ToString());
						}
						else {
							eventParamsDic.Add(m_MatchParamNames[lParam.name], lParam.paramValue.ToString());
						}
					}
					// ftueShowStep goes out as "af_tutorial_completion"; every other event keeps
					// its enum name.
					if (m_MatchEventNamesAppsFlyers.ContainsKey(eventName)) {
						AppsFlyer.trackRichEvent(m_MatchEventNamesAppsFlyers[eventName], eventParamsDic);
					}
					else {
						AppsFlyer.trackRichEvent(m_MatchEventNames[eventName], eventParamsDic);
					}
				}
			} catch (Exception ex) { UnityEngine.Debug.LogException(ex); }
		}

		public static void AdjustAnalyticsEvent(EventName eventName, List<EventParam> toSendParams) {
			// Logged before the disable check, so the log line also appears for events that are
			// then skipped.
			LogManager.DebugLog("Event: " + eventName + " : " + PersistentData.Instance.m_AppFlyerInitialized + " / " + IsAnalyticsDisabled(AnalyticsPlatform.AdjustAnalytics), "Adjust", true);

			if (IsAnalyticsDisabled(AnalyticsPlatform.AdjustAnalytics)) return;

			// Adjust sending depends on the AppsFlyer initialized flag, not on any Adjust-specific
			// state.
			if (PersistentData.Instance.m_AppFlyerInitialized) {
				try {
					string adjustToken = null;
					// Only these three events have a token. Any other event leaves adjustToken
					// null and falls into the error branch below without being tracked.
					switch (eventName) {
					case EventName.af_appOpened:
						adjustToken = "ADJUST_APP_OPENED_TOKEN";
						break;
					case EventName.af_purchase:
						adjustToken = "ADJUST_IAP_CREDITS_COMPLETE_TOKEN";
						break;
					case EventName.adj_ftueCompleted:
						adjustToken = "ADJUST_FTUE_COMPLETED_TOKEN";
						break;
					}

					if (adjustToken != null && adjustToken != string.Empty) {
						string debugLog = "Sending event> " + eventName + " (" + adjustToken + "):\n";
						AdjustEvent adjustEvent = new AdjustEvent(adjustToken);

						// Add parameters
						for (int i = 0; i < toSendParams.Count; i++) {
							// Null values pass through as null rather than the string "null".
							string paramValue = (toSendParams[i].paramValue == null) ? null : toSendParams[i].paramValue.ToString();
							// Keys here are raw enum identifiers from ToString, not entries of
							// m_MatchParamNames or the AppsFlyer table. Each parameter is added
							// both as a callback parameter and as a partner parameter.
							adjustEvent.addCallbackParameter(toSendParams[i].name.ToString(), paramValue);
							adjustEvent.addPartnerParameter(toSendParams[i].name.ToString(), paramValue);

							debugLog += "     " + toSendParams[i].name + "  " + paramValue + " \n";
						}

						// The two identifiers are added only as callback parameters, and only when
						// they are non-empty.
						if (!string.IsNullOrEmpty(PersistentData.Instance.m_DDNAUserId)) {
							adjustEvent.addCallbackParameter("ddna_user_id", PersistentData.Instance.m_DDNAUserId);
							debugLog += "     ddna_user_id" + PersistentData.Instance.m_DDNAUserId + " \n";
						}

						if (!string.IsNullOrEmpty(PersistentData.Instance.m_AppsFlyerId)) {
							adjustEvent.addCallbackParameter("af_id", PersistentData.Instance.m_AppsFlyerId);
							debugLog += "     af_id" + PersistentData.Instance.m_AppsFlyerId + " \n";
						}

						if (eventName == EventName.af_purchase) {
							string currency = null;
							double revenue = -1;
							string transactionId = null;

							// Parameters with a null value are ignored. If a name repeats, the
							// last occurrence wins.
							foreach (EventParam param in toSendParams) {
								if (param.paramValue != null) {
									if (param.name == ParamName.af_currency) {
										currency = param.paramValue.ToString();
									}
									else if (param.name == ParamName.af_revenue) {
										revenue = Convert.ToDouble(param.paramValue);
									}
									else if (param.name == ParamName.iapTransactionId) {
										transactionId = param.paramValue.ToString();
									}
								}
							}

							if (!string.IsNullOrEmpty(currency) && revenue >= 0) {
								adjustEvent.setRevenue(revenue, currency);
							}

							// The transaction id is set on its own, whether or not revenue was
							// set.
							if (transactionId != null) {
								adjustEvent.setTransactionId(transactionId);
							}
						}

						LogManager.DebugLog(debugLog, "Adjust", true);
						Adjust.trackEvent(adjustEvent);
						LogManager.DebugLog("--> done", "Adjust", true);
					}
					else {
						UnityEngine.Debug.LogError("Ignoring Adjust event " + eventName);
					}
				} catch (Exception ex) { UnityEngine.Debug.LogException(ex); }
			}
		}

		public static void CrashlyticsAnalyticsEvent(EventName eventName, List<EventParam> toSendParams) {
			if (IsAnalyticsDisabled(AnalyticsPlatform.CrashlyticsAnalytics)) return;

			// Same conversion as the Facebook path: indexer lookup, and the last duplicate wins.
			Dictionary<string, object> eventParamsDic = new Dictionary<string, object>();

			for (int i = 0; i < toSendParams.Count; i++) {
				EventParam lParam = toSendParams[i];
				eventParamsDic[m_MatchParamNames[lParam.name]] = lParam.paramValue;
			}

			if (!Application.isEditor) {
				try {
					Fabric.Answers.Answers.LogCustom(m_MatchEventNames[eventName], eventParamsDic);
					LogManager.DebugLog("Crashlytics> Send Event " + m_MatchEventNames[eventName], "Crashlytics", true);
				}
				catch {
				}
			}
		}

		/// <summary>
		/// Uses the enum's integer as an index into the matching values array. A negative or
		/// too-large value gives an empty string instead of throwing. The three helpers below
		/// follow the same pattern.
		/// </summary>
		private static string GetPlayerBackhandValue(PlayerBackhand value) {
			return (int)value >= 0 && (int)value < PlayerBackhandValues.Length ? PlayerBackhandValues[(int)value] : string.Empty;
		}

		private static string GetPlayerGenderValue(PlayerGender value) {
			return (int)value >= 0 && (int)value < PlayerGenderValues.Length ? PlayerGenderValues[(int)value] : string.Empty;
		}

		private static string GetPlayerMainhandValue(PlayerMainhand value) {
			return (int)value >= 0 && (int)value < PlayerMainhandValues.Length ? PlayerMainhandValues[(int)value] : string.Empty;
		}

		public static string GetScreenNameValue(ScreenName value) {
			return (int)value >= 0 && (int)value < ScreenNameValues.Length ? ScreenNameValues[(int)value] : string.Empty;
		}

		/// <summary>
		/// Maps each code content type to its contentCodeType name. Any type not listed, including
		/// values added to the enum later, returns an empty string.
		/// </summary>
		public static string GetContentCodeTypeValue(CodeContentType value) {
			switch (value) {
			case CodeContentType.CREDIT_SC: return AppAnalytics.contentCodeType.SCadded.ToString();
			case CodeContentType.CREDIT_HC: return AppAnalytics.contentCodeType.HCadded.ToString();
			case CodeContentType.CREDIT_XP: return AppAnalytics.contentCodeType.XPadded.ToString();
			case CodeContentType.SET_XP_LEVEL: return AppAnalytics.contentCodeType.XPset.ToString();
			case CodeContentType.CREDIT_ENERGY: return AppAnalytics.contentCodeType.EnergyAdded.ToString();
			case CodeContentType.CREDIT_ENERGY_RELOAD: return AppAnalytics.contentCodeType.EnergyReloadAdded.ToString();
			case CodeContentType.CREDIT_UNLIMITED_ENERGY: return AppAnalytics.contentCodeType.UnlimitedEnergyAdded.ToString();
			case CodeContentType.DISCOUNT_STAFF_ALL: return AppAnalytics.contentCodeType.StaffGlobalDiscount.ToString();
			case CodeContentType.DISCOUNT_STAFF: return AppAnalytics.contentCodeType.StaffSpecificDiscount.ToString();
			case CodeContentType.DISCOUNT_TRAINING_ALL: return AppAnalytics.contentCodeType.TrainingGlobalDiscount.ToString();
			case CodeContentType.DISCOUNT_TRAINING_CATEGORY: return AppAnalytics.contentCodeType.TrainingCategoryDiscount.ToString();
			case CodeContentType.SET_TRAINING_LEVEL: return AppAnalytics.contentCodeType.TrainingLevelSet.ToString();
			case CodeContentType.CREDIT_TACTICS: return AppAnalytics.contentCodeType.TacticsAdded.ToString();
			case CodeContentType.CREDIT_CHEST: return AppAnalytics.contentCodeType.ChestAdded.ToString();
			default: return string.Empty;
			}
		}

		private static string GetTacticsCraftingSourceValue(TacticsCraftingSource value) {
			return (int)value >= 0 && (int)value < TacticsCraftingSourceValues.Length ? TacticsCraftingSourceValues[(int)value] : string.Empty;
		}

		/// <summary>
		/// Uses Add, so the caller's dictionary must not already hold any of these keys or the call
		/// throws partway through. Passing withFacebookInfos false skips every FacebookManager
		/// access.
		/// </summary>
		static public void AddCommonUserData(Dictionary<string, string> userData, bool withFacebookInfos = true) {
			userData.Add("language", global::TranslateToDevice.GetApplicationLanguageSystem().ToString());
			userData.Add("device_model", SystemInfo.deviceModel);
			userData.Add("device_os", SystemInfo.operatingSystem);
			userData.Add("device_id", SystemInfo.deviceUniqueIdentifier);
			userData.Add("device_name", SystemInfo.deviceName);
			userData.Add("device_type", SystemInfo.deviceType.ToString());
			userData.Add("app_version", AppProperties.version.fullVersion);
			userData.Add("conf_version", PlayerHelpers.GetConfigurationVersionForSegmentation());
			userData.Add("tracking_enabled", PersistentData.Instance.m_AdvertisingTrackingEnabled.ToString());
			userData.Add("advertising_id", PersistentData.Instance.m_AdvertisingId);
			userData.Add("advertising_id_modified", PersistentData.Instance.m_AdvertisingIdModified);
			if (withFacebookInfos) {
				userData.Add("fb_email", FacebookManager.Instance.FacebookEmail);
				userData.Add("fb_id", FacebookManager.Instance.FacebookId);
				userData.Add("fb_name", FacebookManager.Instance.FacebookName);
			}
		}

		/// <summary>
		/// Rank and XP level are added only when the profile, gameplay and inventory all exist.
		/// Time-played values are always added. The game-state values need Game.currentGameState.
		/// </summary>
		static public Dictionary<string, string> GetUserParameters() {
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();

			if (player != null && player.gameplay != null && player.inventory != null) {
				parameters.Add(ParamName.playerRank.ToString(), player.gameplay.rank.ToString());
				parameters.Add(ParamName.playerXPLevel.ToString(), player.inventory.experienceLevel.ToString());
			}
			parameters.Add(ParamName.totalTimePlayed.ToString(), PlayerHelpers.GetTotalTimePlayedInHours().ToString());
			parameters.Add(ParamName.totalTimePlayedInSec.ToString(), PlayerHelpers.GetTotalTimePlayedInSeconds().ToString());
			parameters.Add(ParamName.calendarTimePlayed.ToString(), PlayerHelpers.GetCalendarTimePlayedInDays().ToString());

			if (Game.currentGameState != null) {

				// update segmentation data (to make first version compatible with the previous PersistentData)
				if (Game.currentGameState.segmentationData == null) {
					// This writes back into the live game state, so calling this method can change
					// saved data that older saves lacked.
					Game.currentGameState.segmentationData = new DataModel.GameState.SegmentationData();
				}

				parameters.Add(ParamName.seasonNb.ToString(), Game.currentGameState.currentSeason.ToString());
				parameters.Add(ParamName.weekNb.ToString(), Game.currentGameState.currentWeek.ToString());
				parameters.Add("countryCode", Game.currentGameState.segmentationData.lastCountryCode);
				parameters.Add("lastAdvertisingId", Game.currentGameState.segmentationData.lastAdvertisingId);
				parameters.Add("segmentId", Game.currentGameState.segmentationData.segmentId);
				parameters.Add("segmentTags", Game.currentGameState.segmentationData.segmentTags);
				parameters.Add("totalPaidInApp", Game.currentGameState.amountPaidInApp.ToString());
				parameters.Add("nbTotalPurchases", Game.currentGameState.nbTotalPurchases.ToString());
				parameters.Add("app_version_short", AppProperties.version.shortVersion);
				// A tick date of zero means no first launch was recorded, so no firstLaunchDate
				// key is added.
				if (Game.currentGameState.appStatistics != null && Game.currentGameState.appStatistics.firstLaunchTickDate != 0) {
					parameters.Add("firstLaunchDate", PlayerHelpers.GetFirstLaunchDate().ToString());
				}
			}
			else {
				UnityEngine.Debug.LogWarning("Game.currentGameState is Null !");
			}
			return parameters;
		}

		/// <summary>
		/// All or nothing: if any required object is missing, the dictionary is left as it was and
		/// no warning is logged.
		/// </summary>
		public static void AddCommonGameData(Dictionary<string, string> gameData) {
			PlayerProfile lPlayerprofile = PlayerHelpers.GetManagedPlayerProfile();
			if (lPlayerprofile == null)
				return;

			if (Game.isAvailable && Game.gameState != null && lPlayerprofile.inventory != null && Game.gameState.ranking != null) {
				gameData.Add("xp_level", lPlayerprofile.inventory.experienceLevel.ToString());
				// Rank comes from the ranking table by player id, not from the gameplay.rank field
				// GetUserParameters reads.
				gameData.Add("rank", Game.gameState.ranking.GetRankOf(lPlayerprofile.id).ToString());
				gameData.Add("season_nb", Game.gameState.time.seasonNb.ToString());
				gameData.Add("week_nb", Game.gameState.time.weekNb.ToString());
				gameData.Add("total_time_played", PlayerHelpers.GetTotalTimePlayedInHours().ToString());
				gameData.Add("calendar_time_played", PlayerHelpers.GetCalendarTimePlayedInDays().ToString());
				gameData.Add("player_hc", lPlayerprofile.inventory.hardCurrency.ToString());
				gameData.Add("player_sc", lPlayerprofile.inventory.softCurrency.ToString());
			}
		}

		/// <summary>
		/// Appends to the caller's list in a fixed order. When the profile or game state is
		/// missing, nothing is appended. An exception thrown midway is caught, so the list can end
		/// up holding only the parameters added before the failure.
		/// </summary>
		public static void AddPlayerCommonParams(List<EventParam> eventParams) {
			try {
				PlayerProfile lPlayerprofile = PlayerHelpers.GetManagedPlayerProfile();
				if (lPlayerprofile == null)
					return;

				if (!Game.isAvailable || Game.gameState == null || lPlayerprofile.inventory == null || Game.gameState.ranking == null) {
					UnityEngine.Debug.LogError("No Game.Gamestate");
					return;
				}

				#region Tournament

				// "N/A" stays when no tournament is active, so the two tournament parameters are
				// always present.
				string lCurrentTournamentID = "N/A";
				string lCurrentRoundId = "N/A";
				int lPlayerAge = PlayerHelpers.GetPlayerAge();
				int lCareerNb = PlayerHelpers.GetCareerNb();

				// Get the current round
				if (Game.gameState.tournaments != null && Tournaments.GetActiveTournamentInstance() != null) {
					lCurrentTournamentID = Tournaments.GetActiveTournamentInstance().tournamentClass.tournamentClassId;
					lCurrentRoundId = PlayerHelpers.GetCurrentRoundName(Tournaments.GetActiveTournamentInstance());
				}

				#endregion

				eventParams.Add(new EventParam(ParamName.tournamentId, lCurrentTournamentID));
				eventParams.Add(new EventParam(ParamName.tournamentCurrentRound, lCurrentRoundId));
				eventParams.Add(new EventParam(ParamName.playerXPLevel, lPlayerprofile.inventory.experienceLevel));
				eventParams.Add(new EventParam(ParamName.playerRank, Game.gameState.ranking.GetRankOf(lPlayerprofile.id)));
				// Reads the cached tennis level, so a value refreshed with
				// RefreshTennisLevelAnalytics shows up here.
				eventParams.Add(new EventParam(ParamName.playerTL, GetTennisLevelAnalytics()));
				eventParams.Add(new EventParam(ParamName.playerEnergy, global::Util.Round(lPlayerprofile.inventory.energy)));
				eventParams.Add(new EventParam(ParamName.playerSC, lPlayerprofile.inventory.softCurrency));
				eventParams.Add(new EventParam(ParamName.playerHC, lPlayerprofile.inventory.hardCurrency));
				eventParams.Add(new EventParam(ParamName.seasonNb, Game.gameState.time.seasonNb));
				eventParams.Add(new EventParam(ParamName.weekNb, Game.gameState.time.weekNb));
				eventParams.Add(new EventParam(ParamName.totalTimePlayed, PlayerHelpers.GetTotalTimePlayedInHours()));
				eventParams.Add(new EventParam(ParamName.calendarTimePlayed, PlayerHelpers.GetCalendarTimePlayedInDays()));
				eventParams.Add(new EventParam(ParamName.careerNb, lCareerNb));
				eventParams.Add(new EventParam(ParamName.playerAge, lPlayerAge));

				// Currency parameters always come last and use their own try, so a failure there
				// does not undo the player parameters.
				AddEventCurrencyParams(eventParams);
			} catch (System.Exception ex) { UnityEngine.Debug.LogError("Analytics> PlayerParams> exception = " + ex); }
		}

		public static void AddEventCurrencyParams(List<EventParam> eventParams) {
			try {
				InGameEventsManager lInGameEventsManager = InGameEventsManager.Instance;
				string lECId = "<none>";
				int lECValue = -1;
				if (lInGameEventsManager) {
					InGameEvent lEvent = lInGameEventsManager.GetFirstCollectableInGameEvent();
					if (lEvent) {
						lECId = lEvent.definition.eventCurrencyID;
						lECValue = lInGameEventsManager.GetECAmount(lEvent.definition.eventCurrencyID);
					}
				}
				eventParams.Add(new EventParam(ParamName.playerCurrentECId, lECId));
				eventParams.Add(new EventParam(ParamName.playerCurrentEC, lECValue));
			} catch (Exception ex) { UnityEngine.Debug.LogException(ex); }
		}

		/// <summary>
		/// The defaults (0, "&lt;unknown&gt;", -1, "none") are sent when there is no collectable
		/// event or definition. igEventId is included only when withEventId is true, and then it
		/// comes first. An exception from InGameEventsManager is caught, and nothing is appended.
		/// </summary>
		public static void AddInGameEventStatistics(List<EventParam> eventParams, bool withEventId = false) {
			try {
				int lCurrentEventPoints = 0;
				int lCurrentEventBestTier = 0;
				string lBestTierName = "<unknown>";
				int lBestTierResultNbTimes = -1;
				int lEventAchievementNbTimes = -1;
				int lTotalEventPoints = 0;
				int lCurrentEventTournamentsPlayed = -1;
				int lCurrentEventMatchesPlayed = -1;
				string lEventId = "none";

				InGameEvent lEvent = InGameEventsManager.Instance.GetFirstCollectableInGameEvent();
				if (lEvent != null && lEvent.definition != null) {
					InGameEventsManager.Instance.GetCurrentEventStatisticsForAnalytics(
					out lCurrentEventPoints, out lCurrentEventBestTier, out lBestTierName, out lBestTierResultNbTimes, out lEventAchievementNbTimes,
					out lTotalEventPoints, out lCurrentEventTournamentsPlayed, out lCurrentEventMatchesPlayed);

					lEventId = lEvent.definition.campaignID;
				}

				if (withEventId) {
					eventParams.Add(new EventParam(ParamName.igEventId, lEventId));
				}
				eventParams.Add(new EventParam(ParamName.igEventReputation, lCurrentEventPoints));
				eventParams.Add(new EventParam(ParamName.igEventbestResult, lBestTierName));
				eventParams.Add(new EventParam(ParamName.igEventBestResultNbTimes, lBestTierResultNbTimes));
				eventParams.Add(new EventParam(ParamName.igEventNbAchievementsComplete, lEventAchievementNbTimes));
				eventParams.Add(new EventParam(ParamName.igEventNbTournamentsPlayed, lCurrentEventTournamentsPlayed));
				eventParams.Add(new EventParam(ParamName.igEventNbMatchesPlayed, lCurrentEventMatchesPlayed));
			} catch (Exception ex) { UnityEngine.Debug.LogException(ex); }
		}

		/// <summary>
		/// With no game state or social info, the parameters are sent as 0, false and false.
		/// loggedToFacebook takes its value from the first-login hard-currency reward flag.
		/// </summary>
		public static void AddCommonSocialParams(List<EventParam> eventParams) {
			bool lTennisClubCreated = false;
			bool lFirstLoginHcRewardCollected = false;
			int lNbFriendsCollectedRewardOfPlayer = 0;
			if (Game.currentGameState != null && Game.currentGameState.socialInfo != null) {
				lNbFriendsCollectedRewardOfPlayer = Game.currentGameState.socialInfo.friendRewardFriendIds.Count;
				lTennisClubCreated = Game.currentGameState.socialInfo.tennisClubCreated;
				lFirstLoginHcRewardCollected = Game.currentGameState.socialInfo.firstLoginHcRewardCollected;
			}
			eventParams.Add(new EventParam(ParamName.nbTennisClubFriends, lNbFriendsCollectedRewardOfPlayer));
			eventParams.Add(new EventParam(ParamName.tennisClubCreated, lTennisClubCreated));
			eventParams.Add(new EventParam(ParamName.loggedToFacebook, lFirstLoginHcRewardCollected));
		}

		/// <summary>
		/// This and the next two wrappers send a parameterless event to Facebook and AppsFlyer
		/// only. The caller picks the event name.
		/// </summary>
		public static void TotalTimePlayedInHour(EventName eventName) {
			DorrobexEvent(eventName, new List<EventParam>(), (int)(AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.AppsFlyerAnalytics));
		}

		public static void CalendarTimePlayedInDays(EventName eventName) {
			DorrobexEvent(eventName, new List<EventParam>(), (int)(AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.AppsFlyerAnalytics));
		}

		public static void RankReachedEvent(EventName eventName) {
			DorrobexEvent(eventName, new List<EventParam>(), (int)(AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.AppsFlyerAnalytics));
		}

		/// <summary>
		/// Goes to DeltaDNA only. The common player parameters are appended after the three
		/// keep-alive values.
		/// </summary>
		public static void KeepAlive(string screenName, int totalTimePlayedInSec, StepName stepName) {
			List<EventParam> eventParams = new List<EventParam>() {
				new EventParam(AppAnalytics.ParamName.totalTimePlayedInSec, totalTimePlayedInSec)
				,new EventParam(AppAnalytics.ParamName.screenName, screenName)
				,new EventParam(AppAnalytics.ParamName.stepName, stepName.ToString())
			};
			AddPlayerCommonParams(eventParams);
			DorrobexEvent(EventName.keepAlive, eventParams, (int)AnalyticsPlatform.DeltaDNAAnalytics);
		}

		static string GetStepNameValue(StepName value) {
			// Logs on every call when the table and the enum differ in length, but still returns
			// the bounds-checked lookup.
			if (StepNameValues.Length != Enum.GetNames(typeof(StepName)).Length) { UnityEngine.Debug.LogError("appAnalytics : StepNameValue.Length doesn't correspond to StepName.Count"); }
			return (int)value >= 0 && (int)value < StepNameValues.Length ? StepNameValues[(int)value] : string.Empty;
		}

		/// <summary>
		/// Stores the step in PersistentData before sending, so the step is recorded even when
		/// every SDK skips the event.
		/// </summary>
		public static void FtueShowStep(StepName stepName) {
			PersistentData.Instance.m_ActualStepName = stepName;
			DorrobexEvent(EventName.ftueShowStep, new List<EventParam>() {
				new EventParam(ParamName.stepName, GetStepNameValue(stepName))
				,new EventParam(ParamName.totalTimePlayedInSec, PlayerHelpers.GetTotalTimePlayedInSeconds())
			}, (int)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics));
		}

		/// <summary>
		/// Takes a free-form string, unlike FtueShowStep, so no table lookup or length check
		/// happens.
		/// </summary>
		public static void FtueMatchStep(string stepName) {
			DorrobexEvent(EventName.ftueMatchStep, new List<EventParam>() {
				new EventParam(ParamName.stepName, stepName)
				,new EventParam(ParamName.totalTimePlayedInSec, PlayerHelpers.GetTotalTimePlayedInSeconds())
			}, (int)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics));
		}

		/// <summary>
		/// Sends the same list twice. Adjust gets adj_ftueCompleted, which has a token. AppsFlyer
		/// gets ftueShowStep, which its table renames to "af_tutorial_completion" while stepName
		/// becomes "af_content_id". Neither sender changes the list, so reusing it is fine.
		/// </summary>
		public static void afFtueCompleted() {
			List<EventParam> lEventParams = new List<EventParam>() {
				new EventParam( AppAnalytics.ParamName.stepName, AppAnalytics.GetStepNameValue(AppAnalytics.StepName.ftueWMTutorialCompleted) ),
				new EventParam( AppAnalytics.ParamName.userConfigVersion, PlayerHelpers.GetConfigurationVersion() ),
				new EventParam( AppAnalytics.ParamName.segmentTags, PlayerHelpers.GetSegmentationTags() ),
				new EventParam( AppAnalytics.ParamName.segmentId, PlayerHelpers.GetSegmentationId() ),
			};
			DorrobexEvent(EventName.adj_ftueCompleted, lEventParams, (int)AnalyticsPlatform.AdjustAnalytics);
			DorrobexEvent(EventName.ftueShowStep, lEventParams, (int)AnalyticsPlatform.AppsFlyerAnalytics);
		}

		/// <summary>
		/// The dates are sent as text from DateTime.ToString, so their format follows the current
		/// culture. The duration is passed in by the caller, not worked out from the two dates.
		/// </summary>
		public static void SendLoadingScreenEvent(ScreenName preLoadingScreen, ScreenName postLoadingScreen, DateTime startDateAndTime, DateTime stopDateAndTime, int calculatedDurationInMilliSec) {
			List<EventParam> eventParams = new List<EventParam>() {
				new EventParam( AppAnalytics.ParamName.preLoadingScreen, preLoadingScreen.ToString() ),
				new EventParam( AppAnalytics.ParamName.postLoadingScreen, postLoadingScreen.ToString() ),
				new EventParam( AppAnalytics.ParamName.startDateAndTime, startDateAndTime.ToString() ),
				new EventParam( AppAnalytics.ParamName.stopDateAndTime, stopDateAndTime.ToString() ),
				new EventParam( AppAnalytics.ParamName.calculatedDurationInMilliSec, calculatedDurationInMilliSec ),
			};
			AddPlayerCommonParams(eventParams);
			DorrobexEvent(EventName.loadingScreen, eventParams, (int)AnalyticsPlatform.DeltaDNAAnalytics);
		}

		/// <summary>
		/// Lists the same three platforms as DorrobexEvent's default mask, but spelled out.
		/// </summary>
		public static void LiveopsFinished(float duration, bool successStatus) {
			DorrobexEvent(EventName.liveOpsSyncEnd, new List<EventParam>() {
				new EventParam(AppAnalytics.ParamName.duration, duration),
				new EventParam(AppAnalytics.ParamName.successStatus, successStatus)
			}, (int)(AnalyticsPlatform.DeltaDNAAnalytics | AnalyticsPlatform.FacebookAnalytics | AnalyticsPlatform.CrashlyticsAnalytics));
		}
		#endregion
	}
}
