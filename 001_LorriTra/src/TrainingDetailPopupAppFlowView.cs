/*
 * Drives a training detail popup for one player and one training type. It works out whether a
 * training class can start, whether an instance is in progress, or whether the maximum is reached,
 * then feeds that into Animator triggers, bound value views, a community discount badge and a
 * tennis-level preview. SetData stores the player and type id and sets a pending flag. The
 * scheduler later calls PerformUpdate, which clears the flag and runs UpdateGUI, while most global
 * events subscribed in OnEnable run UpdateGUI directly. When an in-progress training can be sped
 * up, a rewarded-video flow subscribes to the ads-unit event, and GiveRewardAdsUnit subtracts an
 * interpolated number of seconds from the remaining training time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using LorriTra._Scheduler;
using LorriTra.DataModel;
using static LorriTra.DataModel.AppStatistics;
using LorriTra.DataModelView;
using LorriTra.UI;
using LorriTra._Training;

namespace LorriTra
{
	public class TrainingDetailPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView, LorriTra._Scheduler.IUpdatable
	{
		#region AN: Members

		// GUI
		[Header("GUI")]
		[SerializeField] [RestrictWithComponent(typeof(IValueView<int>))] private Transform m_StartSCView;
		[SerializeField] [RestrictWithComponent(typeof(IValueView<int>))] private Transform m_CompleteHCView;
		[SerializeField] [RestrictWithComponent(typeof(IValueView<bool>))] private Transform m_StartSCBoolView;
		[SerializeField] [RestrictWithComponent(typeof(IValueView<bool>))] private Transform m_CompleteHCBoolView;
		[SerializeField] private Transform m_PopupBody;
		[SerializeField] private Button m_DismissButton;
		[SerializeField] private TrainingStartVFX m_TrainingStartVFX;
		[SerializeField] private UILimitedListNoData m_DiscountObjectContainer;
		
		// Ad Unit
		[Header("Ad Unit")]
		[SerializeField] private AdsUnitLauncher m_AdsUnitLauncher;
		[SerializeField] private I18NText       m_TextButtonCompleteHC;

		/// <summary>
		/// True while GiveRewardAdsUnit is subscribed to the ads-unit event; it stops repeated
		/// clicks from adding the listener twice.
		/// </summary>
		private bool 								m_RegisterAdsUnitEvent;
		// Data
		DataModel.PlayerProfile 					m_PlayerProfile;
		string 										m_TrainingTypeId;
		/// <summary>
		/// Data-model sources of the last computed class and instance, replaced by every UpdateGUI
		/// and bound to the class and instance views.
		/// </summary>
		DataModel.TrainingClass 					m_StartableTrainingClass;
		DataModel.TrainingInstance 					m_CompleteableTrainingInstance;

		// Pending operations
		private PendingOperations 					m_PendingOperations;

		/// <summary>
		/// Found lazily by tag and cached; the three transforms below are taken from it and cached
		/// the same way.
		/// </summary>
		TrainingAppFlowView                         m_TrainingAppFlowView;
		Transform                                   m_TennisLevelPreviewTransform;
		Transform                                   m_TennisLevelUpdatedValuePreviewTransform;
		Transform                                   m_TennisLevelDeltaValuePreviewTransform;

		/// <summary>
		/// Pairs OnEnable with OnDisable so each listener is added and removed once.
		/// </summary>
		bool                                        m_Registered;

		/// <summary>
		/// All reason bits except 0x04 and 0x08; UpdateGUI picks the CanStart state when none of
		/// the remaining bits are set, so reasons held only in those two bits do not block it.
		/// </summary>
		private const CanStartTrainingResult.Reason CanStartMask = (CanStartTrainingResult.Reason)(~0x0C);

		IEnumerator m_RefreshCoroutine;
		
		/// <summary>
		/// Seconds between refresh requests made by RefreshCoroutine.
		/// </summary>
		[SerializeField] private float m_RefreshDelay = 1.0f;

		#endregion
		
		#region AN: Members rendered through mecanim Animator, strings are the keys for these values
		/// <summary>
		/// Each array may hold several views; UpdateGUI assigns the same value to every IValueView
		/// of the matching type found under each entry.
		/// </summary>
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<DataModel.TrainingInstance>))]
		private Transform[] m_TrainingInstanceViews = new Transform[0];

		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<DataModel.TrainingClass>))]
		private Transform[] m_TrainingClassViews = new Transform[0];

		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<DataModel.PlayerProfile>))]
		private Transform[] m_PlayerProfileViews = new Transform[0];

		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<PlayerCanStartTrainingPair>))]
		private Transform[] m_PlayerCanStartTrainingPairViews = new Transform[0];

		// Context
		[Header("Context")]
		[SerializeField]
		string  m_CanStart_AnimatorTriggerProperty = "CanStart";
		[SerializeField]
		string m_MissingStaff_AnimatorTriggerProperty = "MissingStaff";
		[SerializeField]
		string m_TrainingSlotFull_AnimatorTriggerProperty = "TrainingSlotFull";
		[SerializeField]
		string m_InProgress_AnimatorTriggerProperty = "InProgress";
		[SerializeField]
		string m_Maxed_AnimatorTriggerProperty = "Maxed";
		/// <summary>
		/// A bool parameter rather than a trigger, set on every refresh to whether NotEnoughEnergy
		/// is absent from the start check.
		/// </summary>
		[SerializeField]
		string m_HasEnoughEnergy_AnimatorBoolProperty = "HasEnoughEnergy";
		[SerializeField]
		string m_InProgressWithSpeedUpButton_AnimatorTriggerProperty = "InProgressWithSpeedUpButton";
		
		/// <summary>
		/// Localization format ids for m_TextButtonCompleteHC, chosen by whether the speed-up
		/// button state is shown.
		/// </summary>
		[SerializeField] private string m_IDLocalizationWithAdsUnit = string.Empty;
		[SerializeField] private string m_IDLocalizationWithoutAdsUnit = string.Empty;
		#endregion

		#region AN: Properties
		/// <summary>
		/// Null when the owner is not a TrainingDetailPopupAppFlow.
		/// </summary>
		private TrainingDetailPopupAppFlow towner
		{
			get
			{
				return owner as TrainingDetailPopupAppFlow;
			}
		}

		internal Transform popupBody { get { return m_PopupBody; } }
		
		internal Button dismissButton { get { return m_DismissButton; } }
		#endregion

		#region AN: Methods
		/// <summary>
		/// SetData activates the GameObject, which runs this when the parents are active, so the
		/// listeners are in place before the scheduled refresh.
		/// </summary>
		private void OnEnable()
		{
			if (!m_Registered)
			{
				// The energy event only clears a cache, the cache event refreshes without the
				// community offer flag, and the training and video events do a full refresh.
				GlobalEvents.AddListener<float>(GlobalEventsIds.GEVENT_PLAYER_ENERGY_CHANGED, UpdateColorCurrencyEnergy);
				GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_TRAINING_CACHE_UPDATED, UpdateColorCurrency);
				GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_TRAINING_STARTED, RefreshOnEvent);
				GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_TRAINING_SPEED_UP, RefreshOnEvent);
				GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_TRAINING_UPDATE, RefreshOnEvent);
				GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_TRAINING_COMPLETE, RefreshOnEvent);
				GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, RefreshOnEvent);
				
				m_Registered = true;
			}
		}

		private void OnDisable()
		{
			if (m_Registered)
			{
				GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_TRAINING_CACHE_UPDATED, UpdateColorCurrency);
				GlobalEvents.RemoveListener<float>(GlobalEventsIds.GEVENT_PLAYER_ENERGY_CHANGED, UpdateColorCurrencyEnergy);
				GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_TRAINING_STARTED, RefreshOnEvent);
				GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_TRAINING_SPEED_UP, RefreshOnEvent);
				GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_TRAINING_UPDATE, RefreshOnEvent);
				GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_TRAINING_COMPLETE, RefreshOnEvent);
				GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, RefreshOnEvent);
				
				m_Registered = false;
			}
		}

		//----------------------------------------------------------------------------
		public void RefreshOnEvent(bool useless)
		{
			// The event argument is ignored; every event refreshes with
			// refreshCommunityOfferAndClear left at true.
			UpdateGUI();
		}

		//----------------------------------------------------------------------------
		public void PerformUpdate()
		{
			// Runs only when an update was flagged; XOR clears the bit because it is known to be
			// set, so a second scheduler call in the same state does nothing.
			if ((m_PendingOperations & PendingOperations.UpdateGUI) != 0)
			{
				m_PendingOperations ^= PendingOperations.UpdateGUI;
				UpdateGUI();
			}
		}

		//----------------------------------------------------------------------------
		public override void DismissView()
		{
			base.DismissView();
			// With display false the method hides the preview root and returns before it uses the
			// null class and profile.
			UpdateAndDisplayTennisLevelPreview(null, null, false);
		}

		//----------------------------------------------------------------------------
		public override void Show()
		{
			// Set before base.Show so TimerEnded can tell that the popup is the current screen.
			Game.gameState.screenName = AppAnalytics.ScreenName.TrainingPopup;
			base.Show();
		}

		//----------------------------------------------------------------------------
		private void UpdateGUI(bool refreshCommunityOfferAndClear = true)
		{
			// Rebuilds the whole popup: TrainingHelper yields the startable class, the in-progress
			// instance, the start check and the max flag, and every view below is fed from those
			// four outputs.
			LorriTra.DataModelView.CanStartTrainingResult canStartTraining = new LorriTra.DataModelView.CanStartTrainingResult();
			bool                                               maxReached = false;
			DataModelView.TrainingClass                        startableTrainingClass = null;
			DataModelView.TrainingInstance                     completeableTrainingInstance = null;

			// Null when there is no game state or SetData has not run; the helper then receives
			// null.
			DataModelView.PlayerProfile          playerProfile = Game.gameState != null && m_PlayerProfile != null ? Game.gameState.players.GetById(m_PlayerProfile.id) : null;

			TrainingHelper.CalculateTrainingClassAndInstance(playerProfile, m_TrainingTypeId, out startableTrainingClass,
			out completeableTrainingInstance,
			out canStartTraining, out maxReached);

			// Set only in the CanStart branch, which runs only with an active animator, so the
			// discount badge highlight stays off when the animator is inactive.
			bool isMet = false;

			// Mecanim properties
			if (animator != null && animator.isActiveAndEnabled)
			{
				// Clear triggers
				animator.ResetTrigger(m_CanStart_AnimatorTriggerProperty);
				// Resetting every trigger first stops a trigger set by an earlier refresh, and
				// still pending, from firing alongside the new one.
				animator.ResetTrigger(m_MissingStaff_AnimatorTriggerProperty);
				animator.ResetTrigger(m_TrainingSlotFull_AnimatorTriggerProperty);
				animator.ResetTrigger(m_InProgress_AnimatorTriggerProperty);
				animator.ResetTrigger(m_InProgressWithSpeedUpButton_AnimatorTriggerProperty);
				animator.ResetTrigger(m_Maxed_AnimatorTriggerProperty);

				// Update triggers
				var property = string.Empty;
				// Branch order sets priority: maxed, then an in-progress instance, then missing
				// staff, then a full queue, then CanStart. For example, a player with both missing
				// staff and a full queue gets MissingStaff, and when no branch matches no trigger
				// is set.
				if (maxReached)
				{
					property = m_Maxed_AnimatorTriggerProperty;
				}
				else if (completeableTrainingInstance != null && completeableTrainingInstance.status == DataModel.TrainingInstance.Status.InProgress)
				{
					// The speed-up state needs three things: the ads timer allows it,
					// PlayerHasEnoughTimeRemaining passes, and the training-completed tutorial was
					// done.
					if (AdsUnitTimerManager.Instance.PlayerCanSpeedUp(DataModel.AdsUnitType.RVTraining) && PlayerHasEnoughTimeRemaining() && PlayerHelpers.WasFtuePerformed(FTUE.FTUEType.TrainingCompleted, true))
					{
						// Fills the button text with the seconds a video would skip.
						SetTextButtonTimeToReduce();

						m_TextButtonCompleteHC.formatId = m_IDLocalizationWithAdsUnit;
						property = m_InProgressWithSpeedUpButton_AnimatorTriggerProperty;
					}
					else
					{
						m_TextButtonCompleteHC.formatId = m_IDLocalizationWithoutAdsUnit;
						property = m_InProgress_AnimatorTriggerProperty;
					}
					Audio.Play(startableTrainingClass.audioIDPopupInProgressOpened);
				}
				else if ((canStartTraining.reasons & DataModelView.CanStartTrainingResult.Reason.MissingStaffMember) != 0)
				{
					property = m_MissingStaff_AnimatorTriggerProperty;
				}
				else if ((canStartTraining.reasons & DataModelView.CanStartTrainingResult.Reason.TrainingQueueFull) != 0)
				{
					property = m_TrainingSlotFull_AnimatorTriggerProperty;
				}
				else if ((canStartTraining.reasons & CanStartMask) == 0)
				{
					isMet = true;
					property = m_CanStart_AnimatorTriggerProperty;
				}
				
				if (!string.IsNullOrEmpty(property))
				{
					animator.SetTrigger(property);
					// The speed-up state also needs its ad button set up, which runs one frame
					// later through the coroutine.
					if (property == m_InProgressWithSpeedUpButton_AnimatorTriggerProperty)
						LaunchPlayerCanSeeNextVideoCoroutine();
				}
				// Update bool(s)
				animator.SetBool(m_HasEnoughEnergy_AnimatorBoolProperty, (canStartTraining.reasons & DataModelView.CanStartTrainingResult.Reason.NotEnoughEnergy) == 0);

			}
				
				// Other data-binding (View's properties need to be 'showable' outside animator state for this to work properly)
			if (m_CompleteHCView != null && completeableTrainingInstance != null)
			{
				// Hard-currency speed-up cost, bound whether or not the animator is active.
				int completeHC = completeableTrainingInstance.CalculateSpeedUpTrainingCost();
				UIHelpers.ApplyToType<IValueView<int>>(m_CompleteHCView, v =>
				{
					v.value = (completeHC);
				});
			}

			if (m_StartSCBoolView != null)
			{
				UIHelpers.ApplyToType<IValueView<bool>>(m_StartSCBoolView, v =>
				{
					// True when the start check has no NotEnoughSoftCurrency bit.
					v.value = (canStartTraining.reasons & CanStartTrainingResult.Reason.NotEnoughSoftCurrency) == 0;
				});
			}

			if (m_CompleteHCBoolView != null && completeableTrainingInstance != null)
			{
				int completeHC = completeableTrainingInstance.CalculateSpeedUpTrainingCost();
				// True when held hard currency is below the cost; for example, 40 held against a
				// cost of 50 gives the view false.
				bool notEnoughHC = playerProfile.inventory.hardCurrency < completeHC;
				UIHelpers.ApplyToType<IValueView<bool>>(m_CompleteHCBoolView, v =>
				{
					// Bool on purpose
					v.value = !notEnoughHC;
				});
			}

			// Keeps the data-model sources, or null, for the views below and for later callbacks.
			m_StartableTrainingClass = startableTrainingClass != null ? startableTrainingClass._source : null;
			m_CompleteableTrainingInstance = completeableTrainingInstance != null ? completeableTrainingInstance._source : null;

			// Pairs the stored data-model profile with this refresh's start check.
			PlayerCanStartTrainingPair canStartTrainingPair = new PlayerCanStartTrainingPair(m_PlayerProfile, canStartTraining);

			UIHelpers.ApplyToType(m_PlayerCanStartTrainingPairViews, (IValueView<PlayerCanStartTrainingPair> v) =>
			{
				v.value = canStartTrainingPair;
			});

			// training class view
			UIHelpers.ApplyToType(m_TrainingClassViews, (IValueView<DataModel.TrainingClass> v) =>
			{
				v.value = m_StartableTrainingClass;
			});

			// training instance view
			UIHelpers.ApplyToType(m_TrainingInstanceViews, (IValueView<DataModel.TrainingInstance> v) =>
			{
				v.value = m_CompleteableTrainingInstance;
			});

			// player profile view
			UIHelpers.ApplyToType(m_PlayerProfileViews, (IValueView<DataModel.PlayerProfile> v) =>
			{
				v.value = m_PlayerProfile;
			});

			// The preview is only shown here; it is hidden in DismissView.
			if (startableTrainingClass != null && playerProfile != null)
			{
				UpdateAndDisplayTennisLevelPreview(startableTrainingClass, playerProfile, true);
			}

			// Without a startable class there is no cost to discount or bind.
			if (startableTrainingClass == null)
				return;

			// Fraction taken off the soft-currency cost; the last argument is false on the
			// cache-updated event path.
			float priceReduction = CommunityGiftManager.Instance.GetPriceReductionBonus(CommunityGift.CommunityGiftType.TrainingScPriceReduction, StaffCategory.NONE, startableTrainingClass.category, refreshCommunityOfferAndClear);
			// Example: a cost of 200 with a reduction of 0.25 gives Round(200 * 0.75) = 150.
			int softCurrencyCostValueWithReduction = global::Util.Round(startableTrainingClass.softCurrencyCost * (1f - priceReduction));
			if(m_DiscountObjectContainer	!= 	null)
			{
				CommunityDiscountView communityIconGo = m_DiscountObjectContainer.GetComponentInChildren<CommunityDiscountView>();
				if(communityIconGo	!=	null)
				{
					// The badge is highlighted only when the CanStart state was chosen and a
					// reduction applies.
					bool offerWithSoftCost = isMet && priceReduction > 0;
					communityIconGo.gameObject.SetActive(true);
					// Converts to a percent clamped to 0..100; ToString("00") pads to two digits,
					// so 0.05 shows "05" and 1 shows "100".
					priceReduction = Mathf.Clamp(priceReduction * 100, 0, 100);

					var iconLocalization = CommunityGiftManager.Instance.GetSpriteInfo(LorriTra.DataModel.CommunityGift.CommunityGiftType.TrainingScPriceReduction, CommunityIconContext.StaffAndTraining);

					Sprite communitySprite = iconLocalization != null ? Sprites.GetSprite(iconLocalization) : null;

					// The badge gets the unreduced cost as text, while m_StartSCView below gets
					// the reduced one.
					communityIconGo.UpdateView(communitySprite, startableTrainingClass.softCurrencyCost.ToString(), priceReduction.ToString("00"), offerWithSoftCost);
				}
			}
			// Bind values
			if (m_StartSCView != null && startableTrainingClass != null)
			{
				var startSC = startableTrainingClass.softCurrencyCost;
				UIHelpers.ApplyToType<IValueView<int>>(m_StartSCView, v => 
				{ 
					v.value = softCurrencyCostValueWithReduction; 
				});
			}
		}
		//----------------------------------------------------------------------------
		
		private void UpdateColorCurrency(bool doUpdate)
		{
			// A false argument skips the refresh; a true one refreshes without the community offer
			// flag.
			if (doUpdate)
				UpdateGUI(false);
		}
		
		
		private void UpdateColorCurrencyEnergy(float useless)
		{
			// Clears the cached start check only; no refresh runs here.
			PerformanceOptimizer.Instance.ResetCanStartTrainingCached();
		}
		
		/// <summary>
		/// Entry point from the popup flow: it keeps the data-model profile and type id, activates
		/// the object and defers UpdateGUI to the scheduler through the pending flag.
		/// </summary>
		internal void SetData(DataModelView.PlayerProfile playerProfile, string trainingTypeId)
		{
			gameObject.SetActive(true);

			m_PlayerProfile = playerProfile._source;
			m_TrainingTypeId = trainingTypeId;

			m_PendingOperations |= PendingOperations.UpdateGUI;
			Scheduler.Schedule(this);
		}

		internal void OnTrainingStarted(DataModelView.PlayerProfile playerProfile, DataModelView.TrainingClass trainingClass)
		{
			// Damn, if we don't check, then 'true' is not the real 'true' (in sense of a && b)
			if (m_TrainingStartVFX != null && trainingClass != null && trainingClass.experienceEarnedOnStart > 0)
			{
				// Sound and VFX play only for classes that grant experience on start.
				Audio.Play(trainingClass.audioIDTrainingStart);

				m_TrainingStartVFX.value = playerProfile._source;
				m_TrainingStartVFX.value2 = trainingClass._source;
				m_TrainingStartVFX.Show();
			}
		}
		
		//----------------------------------------------------------------------------
		/// <summary>
		/// Updates and if needed enables tennis level preview objects.
		/// </summary>
		internal void UpdateAndDisplayTennisLevelPreview(DataModelView.TrainingClass trainingClass,
														 DataModelView.PlayerProfile playerProfile,
														 bool display)
		{
			// Unity's object bool conversion treats a destroyed component as missing, so the
			// lookup by tag runs again in that case.
			if (!m_TrainingAppFlowView)
			{
				GameObject trainingAppFlowGameObj = GameObject.FindWithTag("TrainingAppFlowView");
				if (trainingAppFlowGameObj != null)
				{
					m_TrainingAppFlowView = trainingAppFlowGameObj.GetComponent<TrainingAppFlowView>();
				}
				if (m_TrainingAppFlowView == null)
				{
					Debug.LogWarning("TrainingDetailPopupAppFlowView: NO TrainingAppFlowView component found ");
					return;
				}
			}
			
			if (!m_TennisLevelPreviewTransform)
			{
				// The assignment caches the transform, and the test returns early when the flow
				// view lacks it, before the root is toggled.
				if (!(m_TennisLevelPreviewTransform = m_TrainingAppFlowView.tennisLevelPreviewTransform))
					return;
			}
			if (!m_TennisLevelUpdatedValuePreviewTransform)
			{
				if (!(m_TennisLevelUpdatedValuePreviewTransform = m_TrainingAppFlowView.tennisLevelUpdatedValuePreviewTransform))
				{
					// Without the value targets the preview cannot be filled, so its root is
					// hidden.
					m_TennisLevelPreviewTransform.gameObject.SetActive(false);
					return;
				}
			}
			if (!m_TennisLevelDeltaValuePreviewTransform)
			{
				if (!(m_TennisLevelDeltaValuePreviewTransform = m_TrainingAppFlowView.tennisLevelDeltaValuePreviewTransform))
				{
					m_TennisLevelPreviewTransform.gameObject.SetActive(false);
					return;
				}
			}

			// When shown, the root is enabled before the values are computed.
			m_TennisLevelPreviewTransform.gameObject.SetActive(display);

			if (!display)
				return;

			// Next tennis level calculation:
			Tennis.PlayerContext playerContext = new Tennis.PlayerContext(playerProfile);
			// Order matters: the current level is computed before FillPlayerContext applies the
			// class to the context, and the second call gives the level after training. For
			// example, levels of 4.2 and then 4.5 show 4.5 with a delta of 0.3.
			float               updatedTennisLevel = Players.CalculateTennisLevel(playerProfile._source, playerContext);
			trainingClass.FillPlayerContext(playerContext);
			float               nuTennisLevel = Players.CalculateTennisLevel(playerProfile._source, playerContext);
			// Update UI
			UIHelpers.SetViewValue(m_TennisLevelUpdatedValuePreviewTransform, nuTennisLevel);
			UIHelpers.SetViewValue(m_TennisLevelDeltaValuePreviewTransform, (nuTennisLevel - updatedTennisLevel));
		}
		//----------------------------------------------------------------------------

		IEnumerator RefreshCoroutine()
		{
			// While the component stays enabled, this requests a refresh every m_RefreshDelay
			// seconds through the same pending flag and scheduler as SetData, and it clears its
			// handle once the loop ends.
			while (enabled)
			{
				yield return new WaitForSeconds(m_RefreshDelay);
				m_PendingOperations |= PendingOperations.UpdateGUI;
				Scheduler.Schedule(this);
			}

			m_RefreshCoroutine = null;
		}
		
		//----------------------------------------------------------------------------
		public void SetHCSpeedUpAmmount()
		{
			// Recomputes the instance instead of using the stored fields, then rebinds the cost
			// and affordability views; it returns without change when nothing is in progress.
			if (Game.gameState != null)
			{
				//To get m_CompleteableTrainingInstance & m_CompleteHCView, Cause they are not updated sometimes otherwise
				DataModelView.TrainingClass          startableTrainingClass = null;
				DataModelView.TrainingInstance       completeableTrainingInstance = null;
				DataModelView.CanStartTrainingResult canStartTraining = new DataModelView.CanStartTrainingResult();
				bool                                 maxReached = false;
				DataModelView.PlayerProfile          playerProfile = Game.gameState != null && m_PlayerProfile != null ? Game.gameState.players.GetById(m_PlayerProfile.id) : null;

				TrainingHelper.CalculateTrainingClassAndInstance(playerProfile, m_TrainingTypeId, out startableTrainingClass,
					out completeableTrainingInstance,
					out canStartTraining, out maxReached);

					if(completeableTrainingInstance == null)
						return;

					int completeHC = completeableTrainingInstance.CalculateSpeedUpTrainingCost();
					UIHelpers.ApplyToType<IValueView<int>>(m_CompleteHCView, v =>
					{
						v.value = (completeHC);
					});


					// Affordability here reads the managed player's hard currency, not the popup's
					// profile.
					bool notEnoughHC = PlayerHelpers.GetManagedPlayerProfile().inventory.hardCurrency < completeHC;
					UIHelpers.ApplyToType<IValueView<bool>>(m_CompleteHCBoolView, v =>
					{
						// Bool on purpose
						v.value = !notEnoughHC;
					});
			}
		}

		//----------------------------------------------------------------------------
		public void TimerEnded()
		{
			// The countdown can end while another screen is current, so the popup is dismissed
			// only when the screen name set in Show is still current.
			if (Game.gameState != null && Game.gameState.screenName == AppAnalytics.ScreenName.TrainingPopup)//Cause the countdown timer don't shut down when screeen is anoter one popup
			{
				DismissView();
			}
		}
		
		//----------------------------------------------------------------------------
		#region AD UNIT
		//----------------------------------------------------------------------------
		private TrainingInstanceView GetTrainingInstanceView()
		{
			// With no configured instance views there is no instance view; otherwise the first
			// TrainingInstanceView among the children, inactive ones included, is used.
			if (m_TrainingInstanceViews.Length <= 0)
				return null;
		
			var traininningInstanceView = this.GetComponentInChildren<TrainingInstanceView>(true);
			return traininningInstanceView;
		}

		//----------------------------------------------------------------------------
		private bool PlayerHasEnoughTimeRemaining()
		{
			var instanceView = GetTrainingInstanceView();
			if (instanceView == null)
				return false;
			var timeLeft = instanceView.GetRemainingTime();
			// Absolute seconds truncated to int, so 90.7 seconds becomes 90.
			var timeRemaining = (Int32)Math.Abs(timeLeft.TotalSeconds);
			
			return AdsUnitTimerManager.Instance.PlayerHasEnoughTimeRemaining(DataModel.AdsUnitType.RVTraining, timeRemaining);
		}


		//----------------------------------------------------------------------------
		public void LaunchPlayerCanSeeNextVideoCoroutine()
		{
			// Defers the ad button setup by one frame after the speed-up trigger is set.
			StartCoroutine(PlayerCanSeeNextVideoDelayedOneFrame());
		}

		//----------------------------------------------------------------------------
		public IEnumerator PlayerCanSeeNextVideoDelayedOneFrame()
		{
			yield return null;
			PlayerCanSeeNextVideo();
		}

		//----------------------------------------------------------------------------
		public void PlayerCanSeeNextVideo()
		{
			// When a video may be watched now, this shows the speed-up button if one is loaded and
			// a loading button otherwise; when the timer blocks it, it shows the button with a
			// progress bar toward the next video.
			if (AdsUnitTimerManager.Instance.PlayerCanSeeNextVideoOfThisType(DataModel.AdsUnitType.RVTraining))
			{
				if (IronSourceManager.Instance.RewardVideoAvailable())
					m_AdsUnitLauncher.ShowButtonSpeedUp(DataModel.AdsUnitType.RVTraining);
				else
					m_AdsUnitLauncher.ShowButtonRVLoading();
			}
			else
			{
				m_AdsUnitLauncher.ShowButtonSpeedUp(DataModel.AdsUnitType.RVTraining);
				m_AdsUnitLauncher.InitProgressBarAdsUnit(DataModel.AdsUnitType.RVTraining);
				m_AdsUnitLauncher.ShowProgressBarForNextVideo();
			}

			return;
		}

		//----------------------------------------------------------------------------
		public void OnClickSpeedUpAdUnit()
		{
			// Without enough remaining time the popup falls back to the plain in-progress state.
			if (!PlayerHasEnoughTimeRemaining())
			{
				var property = m_InProgress_AnimatorTriggerProperty;
				if (!string.IsNullOrEmpty(property))
				{
					animator.SetTrigger(property);
				}
				return;
			}

			animator.SetTrigger(m_InProgressWithSpeedUpButton_AnimatorTriggerProperty);

			var type = DataModel.AdsUnitType.RVTraining;

			// Still on cooldown: the progress bar is shown instead of launching a video.
			if (!AdsUnitTimerManager.Instance.PlayerCanSeeNextVideoOfThisType(type))
			{
				m_AdsUnitLauncher.ShowProgressBarForNextVideo();
				m_AdsUnitLauncher.InitProgressBarAdsUnit(DataModel.AdsUnitType.RVTraining);
				return;
			}

			var trainingClassId = GetTrainingInstanceView().value.trainingClassId;

			AppAnalytics.RewardedVideoStarted("Training", "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, trainingClassId, 0);
			
			// Subscribes at most once; GiveRewardAdsUnit removes the listener on its first call.
			if (!m_RegisterAdsUnitEvent)
			{
				m_RegisterAdsUnitEvent = true;
				GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnit);
			}
			IronSourceManager.Instance.LaunchAdUnitRewardedVideo(IronSourceManager.PlacementName.Training);
		}

		//----------------------------------------------------------------------------
		public void GiveRewardAdsUnit(bool skipVideo)
		{
			// Unsubscribes first, so one launch yields at most one reward.
			if (m_RegisterAdsUnitEvent)
			{
				m_RegisterAdsUnitEvent = false;
				GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnit);
			}

			var type = DataModel.AdsUnitType.RVTraining;
			var view = GetTrainingInstanceView();
			// Computed before the skip check so both analytics calls share the class id; the
			// skipped path reports 0 seconds.
			var timetoSustract = GetTimeToSubstractInSecond(view.GetRemainingTime(), type);
			var trainingClassId = view.value.trainingClassId;

			// A skipped video is only logged and grants nothing.
			if (skipVideo)
			{
				AppAnalytics.RewardedVideoFinished("Skipped", "Training", "TBD : rewardedVideoAdSource",
					-1, 0, 0, 0, "NA", 0, trainingClassId, 0, AdsUnitTimerManager.Instance.GetCurrentAdUnitIndex(type));
				return;
			}
			AppAnalytics.RewardedVideoFinished("Viewed", "Training", "TBD : rewardedVideoAdSource",
				-1, 0, 0, 0, "NA", 0, trainingClassId, timetoSustract, AdsUnitTimerManager.Instance.GetCurrentAdUnitIndex(type));

			// Shortens the training, advances the ad timer and saves it before the launcher shows
			// the reward.
			view.SubstractRemainingTimeToTraining(timetoSustract);
			AdsUnitTimerManager.Instance.ShowNextVideo(type);
			AdsUnitTimerManager.Instance.SaveAllTimers();

			m_AdsUnitLauncher.GiveReward();
		}
		
		//-------------------------------------------------------------------------------------------------------
		public void SetTextButtonTimeToReduce()
		{
			var type = DataModel.AdsUnitType.RVTraining;
			var view = GetTrainingInstanceView();
			var timetoSustract = GetTimeToSubstractInSecond(view.GetRemainingTime(), type);

			// TimeSpan normalizes the seconds, so 75 becomes 1 minute 15 seconds in the text.
			TimeSpan timespan = new TimeSpan(0, 0, timetoSustract);
			AdsUnitTimer.SetTextToButtton(m_AdsUnitLauncher, "ID_ADS_UNIT_REDUCE_TRAINING", "ID_ADS_UNIT_REDUCE_TRAINING_MUTIPLE_PARAMETERS", timespan);
		}

		//-------------------------------------------------------------------------------------------------------
		private int GetTimeToSubstractInSecond(TimeSpan timeLeft, DataModel.AdsUnitType type)
		{
			// Interpolates the skip time from a configured table: the first timeRemaining
			// threshold at or above the time left picks nextIndex, and the entry before it is the
			// lower bound.
			var whereTimeLeft = (Int32)Math.Abs(timeLeft.TotalSeconds);
			DataModel.AdsUnitSkipTime typeSkipTime = GameConfiguration.adsUnitObject.GetConfigSkipTime(type);
			
			// Stays 0 when no threshold is reached, so both indices are then 0.
			int nextIndex = 0;
			for(int i = 0; i < typeSkipTime.timeRemaining.Count; i++)
			{
				if (whereTimeLeft <= typeSkipTime.timeRemaining[i])
				{
					nextIndex = i;
					break;
				}
			}

			int indexPrevious = nextIndex - 1 < 0?0: nextIndex - 1;

			// Example: thresholds 60, 300 and 900 with skips 30, 120 and 300, and 180 s left, give
			// nextIndex 1, ratio (180 - 60) / (300 - 60) = 0.5 and Lerp(30, 120, 0.5) = 75.
			// Mathf.Lerp clamps the ratio to 0..1.
			float ratio = (float)(whereTimeLeft - typeSkipTime.timeRemaining[indexPrevious]) / (typeSkipTime.timeRemaining[nextIndex] - typeSkipTime.timeRemaining[indexPrevious]);
			int timeToSkip = (int)Mathf.Lerp(typeSkipTime.skipTime[indexPrevious], typeSkipTime.skipTime[nextIndex], ratio);

			return timeToSkip;
		}
		//------------------------------------------------------------------------------------------------------
		#endregion
		//----------------------------------------------------------------------------
		#endregion

		#region Nested Types
		[Flags]
		enum PendingOperations
		{
			None = 0,
			/// <summary>
			/// The only flag: a GUI refresh is pending.
			/// </summary>
			UpdateGUI = 0x1,
		}
		#endregion
	}
}
