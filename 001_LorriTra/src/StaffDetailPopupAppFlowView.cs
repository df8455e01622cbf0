/*
 * Drives the staff detail popup. SetData stores the staff instance, class and profile, raises
 * pending flags and queues the view with the Scheduler. A coroutine re-raises the animator flag
 * every m_RefreshDelay seconds. PerformUpdate consumes those flags: it picks an animator trigger
 * from the staff status and pushes the data into the bound value views, while global staff and ad
 * events call PerformUpdate or OnHiringComplete directly. For the ad speed-up, SpeedUpAdUnit
 * subscribes GiveRewardAdsUnit to the ad result, and GiveRewardAdsUnit cuts negotiation time by an
 * amount interpolated from the configured skip-time table.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using LorriTra;
using LorriTra.UI;
using LorriTra._Scheduler;
using LorriTra.DataModel;

namespace LorriTra
{
	public class StaffDetailPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView, IUpdatable
	{
		#region Nested Classes, Enums, and Flags

		/// <summary>
		/// Bit flags of work waiting for PerformUpdate. SetData raises both flags, the refresh
		/// coroutine raises only UpdateContext, and each flag is cleared when its work runs.
		/// </summary>
		[Flags]
		private enum PendingOperations
		{
			None			= 0,
			UpdateGUI 		= (1 << 0),
			UpdateContext 	= (1 << 1),
		}

		#endregion

		#region Fields

		[Header("Ad Unit")]
		[SerializeField]
		private AdsUnitLauncher m_AdsUnitLauncher;

		private StaffInstanceView m_StaffInstanceView;

		[SerializeField]
		private I18NText m_TextButtonCompleteHC = null;
		/// <summary>
		/// True while GiveRewardAdsUnit is subscribed to the ad result event, so repeated speed-up
		/// taps add only one listener.
		/// </summary>
		private bool m_RegisterAdsUnitEvent = false;
		private DataModel.StaffInstance m_StaffInstance;
		private DataModel.StaffClass m_StaffClass;
		private DataModel.PlayerProfile m_PlayerProfile;

		private PendingOperations m_PendingOperations;

		/// <summary>
		/// Handle of the running refresh loop; null means no loop is running, and SetData checks
		/// this before starting another.
		/// </summary>
		private IEnumerator m_RefreshCoroutine;

		/// <summary>
		/// Seconds between the refresh loop's animator re-evaluations.
		/// </summary>
		[SerializeField]
		private float m_RefreshDelay = 1f;

		[Header("GUI")]

		[SerializeField, RestrictWithComponent(typeof(IValueView<DataModel.StaffInstance>))]
		private Transform[] m_StaffInstanceViews = new Transform[] {};

		[SerializeField, RestrictWithComponent(typeof(IValueView<DataModel.PlayerProfile>))]
		private Transform[] m_CurrentPlayerProfileViews = new Transform[] {};

		[SerializeField, RestrictWithComponent(typeof(IValueView<DataModel.StaffClass>))]
		private Transform[] m_StaffClassViews = new Transform[] {};

		[Header("Animator")]
		[SerializeField]
		private string m_TriggerNameHired 						= "hired";

		[SerializeField]
		private string m_TriggerNameHiring 						= "hiring";

		[SerializeField]
		private string m_TriggerNameHiringWithAdUnit 			= "HiringWithAdUnit";

		[SerializeField]
		private string m_BoolNameNearContractEnd 				= "nearContractEnd";

		[SerializeField]
		private string m_TriggerNameInAppHired 					= "InAppHired";

		/// <summary>
		/// Format ids for the complete button text, chosen by SelectTriggerHiring depending on
		/// whether the ad speed-up is offered.
		/// </summary>
		[SerializeField]
		private string m_IDLocalizationWithAdsUnit = string.Empty;

		[SerializeField]
		private string m_IDLocalizationWithoutAdsUnit = string.Empty;

		#endregion

		#region Properties
		/// <summary>
		/// The owning flow cast to StaffDetailPopupAppFlow; null when the owner is of another type.
		/// </summary>
		StaffDetailPopupAppFlow towner => owner as StaffDetailPopupAppFlow;
		#endregion

		#region Methods

		/// <summary>
		/// Each subscription here is paired with a removal in OnDisable, so a disabled popup stops
		/// reacting to staff and ad events.
		/// </summary>
		private void OnEnable()
		{
			GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_STAFF_HIRING_COMPLETE, OnHiringComplete);
			GlobalEvents.AddListener<DataModel.StaffCategory>(GlobalEventsIds.GEVENT_STAFF_FIRING_COMPLETE, RefreshOnEvent);
			GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_STAFF_HIRED, RefreshOnEvent);
			GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_STAFF_SPEED_UP, RefreshOnEvent);
			GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_STAFF_OUT_OF_STOCK, RefreshOnEvent);
			GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, RefreshOnEvent);
		}

		private void OnDisable()
		{
			GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_STAFF_HIRING_COMPLETE, OnHiringComplete);
			GlobalEvents.RemoveListener<DataModel.StaffCategory>(GlobalEventsIds.GEVENT_STAFF_FIRING_COMPLETE, RefreshOnEvent);
			GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_STAFF_HIRED, RefreshOnEvent);
			GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_STAFF_SPEED_UP, RefreshOnEvent);
			GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_STAFF_OUT_OF_STOCK, RefreshOnEvent);
			GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, RefreshOnEvent);
			// Clearing the handle lets SetData start a fresh refresh loop once the object is
			// active again; the loop itself also exits once isActiveAndEnabled is false.
			m_RefreshCoroutine = null;
		}

		/// <summary>
		/// The event payload is ignored. PerformUpdate only acts on flags that are already pending,
		/// so with none pending this call changes nothing.
		/// </summary>
		public void RefreshOnEvent(bool useless)
		{
			PerformUpdate();
		}

		public void RefreshOnEvent(DataModel.StaffCategory useless)
		{
			PerformUpdate();
		}

		/// <summary>
		/// Re-picks the animator state after hiring completes without looking at pending flags. It
		/// resets the hired, hiring and in-app triggers first so that only one of them fires.
		/// </summary>
		public void OnHiringComplete(bool hiringStatus)
		{
			// Skipped entirely unless the animator is active and both the staff instance and the
			// class are set.
			if (animator && animator.isActiveAndEnabled && m_StaffInstance && m_StaffClass)
			{
				var triggerName = string.Empty;
				animator.ResetTrigger(m_TriggerNameHired);
				animator.ResetTrigger(m_TriggerNameHiring);
				animator.ResetTrigger(m_TriggerNameInAppHired);

				// Staff from an in-app purchase always take the in-app trigger and leave the
				// near-contract-end bool untouched.
				if (m_StaffClass.isFromInAppPurchase)
				{
					animator.SetTrigger(m_TriggerNameInAppHired);
				}
				else
				{
					// Unavailable, OffDuty and any other status set no trigger, so the animator
					// keeps its current state apart from the bool below.
					switch (m_StaffInstance.status)
					{
						case DataModel.StaffInstance.Status.Unavailable:
						case DataModel.StaffInstance.Status.OffDuty:
						default:
							break;

						case DataModel.StaffInstance.Status.HiringInProcess:
							triggerName = SelectTriggerHiring();
							break;

						case DataModel.StaffInstance.Status.Hired:
							triggerName = m_TriggerNameHired;
							break;
					}

					if (!string.IsNullOrEmpty(triggerName))
					{
						animator.SetTrigger(triggerName);
					}

					// Example: with 2 simulated weeks left and a warning threshold of 3 the bool
					// is true; with 4 weeks left it is false.
					animator.SetBool(m_BoolNameNearContractEnd, (m_StaffInstance.simulatedWeekLeft <= m_StaffClass.contractEndingWarningBeforeWeek));
				}
			}
		}

		/// <summary>
		/// Handles UpdateContext before UpdateGUI. Each block runs only when its flag is set and
		/// clears that flag first, so a second call with no new flags does nothing.
		/// </summary>
		public void PerformUpdate()
		{
			if((m_PendingOperations & PendingOperations.UpdateContext) != 0)
			{
				// XOR clears the bit here because the test above proved it was set.
				m_PendingOperations ^= PendingOperations.UpdateContext;
				// update animator
				if (animator && animator.isActiveAndEnabled && m_StaffInstance && m_StaffClass)
				{
					var triggerName = string.Empty;
					animator.ResetTrigger(m_TriggerNameHired);
					animator.ResetTrigger(m_TriggerNameHiring);
					// This also resets the ad-unit hiring trigger, because SelectTriggerHiring can
					// choose it.
					animator.ResetTrigger(m_TriggerNameHiringWithAdUnit);
					animator.ResetTrigger(m_TriggerNameInAppHired);

					if (m_StaffClass.isFromInAppPurchase)
					{
						animator.SetTrigger(m_TriggerNameInAppHired);
					}
					else
					{
						switch (m_StaffInstance.status)
						{
							case DataModel.StaffInstance.Status.Unavailable:
							case DataModel.StaffInstance.Status.OffDuty:
							default:
								break;

							case DataModel.StaffInstance.Status.HiringInProcess:
								triggerName = SelectTriggerHiring();
								break;

							case DataModel.StaffInstance.Status.Hired:
								triggerName = m_TriggerNameHired;
								break;
						}

						if (!string.IsNullOrEmpty(triggerName))
						{
							animator.SetTrigger(triggerName);
						}

						animator.SetBool(m_BoolNameNearContractEnd, (m_StaffInstance.simulatedWeekLeft <= m_StaffClass.contractEndingWarningBeforeWeek));
					}
				}
			}

			// Only SetData raises this flag, so the periodic refresh never rewrites the views.
			if((m_PendingOperations & PendingOperations.UpdateGUI) != 0)
			{
				m_PendingOperations ^= PendingOperations.UpdateGUI;

				//update gui
				UIHelpers.SetViewValue(m_StaffInstanceViews, m_StaffInstance);
				UIHelpers.SetViewValue(m_CurrentPlayerProfileViews, m_PlayerProfile);
				UIHelpers.SetViewValue(m_StaffClassViews, m_StaffClass);
			}
		}

		/// <summary>
		/// Stores the data, shows the staff instance at once and refreshes the speed-up button text
		/// before the flagged work runs.
		/// </summary>
		internal void SetData(DataModel.StaffInstance staffInstance, DataModel.StaffClass staffClass, DataModel.PlayerProfile playerProfile)
		{
			m_StaffInstance = staffInstance;
			m_StaffClass = staffClass;
			m_PlayerProfile = playerProfile;

			UIHelpers.SetViewValue(m_StaffInstanceViews, m_StaffInstance);
			SetTextButtonTimeToReduce();

			//pending operations
			m_PendingOperations |= PendingOperations.UpdateContext;
			m_PendingOperations |= PendingOperations.UpdateGUI;

			Scheduler.Schedule(this);

			// Unity cannot start a coroutine on an inactive GameObject, hence the
			// activeInHierarchy check. An existing loop is reused rather than doubled.
			if(m_RefreshCoroutine == null && gameObject.activeInHierarchy)
			{
				m_RefreshCoroutine = RefreshCoroutine();
				StartCoroutine(m_RefreshCoroutine);
			}
		}

		/// <summary>
		/// Loops while the component is active and enabled. Every m_RefreshDelay seconds it
		/// re-flags the animator update, so changes in status and remaining time show up without
		/// new data.
		/// </summary>
		private IEnumerator RefreshCoroutine()
		{

			while(isActiveAndEnabled)
			{
				m_PendingOperations |= PendingOperations.UpdateContext;

				Scheduler.Schedule(this);
				yield return new WaitForSeconds(m_RefreshDelay);
			}

			m_RefreshCoroutine = null;
		}

		/// <summary>
		/// Offers the ad speed-up only when the ad timer allows a speed-up, enough negotiation time
		/// is left and the hiring-negotiation FTUE has been performed; otherwise it dismisses the
		/// ad launcher. Either branch also sets the button's format id, so the call has side
		/// effects beyond returning a trigger name.
		/// </summary>
		private string SelectTriggerHiring()
		{
			if (AdsUnitTimerManager.Instance.PlayerCanSpeedUp(AdsUnitType.RVStaff) && PlayerHasEnoughTimeRemaining() && PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.StaffHiringNegociationCompleted, true))
			{
				SetTextButtonTimeToReduce();
				ShowProgressBarOrSpeedUpButton();
				m_TextButtonCompleteHC.formatId = m_IDLocalizationWithAdsUnit;
				return m_TriggerNameHiringWithAdUnit;
			}

			m_AdsUnitLauncher.Dismiss();
			m_TextButtonCompleteHC.formatId = m_IDLocalizationWithoutAdsUnit;
			return m_TriggerNameHiring;
		}

		/// <summary>
		/// There are three outcomes: the speed-up button when a video is allowed and one is
		/// available, the loading button when a video is allowed but not yet available, and
		/// otherwise the countdown bar for the next video.
		/// </summary>
		private void ShowProgressBarOrSpeedUpButton()
		{
			if(AdsUnitTimerManager.Instance.PlayerCanSeeNextVideoOfThisType(AdsUnitType.RVStaff) == true)
			{
				if(IronSourceManager.Instance.RewardVideoAvailable() == true)
				{
					m_AdsUnitLauncher.ShowButtonSpeedUp(AdsUnitType.RVStaff);
				}
				else
				{
					m_AdsUnitLauncher.ShowButtonRVLoading();
				}
			}
			else
			{
				m_AdsUnitLauncher.ShowProgressBarForNextVideo();
				m_AdsUnitLauncher.InitProgressBarAdsUnit(AdsUnitType.RVStaff);
			}
		}

		/// <summary>
		/// Looks up the view once, including inactive children, and caches it. A null result is not
		/// cached, so the lookup repeats until a view exists.
		/// </summary>
		private StaffInstanceView GetStaffInstanceView()
		{
			if (m_StaffInstanceView == null)
			{
				m_StaffInstanceView = GetComponentInChildren<StaffInstanceView>(true);
			}

			return m_StaffInstanceView;
		}

		/// <summary>
		/// Returns false when no StaffInstanceView exists. Otherwise it takes the absolute
		/// remaining time, truncates it to whole seconds and lets the ad timer manager judge it.
		/// </summary>
		private bool PlayerHasEnoughTimeRemaining()
		{
			m_StaffInstanceView = GetStaffInstanceView();
			if (m_StaffInstanceView == null)
			{
				return false;
			}

			var timeRemaining = m_StaffInstanceView.GetRemainingTime();
			var timeRemainingSeconds = (int)Math.Abs(timeRemaining.TotalSeconds);
			return AdsUnitTimerManager.Instance.PlayerHasEnoughTimeRemaining(AdsUnitType.RVStaff, timeRemainingSeconds);
		}


		//Funcion que se ejecuta cuando el jugador pulsa sobre el botón de 'speedup' en la UI
		//y que decide que lo primero que hay que hacer es mostrar un video
		public void OnClickSpeedUpAdUnit()
		{
			//Comprobamos si el tiempo restante sobre la oferta es mayor que el que se reducirá al acabar el video
			if (!PlayerHasEnoughTimeRemaining())
			{
				// When too little negotiation time is left, it falls back to the plain hiring
				// animation instead of playing an ad.
				var triggerName = m_TriggerNameHiring;
				if (!string.IsNullOrEmpty(triggerName))
				{
					animator.SetTrigger(triggerName);
				}

				return;
			}

			// o actualiza el animator o llama a SpeedUp directamente
			SpeedUpAdUnit();
		}

		/// <summary>
		/// Re-runs the trigger selection, including its button and launcher side effects, and fires
		/// the result.
		/// </summary>
		public void PlayerCanSeeNextVideo()
		{
			if(animator != null)
			{
				var triggerName = SelectTriggerHiring();
				animator.SetTrigger(triggerName);
			}
		}

		//Función que se ejecuta cuando el jugador pulsa sobre el botón para aceptar el video
		//y que coincide con el momento en el que se puede mostrar un video
		public void SpeedUpAdUnit()
		{
			//Miramos si el jugador puede acelerar con la ofera actual, si no mostramos la barra.
			AdsUnitType adsUnitType = AdsUnitType.RVStaff;
			// While the next video is still on cooldown, the countdown bar is shown, and neither
			// the ad nor the analytics event starts.
			if (!AdsUnitTimerManager.Instance.PlayerCanSeeNextVideoOfThisType(adsUnitType))
			{
				m_AdsUnitLauncher.ShowProgressBarForNextVideo();
				m_AdsUnitLauncher.InitProgressBarAdsUnit(adsUnitType);
				return;
			}
			AppAnalytics.RewardedVideoStarted(	rewardedVideoTriggerSource: "Staff",
				rewardedVideoAdSource: "TBD : rewardedVideoAdSource",
				rewardedVideoDuration: -1,
				rewardSC: 0,
				rewardHC: 0,
				rewardEnergy: 0,
				rewardStaffId: m_StaffInstance.staffClassId,
				rewardStaffTime: 0,
				rewardTrainingId: "NA",
				rewardTrainingTime: 0);

			//Abrimos el anuncio de Ironsource
			if (!m_RegisterAdsUnitEvent)
			{
				// The flag stops a second subscription if the player launches another ad before
				// the first result arrives.
				m_RegisterAdsUnitEvent = true;
				GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnit);
			}
			IronSourceManager.Instance.LaunchAdUnitRewardedVideo(
				IronSourceManager.PlacementName.Staff
			);
		}

		//Función que recompensa al jugador después del anuncio.
		public void GiveRewardAdsUnit(bool skipVideo)
		{
			// Unsubscribes first so that one ad result is handled once; the next SpeedUpAdUnit
			// subscribes again.
			if (m_RegisterAdsUnitEvent)
			{
				m_RegisterAdsUnitEvent = false;
				GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnit);
			}

			AdsUnitType adsUnitType = AdsUnitType.RVStaff;
			var timeRemaining = m_StaffInstanceView.GetRemainingTime();
			// The amount is computed before the video result is checked, so the value that is
			// logged is the same one that is subtracted.
			var timeToSubstract = GetTimeToSubstractInSecond(timeRemaining, adsUnitType);

			// A skipped video is only logged: no time is removed and the ad series is not
			// advanced.
			if (skipVideo == true)
			{
				AppAnalytics.RewardedVideoFinished(rewardedVideoResult: "Skipped",
					rewardedVideoTriggerSource: "Staff",
					rewardedVideoAdSource: "TBD : rewardedVideoAdSource",
					rewardedVideoDuration: -1,
					rewardSC: 0,
					rewardHC: 0,
					rewardEnergy: 0,
					rewardStaffId: m_StaffInstance.staffClassId,
					rewardStaffTime: 0,
					rewardTrainingId: "NA",
					rewardTrainingTime: 0,
					indexSerie: AdsUnitTimerManager.Instance.GetCurrentAdUnitIndex(adsUnitType));
				return;
			}

			AppAnalytics.RewardedVideoFinished(rewardedVideoResult: "Viewed",
				rewardedVideoTriggerSource: "Staff",
				rewardedVideoAdSource: "TBD : rewardedVideoAdSource",
				rewardedVideoDuration: -1,
				rewardSC: 0,
				rewardHC: 0,
				rewardEnergy: 0,
				rewardStaffId: m_StaffInstance.staffClassId,
				rewardStaffTime: timeToSubstract,
				rewardTrainingId: "NA",
				rewardTrainingTime: 0,
				indexSerie: AdsUnitTimerManager.Instance.GetCurrentAdUnitIndex(adsUnitType));

			m_StaffInstanceView = GetStaffInstanceView();
			m_StaffInstanceView.SubstractRemainingTimeToNegociation(timeToSubstract);

			// After the time is removed, the ad timer state is advanced and saved, and the
			// launcher then gives its reward, in that order.
			AdsUnitTimerManager.Instance.ShowNextVideo(adsUnitType);

			AdsUnitTimerManager.Instance.SaveAllTimers();
			m_AdsUnitLauncher.GiveReward();
		}

		/// <summary>
		/// Shows on the speed-up button how much time a video would remove right now, using the
		/// same interpolation as the reward. It does nothing when no StaffInstanceView exists.
		/// </summary>
		public void SetTextButtonTimeToReduce()
		{
			AdsUnitType type = AdsUnitType.RVStaff;
			m_StaffInstanceView = GetStaffInstanceView();
			if (m_StaffInstanceView == null)
			{
				return;
			}
			var timeRemaining = m_StaffInstanceView.GetRemainingTime();
			int timeToSubsctractInSecond = GetTimeToSubstractInSecond(timeRemaining, type);
			var timeToSpeedUp = new TimeSpan(0, 0, timeToSubsctractInSecond);

			//Ponemos el texto del botón
			AdsUnitTimer.SetTextToButtton(m_AdsUnitLauncher, "ID_ADS_UNIT_SHORTEN_NEGOCIATION", "ID_ADS_UNIT_SHORTEN_NEGOCIATION_MUTIPLE_PARAMETERS", timeToSpeedUp);
		}

		/// <summary>
		/// Interpolates the seconds a video removes from the negotiation. It scans timeRemaining
		/// for the first threshold not below the time left, then lerps between the skipTime values
		/// at the previous threshold and at that one. Example: timeRemaining [60, 300, 900],
		/// skipTime [30, 120, 300] and 600 s left give end index 2 and start index 1. The position
		/// is (600-300)/(900-300)=0.5, and Lerp(120, 300, 0.5)=210 s.
		/// </summary>
		private int GetTimeToSubstractInSecond(TimeSpan timeLeft, AdsUnitType type)
		{
			int timeLeftSeconds = (int)Math.Abs(timeLeft.TotalSeconds);

			AdsUnitSkipTime adsUnitSkipTime = GameConfiguration.adsUnitObject.GetConfigSkipTime(type);

			//Miramos cuál es el intervalo en el que estamos
			int indexEndBonus = 0;
			for (int i = 0; i < adsUnitSkipTime.timeRemaining.Count; i++)
			{
				//Si el número de segundos es menor o igual que la cota superior de un bloque, estamos en ese bloque.
				if (timeLeftSeconds <= adsUnitSkipTime.timeRemaining[i])
				{
					// When the time left is above every threshold, the loop never breaks and the
					// index stays 0, which gives skipTime[0]. A time at or below the first
					// threshold gives the same result.
					indexEndBonus = i;
					break;
				}
			}

			//Miramos en que punto del intervalo estamos
			int indexStartBonus = indexEndBonus - 1 < 0 ? 0 : indexEndBonus - 1;

			// When both indices are equal the position is 0, so the result is exactly skipTime at
			// that index; Mathf.Lerp also clamps the position to 0..1.
			float posTimeLeft = indexEndBonus == indexStartBonus ? 0f : (timeLeftSeconds - adsUnitSkipTime.timeRemaining[indexStartBonus]) / (float)(adsUnitSkipTime.timeRemaining[indexEndBonus] - adsUnitSkipTime.timeRemaining[indexStartBonus]);

			//Calculamos en cuanto se reduce el tiempo del server
			int timeToSubstractInSecond = (int)(Mathf.Lerp(adsUnitSkipTime.skipTime[indexStartBonus], adsUnitSkipTime.skipTime[indexEndBonus], posTimeLeft));
			// The float is truncated toward zero to whole seconds.
			return timeToSubstractInSecond;
		}
		#endregion
	}
}
