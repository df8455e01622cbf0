/*
 * Drives a world-map notification button for special offers. Initialize shows or hides the button,
 * and optionally its parent, from the number of in-game notifications, and decides whether the red
 * counter dot is shown. It also sets the logo and countdown for the offer that ends next. A click
 * stores the click time in the game state, which hides the red dot for a per-offer interval.
 * Clicks, the timer's end and qualifying purchases all rerun Initialize with the saved parent
 * flag.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using LorriTra.DataModel;

namespace LorriTra
{
	public class SpecialOfferNotificationButton : MonoBehaviour
	{
		[SerializeField]
		private Text		m_RedDotText;
		[SerializeField]
		private GameObject	m_RedDot;
		[SerializeField]
		private UI.TimeLimitProgressBar	m_TimeProgressBar;
		[SerializeField]
		private Image	m_LogoSpercialOffer;
		[SerializeField]
		private string m_TriggerDefaultLogo = "DefaultLogo";
		[SerializeField]
		private string m_TriggerExistantLogo = "ExistantLogo";
		[SerializeField]
		private string m_DefaultSpriteWMNotifId = "ID_BANK_SPECIAL_OFFER_THUMB";

		/// <summary>
		/// Saved by Initialize so the callbacks can repeat it with the same parent flag.
		/// </summary>
		private bool saveparentMustActive;
		private bool m_Registered;

		public void Initialize(bool parentMustActive)
		{
			saveparentMustActive = parentMustActive;

			int l_count = SpecialOfferManager.Instance.GetIngameNotificationCount ();
			// Hiding happens only while the object is active, so repeated calls with no
			// notifications change nothing.
			if (l_count <= 0)
			{
				if (gameObject.activeSelf)
				{
					gameObject.SetActive(false);
					if (parentMustActive)
					{
						transform.parent.gameObject.SetActive(false);
					}
					if (m_RedDot != null && m_RedDot.gameObject.activeSelf)
					{
						m_RedDot.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				if (!gameObject.activeSelf)
				{
					gameObject.SetActive (true);
					if (parentMustActive)
					{
						transform.parent.gameObject.SetActive(true);
					}
				}
				SpecialOffer nextOffer = SpecialOfferManager.Instance.GetNextEndedOffer ();

				// The click time is stored as an OLE automation date, and adding the offer's
				// loopNotificationWorldMap seconds gives the end of the quiet period. With a click
				// at 12:00 and 3600 seconds, calls before 13:00 hide the red dot and return; later
				// calls show it again with the count.
				if (Game.currentGameState.lastTimeNotificationWorldMapSpecialOfferClicked > 0)
				{
					if (DateTime.FromOADate(Game.currentGameState.lastTimeNotificationWorldMapSpecialOfferClicked).AddSeconds(nextOffer.loopNotificationWorldMap) > DateTime.UtcNow)
					{
						if (m_RedDot != null && m_RedDot.gameObject.activeSelf)
						{
							Audio.Play("ID_STARTER_PACK_NOTIFICATION_DISAPEARS");
							m_RedDot.gameObject.SetActive(false);
						}
						SetAllButRedDot(nextOffer);
						return;
					}
				}
				if (m_RedDot != null && !m_RedDot.gameObject.activeSelf)
				{
					m_RedDot.gameObject.SetActive(true);
				}
				SetRedDotNumber(l_count);

				SetAllButRedDot(nextOffer);
			}
		}
		private void SetAllButRedDot(SpecialOffer nextOffer)
		{
			SpecialOfferLayoutConfig nextOfferLayoutConfig = GameConfiguration.specialOfferLayoutObject != null ? GameConfiguration.specialOfferLayoutObject.GetLayout (nextOffer.offerUniqueID) : null;

			if (nextOfferLayoutConfig != null)
			{
				// Logo priority is the world-map notification sprite, then the top-left logo, and
				// otherwise the default-logo trigger.
				if (nextOfferLayoutConfig.worldMapNotifID != string.Empty)
				{
					GetComponent<Animator> ().SetTrigger (m_TriggerExistantLogo);
					m_LogoSpercialOffer.sprite = Util.GetSpriteOrDefault (nextOfferLayoutConfig.worldMapNotifID, m_DefaultSpriteWMNotifId);
				}
				else if (nextOfferLayoutConfig.topLeftLogoID != string.Empty)
				{
					GetComponent<Animator> ().SetTrigger (m_TriggerExistantLogo);
					m_LogoSpercialOffer.sprite = Util.GetSpriteOrDefault (nextOfferLayoutConfig.topLeftLogoID,m_DefaultSpriteWMNotifId);
				}
				else
				{
					GetComponent<Animator> ().SetTrigger (m_TriggerDefaultLogo);
				}
			}
			else
			{
				GetComponent<Animator> ().SetTrigger (m_TriggerDefaultLogo);
			}

			// Every call that reaches this line marks the offer as seen, whether or not the red
			// dot is shown.
			SpecialOfferManager.Instance.SpecialOfferHasBeenSeen(nextOffer);
			SetChrono (nextOffer);
		}
		private void SetRedDotNumber(int nbNotifs)
		{
			// A zero or negative count leaves the previous text in place.
			if (nbNotifs > 0)
			{
				m_RedDotText.text = nbNotifs.ToString();
			}
		}

		private void SetChrono(SpecialOffer nextOffer)
		{
			TimeLimit before = SpecialOfferManager.Instance.GetTimeSpecialOffer (nextOffer);
			TimeLimit after = new TimeLimit (before.startDate, before.endDate, 0);
			m_TimeProgressBar.value = after;
			m_TimeProgressBar.UseLocalTime = (nextOffer.timeReference == (int)TimeSpecialOfferReference.Local);
		}

		public void OnClick()
		{
			Audio.Play("ID_STARTER_PACK_NOTIFICATION_CLICKED");
			if (Game.currentGameState != null)
			{
				Game.currentGameState.lastTimeNotificationWorldMapSpecialOfferClicked = DateTime.UtcNow.ToOADate ();
			}
			Initialize (saveparentMustActive);
		}

		public void OnChronoEnded()
		{
			Initialize (saveparentMustActive);
		}

		/// <summary>
		/// Only starter-ticket purchases that still have purchases left refresh the button.
		/// </summary>
		public void OnPurchaseEnded(string productId)
		{
			BankPurchasesDefinition bpd = BankManager.Instance.GetBankPurchaseDefinition (productId);
			if (bpd != null && bpd.bankCategory == (int)BankPurchasesCategory.StarterTicket)
			{
				SpecialOffer so = SpecialOfferManager.Instance.GetSpecialOffer (productId);
				if (SpecialOfferManager.Instance.GetRemainingAmount(so) > 0)
				{
					Initialize (saveparentMustActive);
				}
			}
		}

		private void Start()
		{
			// The flag stops the listener from being added twice and lets OnDestroy remove only a
			// listener that was added.
			if (!m_Registered)
			{
				GlobalEvents.AddListener<string> (GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnPurchaseEnded);
				m_Registered = true;
			}
		}

		private void OnDestroy()
		{
			if (m_Registered)
			{
				GlobalEvents.RemoveListener<string> (GlobalEventsIds.GEVENT_PURCHASE_COMPLETE, OnPurchaseEnded);
			}
		}

	}
}
