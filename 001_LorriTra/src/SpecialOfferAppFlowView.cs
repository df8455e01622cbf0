/*
 * Special offer popup view. Initialize picks the offer to show, sends the open analytics, and
 * fills the first offer layout and the first tweet slot. The raw offer id is kept in
 * m_LastDisplayedOfferId for the close analytics and the purchase handler. While enabled, the view
 * listens for completed purchases; after a category 3 purchase it either refreshes the offer or
 * exits when none remains. The later button and the offer timer both leave through Exit, which
 * dismisses the view and routes to /home.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


using LorriTra;

using LorriTra.UI;
using LorriTra.DataModelView;
using LorriTra.DataModel;

namespace LorriTra
{
	public class SpecialOfferAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		#region Editor Fields

		/// <summary>
		/// List whose first instance must hold a SpecialOfferLayout; no other index is read.
		/// </summary>
		[SerializeField]
		private UILimitedListNoData m_SpecialOfferList;
		/// <summary>
		/// List whose first instance receives the sponsor tweet.
		/// </summary>
		[SerializeField]
		private UILimitedListNoData m_TweetList;
		
		#endregion
		
		#region Public Members

		public SpecialOfferAppFlowView()
		{
		}

		#endregion

		#region Data

		/// <summary>
		/// Guards against adding the purchase listener twice or removing one that was never added.
		/// </summary>
		private bool m_Registered = false;

		/// <summary>
		/// Holds the raw offer id, not the full id, and stays empty until a layout has been filled.
		/// The close analytics and the purchase handler read it.
		/// </summary>
		private string m_LastDisplayedOfferId = string.Empty;

		#endregion

		#region Lifepaused, Lifeused, Disablepaused, Disableused, Destroypaused, Destroyused methods

		/// <summary>
		/// Subscribes once per enable; OnDisable undoes it, so a disabled popup receives no
		/// purchase events.
		/// </summary>
		void OnEnable()
		{
			if(!m_Registered)
			{
				GlobalEvents.AddListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnAppPurchaseCompleted);
				m_Registered = true;
			}
		}

		void OnDisable()
		{
			if(m_Registered)
			{
				GlobalEvents.RemoveListener<string>(GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnAppPurchaseCompleted);
				m_Registered = false;
			}
		}

		#endregion

		/// <summary>
		/// SpecialOfferAppFlow calls this right after dispatch. An empty id means there is no offer
		/// to show: no analytics are sent and the view is left unfilled.
		/// </summary>
		public void Initialize()
		{
			string toDisplaySpecialOfferId = SpecialOfferManager.Instance.GetToDisplaySpecialOfferId();

			// In debug builds, a non-empty override id replaces the manager's choice.
			if (Debug.isDebugBuild && IsDebugBuild.m_IDSpecialOfferToDisplay != string.Empty)
				toDisplaySpecialOfferId = IsDebugBuild.m_IDSpecialOfferToDisplay; // Debug builds only, used to directly display StarterPack

			if (toDisplaySpecialOfferId != string.Empty)
			{

				// Analytics go out before the display, so they are sent even if the layout later
				// fails to fill.
				SendAnalyticsOPopupOpenedAndScreenShown (toDisplaySpecialOfferId);
				
				// First, update displayed offer
				UpdateSpecialOfferDisplayed(toDisplaySpecialOfferId);
			}
		}

		/// <summary>
		/// Fills the popup for a raw offer id; also used to refresh it after a purchase. An unknown
		/// offer stops it early and leaves both lists untouched.
		/// </summary>
		private void UpdateSpecialOfferDisplayed (string rawOfferId)
		{
			DataModel.SpecialOffer specialOfferData = SpecialOfferManager.Instance.GetSpecialOffer (rawOfferId);
			if (specialOfferData == null)
				return;

			if (m_SpecialOfferList != null)
			{
				// Only data index 0 is filled; a missing instance or layout skips the offer part,
				// and m_LastDisplayedOfferId keeps its old value.
				Transform transform = m_SpecialOfferList.GetInstanceAtDataIndex(0);
				if (transform != null)
				{
					SpecialOfferLayout specialOfferLayout = transform.GetComponent<SpecialOfferLayout>();
					if(specialOfferLayout!=null)
					{
						// Display
						BankPurchasesDefinition bankPurchaseItem = BankManager.Instance.GetBankPurchaseDefinition (rawOfferId);
						// Without a bank purchase definition the whole method returns, so the
						// tweet is not filled either.
						if (bankPurchaseItem == null)
							return;

						// SpecialOffers is keyed by the full id rather than the raw one, hence the
						// conversion before marking the popup as displayed.
						string fullOfferId = SpecialOfferManager.Instance.GetFullSpecialOfferId(specialOfferData);

						SpecialOfferManager.Instance.SpecialOffers[fullOfferId].popUpDisplayedOnce = true;
						specialOfferLayout.SetSpecialOffer(bankPurchaseItem);
						specialOfferLayout.m_AudioToPlayWhenTimerEnded = "ID_STARTER_PACK_POPUP_TIMER_END";
						specialOfferLayout.m_AudioToPlayWhenClicked = "ID_STARTER_PACK_POPUP_CLICKED";
						// When the offer timer ends, the popup exits without sending close
						// analytics, unlike OnMaybeLater.
						specialOfferLayout.m_EventWhenChronoEnd = delegate {
							Exit ();
						};
						
						// Set only after the layout is filled, so the purchase handler ignores
						// purchases until an offer has been shown.
						m_LastDisplayedOfferId = rawOfferId;
						SpecialOfferManager.Instance.SpecialOfferHasBeenSeen(specialOfferData);
					}
				}
			}

			if (m_TweetList != null)
			{
				Transform transform = m_TweetList.GetInstanceAtDataIndex(0);
				// The tweet is built only when its slot exists and game configuration is
				// available.
				if(transform != null && GameConfiguration.isAvailable && GameConfiguration.specialOfferObject != null)
				{
					AuthorsDefinitionsObject authorDefinition = GameConfiguration.twisterObject.authorsDefinitions;
					TweetInstance tweetInstance = new TweetInstance();
					
					const string AUTHORID_SPONSOR = "ID_SPONSOR_AD";
					AuthorDefinition authorDef = authorDefinition.GetAuthorDefinitionFromId(AUTHORID_SPONSOR);
					
					tweetInstance.authorId = authorDef.authorId;
					// The like count is drawn between the offer's min and max, so it can differ on
					// each refresh.
					tweetInstance.numLikes = UnityEngine.Random.Range(specialOfferData.tweetLikesMin, specialOfferData.tweetLikesMax);
					DataModelView.PlayerProfile mgPlayerProfileData = PlayerHelpers.GetManagedPlayerProfile();
					// The tweet text is formatted with a handle made of "@" followed by the
					// managed player's first and last names.
					tweetInstance.textValue = I18N.Format(specialOfferData.tweetTextId, "@" + mgPlayerProfileData._source.personal.firstName +  mgPlayerProfileData._source.personal.lastName);
					tweetInstance.displayHCEarned = false;
					
					UIHelpers.SetViewValue<TweetInstance >(transform, tweetInstance );
				}
			}
		}

		/// <summary>
		/// Known starter offers log the starter pack screen and event. All other ids, unknown ones
		/// included, log the special offer screen, with its event only when offer data exists. Both
		/// events also need game state and a bank definition, and a missing layout config is
		/// reported as ERR:NO_LAYOUT.
		/// </summary>
		private void SendAnalyticsOPopupOpenedAndScreenShown (string toDisplaySpecialOfferId)
		{
			DataModel.SpecialOffer specialOfferData = SpecialOfferManager.Instance.GetSpecialOffer (toDisplaySpecialOfferId);
			SpecialOfferLayoutConfig specialOfferLayoutConfig = GameConfiguration.specialOfferLayoutObject != null ? GameConfiguration.specialOfferLayoutObject.GetLayout (toDisplaySpecialOfferId) : null;

			if (SpecialOfferManager.Instance.IsStarterOffer (toDisplaySpecialOfferId) && specialOfferData != null)
			{
				AppAnalytics.SendShowScreenEvent ( AppAnalytics.ScreenName.StarterPackPopup );
				
				if (Game.gameState != null)
				{
                    BankPurchasesDefinition definition = BankManager.Instance.GetBankPurchaseDefinition(toDisplaySpecialOfferId);
                    if (definition != null)
                    {
                        AppAnalytics.StarterPackPopupDisplayed(Game.gameState.screenName,
                                                               toDisplaySpecialOfferId,
                                                               specialOfferLayoutConfig != null ? specialOfferLayoutConfig.topNamePackID : "ERR:NO_LAYOUT",
                                                               SpecialOfferManager.Instance.GetRemainingAmount(specialOfferData),
                                                               definition.productStorePrice);
                    }
				}
			}
			else
			{
				AppAnalytics.SendShowScreenEvent ( AppAnalytics.ScreenName.SpecialOfferPopup );
				
				if (Game.gameState != null && specialOfferData != null)
				{
                    BankPurchasesDefinition definition = BankManager.Instance.GetBankPurchaseDefinition(toDisplaySpecialOfferId);
                    if (definition != null)
                    {
                        AppAnalytics.SpecialOfferPopupDisplayed(Game.gameState.screenName,
                                                                toDisplaySpecialOfferId,
                                                                specialOfferLayoutConfig != null ? specialOfferLayoutConfig.topNamePackID : "ERR:NO_LAYOUT",
                            SpecialOfferManager.Instance.GetRemainingAmount(specialOfferData),
                            definition.productStorePrice,
                            specialOfferData.offerCampaignId);
                    }
				}
			}
		}

		/// <summary>
		/// Receives the raw offer id from m_LastDisplayedOfferId, as the open event did.
		/// </summary>
		private void SendAnalyticsOPopupClosed (string toDisplaySpecialOfferId)
		{
			// Follows the same starter/special split and the same requirements as the open
			// analytics, but sends no screen event.
			DataModel.SpecialOffer specialOfferData = SpecialOfferManager.Instance.GetSpecialOffer(toDisplaySpecialOfferId);
			SpecialOfferLayoutConfig specialOfferLayoutConfig = GameConfiguration.specialOfferLayoutObject != null ? GameConfiguration.specialOfferLayoutObject.GetLayout(toDisplaySpecialOfferId) : null;

			if (specialOfferData != null
				&& SpecialOfferManager.Instance.IsStarterOffer(toDisplaySpecialOfferId))
			{
				if (Game.gameState != null)
				{
                    BankPurchasesDefinition definition = BankManager.Instance.GetBankPurchaseDefinition(toDisplaySpecialOfferId);
                    if (definition != null)
                    {
                        AppAnalytics.StarterPackPopupClosed(Game.gameState.screenName,
                                                              toDisplaySpecialOfferId,
                                                              specialOfferLayoutConfig != null ? specialOfferLayoutConfig.topNamePackID : "ERR:NO_LAYOUT",
                                                              SpecialOfferManager.Instance.GetRemainingAmount(specialOfferData),
                                                              definition.productStorePrice);
                    }
				}
			}
			else
			{
				if (Game.gameState != null && specialOfferData != null)
				{
                    BankPurchasesDefinition definition = BankManager.Instance.GetBankPurchaseDefinition(toDisplaySpecialOfferId);
					if (definition != null)
					{
                        AppAnalytics.SpecialOfferPopupClosed(Game.gameState.screenName,
                                                               toDisplaySpecialOfferId,
                                                               specialOfferLayoutConfig != null ? specialOfferLayoutConfig.topNamePackID : "ERR:NO_LAYOUT",
                                                               SpecialOfferManager.Instance.GetRemainingAmount(specialOfferData),
                                                               definition.productStorePrice,
                                                               specialOfferData.offerCampaignId);
                    }
				}
			}
		}
		
		/// <summary>
		/// The later button is the only exit path that reports the close to analytics.
		/// </summary>
		public void OnMaybeLater()
		{
			SendAnalyticsOPopupClosed (m_LastDisplayedOfferId);

			Exit();		
		}

		public void Exit()
		{
			// Shared exit for the later button, the offer timer and the purchase handler.
			DismissView();
			
			Router.DispatchTo(new _Router.Request("/home"), true);
		}

		public void OnAppPurchaseCompleted(string productId)
		{
			// Ignores purchases until an offer has been displayed.
			if (!string.IsNullOrEmpty(m_LastDisplayedOfferId))
			{
				BankPurchasesDefinition purchaseDefinition = BankManager.Instance.GetBankPurchaseDefinition(productId);
				// Only purchases whose bank definition is in category 3 affect the popup; other
				// products leave it as it is.
				if(purchaseDefinition != null && purchaseDefinition.bankCategory == 3)
				{
					// The remaining amount is looked up by the purchased product id, while the
					// refresh reuses the last displayed id. With some left, the popup refills,
					// drawing a new like count; otherwise it exits.
					if (SpecialOfferManager.Instance.GetRemainingAmount(SpecialOfferManager.Instance.GetSpecialOffer(productId)) > 0)
						UpdateSpecialOfferDisplayed (m_LastDisplayedOfferId);
					else
						Exit ();
				}
			}
		}

		public void LaunchAudioTwisterAppears()
		{
			// Launched via the animation
			Audio.Play("ID_STARTER_PACK_TWISTER_APPEARS");
		}
		
		public void LaunchAudioTwisterDisappears()
		{
			// Launched via the animation
			Audio.Play("ID_STARTER_PACK_TWISTER_DISAPPEARS");
		}
		
		/// <summary>
		/// Starts both the appear sound and the popup music.
		/// </summary>
		public void LaunchAudioPopupAppears()
		{
			// Launched via the animation
			Audio.Play("ID_STARTER_PACK_POPUP_APPEARS");
			Audio.Play("ID_STARTER_PACK_POPUP_MUSIC");
		}

		public void OnMaybeLaterAppears()
		{
			// Launch via the animation
			Audio.Play("ID_STARTER_PACK_BUTTON_LATER_POPUP_APPEARS");
		}
	}
}
