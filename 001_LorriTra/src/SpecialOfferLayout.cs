/*
 * Fills a special-offer popup from a product definition. SetSpecialOffer looks up the offer and
 * its layout config, writes texts, colours, sprites and prices, and hands each offered item to its
 * list entry. SetAnimations then picks the layout states by firing animator triggers. Store prices
 * may not be ready at first, so Update keeps calling SetItemPrice until both prices are known,
 * guarded by priceSetted. Timer callbacks show the time left, measured in local or UTC time as the
 * offer says, and the click handler either starts the purchase or starts store initialization.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using LorriTra.UI;
using LorriTra.DataModel;
using static LorriTra.DataModel.UIConfiguration;

namespace LorriTra
{
	public class SpecialOfferLayout : MonoBehaviour
	{
		[SerializeField]
		private TimeLimitProgressBar	m_TimeProgressBar;
		[SerializeField]
		private Text					m_TitleOffer;
		[SerializeField]
		private Text					m_TitleNamePack;
		[SerializeField]
		private Text					m_TopRightTextBot;
		[SerializeField]
		private Text					m_TopRightTextTop;
		[SerializeField]
		private Text					m_PriceText;
		[SerializeField]
		private Text					m_OldPrice;
		[SerializeField]
		private Text					m_OldPrice2;
		[SerializeField]
		private Text					m_ChronoText;
		[SerializeField]
		private Image					m_LogoTopLeftImage;
		[SerializeField]
		private Image					m_TopRightLogoImage;
		[SerializeField]
		private Image					m_BackgroundMiddleImage;
		[SerializeField]
		private Image					m_BackgroundHeaderImage;
		[SerializeField]
		private Image					m_BackgroundBottomImage;
		[SerializeField]
		private Image					m_ThematicImage;
		[SerializeField]
		private Image					m_GradientImage;
		[SerializeField]
		private UILimitedListNoData		m_ItemsOffered;
		[SerializeField]
		private string m_DefaultSpriteBackgroundId = "ID_BANK_SPECIAL_OFFER_BG_TOPSEED_DARK_01";
		[SerializeField]
		private string m_DefaultSpriteTopLeftId = "ID_BANK_SPECIAL_OFFER_THUMB";
		[SerializeField]
		private string m_DefaultSpriteMiddleArtId = "ID_CHEST_BANK_PREMIUM_HARDHITTER_BIG_001_CONTAINER_ILLU";

		/// <summary>
		/// Set by SetSpecialOffer and read by SetItemPrice and OnItemPurchaseRequested; while it is
		/// null, SetItemPrice does nothing.
		/// </summary>
		BankPurchasesDefinition	m_LinkedItemPurchaseDefinition;
		/// <summary>
		/// Optional callback run by OnChronoEnded; when null, nothing extra happens when the timer
		/// ends.
		/// </summary>
		public UnityAction		m_EventWhenChronoEnd;
		public string 			m_AudioToPlayWhenTimerEnded = "not setted";
		public string 			m_AudioToPlayWhenClicked = "not setted";
		/// <summary>
		/// Chosen from the offer's time reference in SetSpecialOffer; when true, OnChronoTicked
		/// measures against DateTime.Now, otherwise against DateTime.UtcNow.
		/// </summary>
		private	bool			m_UseLocalTime;
		/// <summary>
		/// Once true, SetItemPrice returns at once, which ends the per-frame polling from Update;
		/// SetSpecialOffer and SetSpecialOfferForIAPRestore clear it so prices are read again.
		/// </summary>
		private bool priceSetted;
	

		/// <summary>
		/// Any early return below leaves the popup showing whatever an earlier call set, including
		/// the previously linked definition.
		/// </summary>
		public void SetSpecialOffer(BankPurchasesDefinition bankDefinition)
		{
			// Fired before every other trigger in this call, so the layout triggers chosen
			// afterwards start from a reset animator state.
			GetComponent<LateUpdateAnimatorTrigger> ().SetTrigger ("ResetState");
			SpecialOffer l_so = SpecialOfferManager.Instance.GetSpecialOffer (bankDefinition.productId);
			if (GameConfiguration.specialOfferLayoutObject == null)
			{
				Debug.LogError ("CRITICAL : Drag n drop specialOfferLayoutObject in gameconfiguration");
				return;
			}
			SpecialOfferLayoutConfig l_solc = GameConfiguration.specialOfferLayoutObject.GetLayout (bankDefinition.productId);
			if (l_so == null)
			{
				Debug.LogError ("Problem offer " + bankDefinition.productId);
				return;
			}
			if (l_so.isEnabled == 0)
			{
				Debug.LogError("RETURN : you try to set a not-enabled pack !");
				return;
			}
			m_LinkedItemPurchaseDefinition = bankDefinition;
			TimeLimit before = SpecialOfferManager.Instance.GetTimeSpecialOffer (l_so);
			TimeLimit after = new TimeLimit (before.startDate, before.endDate, 0);
			m_TimeProgressBar.value = after;
			m_UseLocalTime = (l_so.timeReference == (int)TimeSpecialOfferReference.Local);			


			m_TitleNamePack.text = I18N.GetFormat (l_solc.topNamePackID);

			// With no bottom ID, only the top line is written and the bottom Text keeps its
			// previous content; SetAnimations then picks the one-line layout.
			if (l_solc.topRightLogoTextBotID == string.Empty || l_solc.topRightLogoTextBotID == null)
			{
				m_TopRightTextTop.text = I18N.GetFormat (l_solc.topRightLogoTextTopID);
				m_TopRightTextTop.color = Util.GetColorFromStringHexa (l_solc.topRightLogoTextTopColor);
			}
			else
			{
				m_TopRightTextTop.text = I18N.GetFormat (l_solc.topRightLogoTextTopID);
				m_TopRightTextTop.color = Util.GetColorFromStringHexa (l_solc.topRightLogoTextTopColor);
				m_TopRightTextBot.text = I18N.GetFormat (l_solc.topRightLogoTextBotID);
				m_TopRightTextBot.color = Util.GetColorFromStringHexa (l_solc.topRightLogoTextBotColor);
			}

			// Cleared before the call so the new offer's prices are written even if an earlier
			// offer had already completed its prices.
			priceSetted = false;
			SetItemPrice (l_so, l_solc);


			// When no top-left logo ID is configured, the image keeps its current sprite.
			if (l_solc.topLeftLogoID != string.Empty && l_solc.topLeftLogoID != null)
			{
				m_LogoTopLeftImage.sprite = Util.GetSpriteOrDefault (l_solc.topLeftLogoID,m_DefaultSpriteTopLeftId);
			}

			string l_remainingString = string.Empty;
			// Only regular offers show a remaining count, and only above one. With 3 left, the
			// title becomes the title text followed by ID_SPECIAL_OFFER_REMAINING formatted with
			// 3; with 1 left, no suffix is added. Starter offers never get a suffix, and more than
			// one purchase left is only logged.
			if (l_so.isStartOffer == 0)
			{
				int l_remaining = SpecialOfferManager.Instance.GetRemainingAmount (l_so);
				if (l_remaining > 1)
				{
					l_remainingString = I18N.Format ("ID_SPECIAL_OFFER_REMAINING", l_remaining);
				}
			}
			else
			{
				if (SpecialOfferManager.Instance.GetRemainingAmount (l_so) > 1)
				{
					Debug.LogError ("A starter pack can be bought more than once, warning");
				}
			}

			m_TitleOffer.text = I18N.GetFormat (l_solc.topTitleID) + l_remainingString;
			m_TitleOffer.color = Util.GetColorFromStringHexa (l_solc.topTitleColor);

			m_TitleNamePack.text = I18N.GetFormat (l_solc.topNamePackID);
			m_TitleNamePack.color = Util.GetColorFromStringHexa (l_solc.topNamePackColor);


			// The middle background is hidden through alpha rather than by disabling the Image:
			// alpha 0 when no ID is configured, alpha 1 plus the sprite otherwise, with the
			// existing RGB kept.
			if (l_solc.middleBackgroundID != string.Empty)
			{
				m_BackgroundMiddleImage.color = new Color(m_BackgroundMiddleImage.color.r,m_BackgroundMiddleImage.color.g,m_BackgroundMiddleImage.color.b,1);
				m_BackgroundMiddleImage.sprite = Util.GetSpriteOrDefault (l_solc.middleBackgroundID,m_DefaultSpriteBackgroundId);
			}
			else
			{
				m_BackgroundMiddleImage.color = new Color(m_BackgroundMiddleImage.color.r,m_BackgroundMiddleImage.color.g,m_BackgroundMiddleImage.color.b,0);
			}
			// Each of these colours, and the thematic sprite, changes only when a value is
			// configured; an empty value keeps what the Image already shows.
			if (l_solc.bottomBackgroundColor != string.Empty)
			{
				m_BackgroundBottomImage.color = Util.GetColorFromStringHexa (l_solc.bottomBackgroundColor);
			}
			if (l_solc.topBackgroundColor != string.Empty)
			{
				m_BackgroundHeaderImage.color = Util.GetColorFromStringHexa (l_solc.topBackgroundColor);
			}
			if (l_solc.thematicImageID != string.Empty)
			{
				m_ThematicImage.sprite = Util.GetSpriteOrDefault (l_solc.thematicImageID,m_DefaultSpriteMiddleArtId);
			}

			if (l_solc.topRightLogoColor != string.Empty)
			{
				m_TopRightLogoImage.color = Util.GetColorFromStringHexa (l_solc.topRightLogoColor);
			}
			if (l_solc.topGradientColor != string.Empty)
			{
				m_GradientImage.color = Util.GetColorFromStringHexa (l_solc.topGradientColor);
			}

			SetSpecialOfferItems (l_so);

			SetAnimations (l_so,l_solc);

		}

		/// <summary>
		/// Turns the layout config into animator triggers in groups: item count, header alignment,
		/// top-right text lines, item placement, crossed-out price, price position and thematic
		/// image. Each group fires its own trigger, so one call fires several. Unknown position
		/// values log an error and fall back to the middle variant.
		/// </summary>
		private void SetAnimations(SpecialOffer specialOffer, SpecialOfferLayoutConfig specialOfferLayout)
		{
			// Returns before firing any trigger when data is missing, which leaves the animator in
			// the ResetState fired by SetSpecialOffer.
			if (specialOffer == null || specialOfferLayout == null || specialOffer.item == null) { return; }

			//Items display
			if (specialOffer.item.Count == 3)
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("3Items");
			}
			else if (specialOffer.item.Count == 2)
			{
				GetComponent<LateUpdateAnimatorTrigger> ().SetTrigger ("2Items");
			}
			else if (specialOffer.item.Count == 1)
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("1Item");
			}
			else
			{
				// A count of zero, or of more than three, fires no item-count trigger.
				Debug.LogError ("PROBLEM "+specialOffer.item.Count);
			}

			//Header and top left background
			if (specialOfferLayout.useTemplateCenter == 1)
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("HeaderCentered");
				m_TitleOffer.alignment = TextAnchor.MiddleCenter;
				m_TitleNamePack.alignment = TextAnchor.MiddleCenter;
				if (specialOfferLayout.topLeftLogoID != string.Empty)
				{
					GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("TopLeftLogoOn");
				}
				else
				{
					GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("TopLeftLogoOff");
				}
			}
			else
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("HeaderLeft");
				m_TitleOffer.alignment = TextAnchor.MiddleLeft;
				m_TitleNamePack.alignment = TextAnchor.MiddleLeft;
			}

			//TopRightTexts
			if (specialOfferLayout.topRightLogoTextBotID != string.Empty)
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("2LinesTopRightText");
			}
			else
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("1LineTopRightText");
			}

			//Items position
			switch(specialOfferLayout.middleItemsPosition)
			{
				// LEFT, MIDDLE and RIGHT apply only below 3 items. MIDDLE_LEFT and MIDDLE_RIGHT
				// apply only to a single item. Otherwise the item-count layout decides placement
				// on its own.
				case SpecialOfferPosition.LEFT :
					if (specialOffer.item.Count < 3)
					{
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("LeftItems");
					}
					break;
				case SpecialOfferPosition.MIDDLE :
					if (specialOffer.item.Count < 3)
					{
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleItems");
					}
					break;
				case SpecialOfferPosition.RIGHT :
					if (specialOffer.item.Count < 3)
					{
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("RightItems");
					}
					break;
				case SpecialOfferPosition.MIDDLE_LEFT :
					if (specialOffer.item.Count < 2)
					{
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleLeftItems");
					}
					break;
				case SpecialOfferPosition.MIDDLE_RIGHT :
					if (specialOffer.item.Count < 2)
					{
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleRightItems");
					}
					break;
				default :
					Debug.LogError ("Problem "+specialOfferLayout.middleItemsPosition);
					if (specialOffer.item.Count < 3)
					{
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleItems");
					}
					break;
			}

			//Fake price
			if (specialOfferLayout.bottomTextPosition == SpecialOfferPosition.MIDDLE)
			{
				if (specialOfferLayout.truePackLeft == 1)
				{
					GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("FakePriceLeft");
				}
				else
				{
					GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("FakePriceRight");
				}
			}
			if (specialOfferLayout.truePackIDPrice != string.Empty && specialOfferLayout.truePackIDPrice != null)
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("FakePriceOn");
			}
			else
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("FakePriceOff");
			}

			//Bottom texts
			switch (specialOfferLayout.bottomTextPosition) 
			{
				case SpecialOfferPosition.LEFT :
					GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("LeftPrice");
					break;
				case SpecialOfferPosition.MIDDLE :
					GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddlePrice");
					break;
				case SpecialOfferPosition.MIDDLE_LEFT :
					GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleLeftPrice");
					break;
				case SpecialOfferPosition.MIDDLE_RIGHT :
					GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleRightPrice");
					break;
				case SpecialOfferPosition.RIGHT :
					GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("RightPrice");
					break;
				default :
					Debug.LogError ("Problem "+specialOfferLayout.bottomTextPosition);
					GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddlePrice");
					break;
			}

			//emplacement image of treasure
			if (specialOfferLayout.thematicImageID != string.Empty)
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("ThematicImageOn");
				switch (specialOfferLayout.thematicImagePosition) 
				{
					case SpecialOfferPosition.LEFT :
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("LeftImage");
						break;
					case SpecialOfferPosition.MIDDLE :
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleImage");
						break;
					case SpecialOfferPosition.RIGHT :
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("RightImage");
						break;
					case SpecialOfferPosition.MIDDLE_LEFT :
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleLeftImage");
						break;
					case SpecialOfferPosition.MIDDLE_RIGHT :
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleRightImage");
						break;
					default :
						Debug.LogError ("Problem "+specialOfferLayout.thematicImagePosition);
						GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleImage");
						break;
				}
			}
			else
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("ThematicImageOff");
			}



		}
		/// <summary>
		/// Writes the current store price and, when the layout names a reference pack through
		/// truePackIDPrice, that pack's store price into both old-price Texts. The parameters are
		/// optional because Update calls it with none; it then fetches the offer and the layout
		/// from the linked definition.
		/// </summary>
		private void SetItemPrice(SpecialOffer specialOffer = null, SpecialOfferLayoutConfig specialOfferLayout = null)
		{			
			if (priceSetted)
				return;
			
			if (m_LinkedItemPurchaseDefinition != null)
			{
				string l_price = BankManager.Instance.GetPurchasePrice(BankManager.GetStoreId(m_LinkedItemPurchaseDefinition));
				string l_fakePrice = string.Empty;

				if (specialOffer == null)
				{
					specialOffer = SpecialOfferManager.Instance.GetSpecialOffer (m_LinkedItemPurchaseDefinition.productId);
				}
				if (specialOfferLayout == null)
				{
					if (GameConfiguration.specialOfferLayoutObject == null)
					{
						Debug.LogError ("CRITICAL : Drag n drop specialOfferLayoutObject in gameconfiguration");
						return;
					}
					specialOfferLayout = GameConfiguration.specialOfferLayoutObject.GetLayout (m_LinkedItemPurchaseDefinition.productId);
				}
				// With no reference pack, or when the bank has no definition for it, the old price
				// stays an empty string.
				if (specialOffer != null && specialOfferLayout.truePackIDPrice != string.Empty)
				{
					BankPurchasesDefinition l_fakeSoPackDef = BankManager.Instance.GetBankPurchaseDefinition (specialOfferLayout.truePackIDPrice);
					if (l_fakeSoPackDef != null)
					{
						l_fakePrice = BankManager.Instance.GetPurchasePrice(BankManager.GetStoreId(l_fakeSoPackDef));
					}
				}

				m_PriceText.text = l_price;
				if (specialOfferLayout.bottomTextColor != string.Empty)
				{
					m_PriceText.color = Util.GetColorFromStringHexa (specialOfferLayout.bottomTextColor);
				}
				m_OldPrice.text = l_fakePrice;
				m_OldPrice2.text = l_fakePrice;

				// Polling stops only when neither string is "N/A". If the price reads "N/A", the
				// method runs again next frame. A real price with no reference pack counts as
				// done, since the empty old price is not "N/A".
				if (l_fakePrice != "N/A" && l_price != "N/A")
				{
					priceSetted = true;
				}
			}
		}

		/// <summary>
		/// Runs every frame; once priceSetted is true, each call returns at its first check.
		/// </summary>
		private void Update()
		{
			SetItemPrice();
		}

		/// <summary>
		/// Item i of the offer goes to the list instance at data index i. Indices with no instance
		/// are skipped, so items beyond the list's instances get no entry.
		/// </summary>
		private void SetSpecialOfferItems(SpecialOffer specialOffer)
		{
			for (int i = 0; i < specialOffer.item.Count; i++) 
			{
				Transform spForDebug = m_ItemsOffered.GetInstanceAtDataIndex (i);
				if (spForDebug != null)
				{
					spForDebug.GetComponent<SpecialOfferSimpleItem> ().SetSpecialOfferItem (specialOffer.item [i]);
				}
			}
		}

		/// <summary>
		/// Lighter refresh for restored purchases: fills the items, fires the item-count trigger
		/// and always MiddleItems. It reads no layout config and does not change the linked
		/// definition, so later price polling uses whichever definition SetSpecialOffer linked
		/// last.
		/// </summary>
		public void SetSpecialOfferForIAPRestore(BankPurchasesDefinition bankDefinition)
		{
			SpecialOffer l_so = SpecialOfferManager.Instance.GetSpecialOffer (bankDefinition.productId);
			if (l_so == null)
			{
				Debug.LogError ("Problem offer " + bankDefinition.productId);
				return;
			}
			priceSetted = false;

			SetSpecialOfferItems (l_so);

			if (l_so.item.Count == 3)
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("3Items");
			}
			else if (l_so.item.Count == 2)
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("2Items");
			}
			else if (l_so.item.Count == 1)
			{
				GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("1Item");
			}
			else
			{
				Debug.LogError("PROBLEM "+l_so.item.Count);
			}

			GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("MiddleItems");
		}

		/// <summary>
		/// Sets the bank's trigger source name before any purchase step, so analytics records the
		/// starter pack or the regular offer screen. If the store is not initialized, this call
		/// only starts initialization and shows the wait popup; no purchase is attempted.
		/// </summary>
		public void OnItemPurchaseRequested()
		{
			Audio.Play(m_AudioToPlayWhenClicked);
			if(SpecialOfferManager.Instance.GetSpecialOffer(m_LinkedItemPurchaseDefinition.productId).isStartOffer == 1)
			{
				//for AppAnalytics
				BankManager.m_BankScreenTriggerSourceName = AppAnalytics.ScreenName.StarterPackPopup.ToString();	
			}
			else
			{
				//for AppAnalytics
				BankManager.m_BankScreenTriggerSourceName = AppAnalytics.ScreenName.SpecialOfferPopup.ToString();	
			}

			if (!BankManager.Instance.InAppManager.IsInitialized())
			{
				BankManager.Instance.InAppManager.InitializePurchasing(false);
				BankManager.Instance.DisplayPopUpWait ();
			}
			else
			{
				BankManager.Instance.CanBuy(m_LinkedItemPurchaseDefinition, PlayerHelpers.GetManagedPlayerProfile(),false,false,false);
			}
		}

		/// <summary>
		/// Plays the end sound first, then runs the optional callback.
		/// </summary>
		public void OnChronoEnded()
		{
			Audio.Play(m_AudioToPlayWhenTimerEnded);
			if (m_EventWhenChronoEnd != null)
			{
				m_EventWhenChronoEnd();
			}
		}

		/// <summary>
		/// Rewrites the countdown text on each tick from endDate minus now. For example, an end at
		/// 18:00 and a current time of 17:30 pass a 30-minute span to TimeSpanToSmartString; once
		/// the end has passed, the span is negative.
		/// </summary>
		public void OnChronoTicked()
		{
			DateTime now = DateTime.UtcNow;
			if (m_UseLocalTime)
			{
				now = DateTime.Now;
			}
			TimeLimit timelimit = m_TimeProgressBar.value;
			m_ChronoText.text = I18N.Format("ID_SPECIALOFFER_ENDS_IN",
				UIUX.TimeSpanToSmartString(timelimit.endDate.Subtract(now), TimeDisplayConfiguration.Context.TimeLeft));
		}
	}
}
