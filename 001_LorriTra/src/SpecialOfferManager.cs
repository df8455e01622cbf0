using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using SpecialOfferHistory = LorriTra.DataModel.PlayerProfile.Inventory.SpecialOfferHistory;
using TimeSeenSpecialOffer = LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer;

namespace LorriTra
{
	/// <summary>
	/// Special offers of the bank: which ones the player may buy now, how many purchases are left
	/// and when each one ends. Purchases and popup displays are kept in the player's inventory
	/// under the offer's full id (offer id joined to its campaign id), so a new campaign of an
	/// offer starts afresh.
	/// </summary>
	public class SpecialOfferManager
	{
		private static SpecialOfferManager m_Instance = null;

		/// <summary>The save whose offers the manager holds: another save loaded (a new career, a save applied) is read again.</summary>
		private GameState m_InitializedFrom;

		private Dictionary<string, SpecialOfferHistory> m_SpecialOffers = new Dictionary<string, SpecialOfferHistory>();

		/// <summary>
		/// Created on first access and initialized once a game state exists.
		/// </summary>
		public static SpecialOfferManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new SpecialOfferManager();
				}
				if (Game.currentGameState != null && m_Instance.m_InitializedFrom != Game.currentGameState)
				{
					m_Instance.Initialize();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// History of each offer, by full id.
		/// </summary>
		public Dictionary<string, SpecialOfferHistory> SpecialOffers
		{
			get { return m_SpecialOffers; }
		}

		/// <summary>
		/// Reads the offer history of the save, then adds an entry, in the save too, for each
		/// enabled offer it does not hold yet. Running it again rebuilds the dictionary.
		/// </summary>
		public void Initialize()
		{
			m_SpecialOffers.Clear();
			if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null
				|| Game.currentGameState.playerProfileDB.player == null || Game.currentGameState.playerProfileDB.player.inventory == null)
			{
				return;
			}

			List<SpecialOfferHistory> history = Game.currentGameState.playerProfileDB.player.inventory.listIDSpecialOffersBought;
			foreach (SpecialOfferHistory offerHistory in history)
			{
				string fullId = GetFullSpecialOfferId(offerHistory.idSpecialOffer, offerHistory.offerCampaignId);
				if (!m_SpecialOffers.ContainsKey(fullId))
				{
					m_SpecialOffers.Add(fullId, offerHistory);
				}
			}

			if (GameConfiguration.isAvailable && GameConfiguration.specialOfferObject != null)
			{
				foreach (SpecialOffer offer in GameConfiguration.specialOfferObject.definitions)
				{
					string fullId = GetFullSpecialOfferId(offer);
					if (offer.isEnabled == 1 && !m_SpecialOffers.ContainsKey(fullId))
					{
						SpecialOfferHistory offerHistory = new SpecialOfferHistory();
						offerHistory.idSpecialOffer = offer.offerUniqueID;
						offerHistory.offerCampaignId = offer.offerCampaignId;
						offerHistory.numberTimeBought = 0;
						offerHistory.popUpDisplayedOnce = false;
						history.Add(offerHistory);
						m_SpecialOffers.Add(fullId, offerHistory);
					}
				}
			}
			m_InitializedFrom = Game.currentGameState;
		}

		public string GetFullSpecialOfferId(SpecialOffer offer)
		{
			return offer != null ? GetFullSpecialOfferId(offer.offerUniqueID, offer.offerCampaignId) : string.Empty;
		}

		/// <summary>
		/// The offer for a raw or a full id. Among several campaigns of one raw id, an available
		/// one is preferred.
		/// </summary>
		public SpecialOffer GetSpecialOffer(string offerId)
		{
			if (!GameConfiguration.isAvailable || GameConfiguration.specialOfferObject == null)
			{
				return null;
			}

			SpecialOffer firstMatch = null;
			foreach (SpecialOffer offer in GameConfiguration.specialOfferObject.definitions)
			{
				if (GetFullSpecialOfferId(offer) == offerId)
				{
					return offer;
				}
				if (offer.offerUniqueID == offerId)
				{
					if (IsSpecialOfferAvailable(offer))
					{
						return offer;
					}
					if (firstMatch == null)
					{
						firstMatch = offer;
					}
				}
			}
			return firstMatch;
		}

		public bool IsSpecialOfferAvailable(string offerId)
		{
			return IsSpecialOfferAvailable(GetSpecialOffer(offerId));
		}

		/// <summary>
		/// An offer is available when enabled, inside its season and week window and its rank
		/// window (a bound of 0 or less is no bound), with purchases left and a player whose in-app
		/// spending lies in its range. Push notification checks skip the real-time window, so
		/// coming offers pass too.
		/// </summary>
		public bool IsSpecialOfferAvailable(SpecialOffer offer, bool checkPushNotif = false)
		{
			if (offer == null || offer.isEnabled != 1 || Game.currentGameState == null || Game.currentGameState.playerProfileDB == null)
			{
				return false;
			}

			int now = Game.currentGameState.currentSeason * DorrobexConstants.SeasonFactor + Game.currentGameState.currentWeek;
			if (offer.firstAvailableYear > 0 && now < offer.firstAvailableYear * DorrobexConstants.SeasonFactor + offer.firstAvailableWeek)
			{
				return false;
			}
			if (offer.lastAvailableYear > 0 && now > offer.lastAvailableYear * DorrobexConstants.SeasonFactor + offer.lastAvailableWeek)
			{
				return false;
			}

			// A lower rank number is a better rank: the player's rank must lie between
			// lastAvailableRank and firstAvailableRank.
			int rank = Game.currentGameState.playerProfileDB.player.gameplay.rank;
			if (offer.firstAvailableRank > 0 && rank > offer.firstAvailableRank)
			{
				return false;
			}
			if (offer.lastAvailableRank > 0 && rank < offer.lastAvailableRank)
			{
				return false;
			}

			float spent = Game.currentGameState.amountPaidInApp;
			if (spent < offer.minAmountSpend || (offer.maxAmountSpend > 0 && spent > offer.maxAmountSpend))
			{
				return false;
			}

			if (GetRemainingAmount(offer) <= 0)
			{
				return false;
			}

			if (checkPushNotif)
			{
				return true;
			}

			TimeLimit timeLimit = GetTimeSpecialOffer(offer);
			DateTime currentTime = GetCurrentTime(offer);
			return currentTime >= timeLimit.startDate && currentTime < timeLimit.endDate;
		}

		/// <summary>
		/// Purchases left: maxAmount minus the purchases of this campaign.
		/// </summary>
		public int GetRemainingAmount(SpecialOffer offer)
		{
			if (offer == null)
			{
				return 0;
			}
			SpecialOfferHistory offerHistory;
			int bought = m_SpecialOffers.TryGetValue(GetFullSpecialOfferId(offer), out offerHistory) ? offerHistory.numberTimeBought : 0;
			return Math.Max(0, offer.maxAmount - bought);
		}

		public bool IsStarterOffer(string offerId)
		{
			SpecialOffer offer = GetSpecialOffer(offerId);
			return offer != null && offer.isStartOffer == 1;
		}

		/// <summary>
		/// The window of an offer, in its time reference. An offer with a start date runs from it;
		/// one without runs from when the player first saw it (from now if not seen yet). It lasts
		/// timeDuration seconds.
		/// </summary>
		public TimeLimit GetTimeSpecialOffer(SpecialOffer offer)
		{
			DateTime start;
			if (offer.startDate > 0)
			{
				start = DateTime.FromOADate(offer.startDate);
			}
			else
			{
				TimeSeenSpecialOffer firstSeen = GetFirstSeen(offer);
				start = firstSeen != null ? DateTime.FromOADate(firstSeen.seenTime) : GetCurrentTime(offer);
			}
			return new TimeLimit(start, start.AddSeconds(offer.timeDuration));
		}

		/// <summary>
		/// Start times of the offer before the limit; offers do not recur, so at most one.
		/// </summary>
		public List<DateTime> GetTimesThisSpecialOffer(SpecialOffer offer, DateTime maxDateWatched)
		{
			List<DateTime> times = new List<DateTime>();
			DateTime start = GetTimeSpecialOffer(offer).startDate;
			if (start < maxDateWatched)
			{
				times.Add(start);
			}
			return times;
		}

		/// <summary>
		/// Records the first time the player saw this campaign of the offer; it starts the window
		/// of offers without a start date.
		/// </summary>
		public void SpecialOfferHasBeenSeen(SpecialOffer offer)
		{
			if (offer == null || GetFirstSeen(offer) != null || Game.currentGameState == null)
			{
				return;
			}
			TimeSeenSpecialOffer seen = new TimeSeenSpecialOffer();
			seen.idSpecialOffer = offer.offerUniqueID;
			seen.offerCampaignId = offer.offerCampaignId;
			seen.seenTime = GetCurrentTime(offer).ToOADate();
			Game.currentGameState.playerProfileDB.player.inventory.listTimeFirstSeenSpecialOffer.Add(seen);
		}

		/// <summary>
		/// The raw id of the available offer with the highest display priority whose popup was not
		/// shown yet; empty when there is none.
		/// </summary>
		public string GetToDisplaySpecialOfferId()
		{
			SpecialOffer best = null;
			foreach (SpecialOffer offer in GetAvailableOffers())
			{
				SpecialOfferHistory offerHistory;
				if (m_SpecialOffers.TryGetValue(GetFullSpecialOfferId(offer), out offerHistory) && !offerHistory.popUpDisplayedOnce
					&& (best == null || offer.displayPriority > best.displayPriority))
				{
					best = offer;
				}
			}
			return best != null ? best.offerUniqueID : string.Empty;
		}

		/// <summary>
		/// Number of offers available now, shown on the world map badge.
		/// </summary>
		public int GetIngameNotificationCount()
		{
			return GetAvailableOffers().Count;
		}

		/// <summary>
		/// The available offer that ends first; null when none is available.
		/// </summary>
		public SpecialOffer GetNextEndedOffer()
		{
			SpecialOffer next = null;
			DateTime nextEnd = DateTime.MaxValue;
			foreach (SpecialOffer offer in GetAvailableOffers())
			{
				DateTime end = GetTimeSpecialOffer(offer).endDate;
				if (end < nextEnd)
				{
					next = offer;
					nextEnd = end;
				}
			}
			return next;
		}

		/// <summary>
		/// Debug: every popup may show again.
		/// </summary>
		public void ResetSpecialOffersDisplayed()
		{
			foreach (SpecialOfferHistory offerHistory in m_SpecialOffers.Values)
			{
				offerHistory.popUpDisplayedOnce = false;
			}
		}

		private List<SpecialOffer> GetAvailableOffers()
		{
			List<SpecialOffer> offers = new List<SpecialOffer>();
			if (GameConfiguration.isAvailable && GameConfiguration.specialOfferObject != null)
			{
				foreach (SpecialOffer offer in GameConfiguration.specialOfferObject.definitions)
				{
					if (IsSpecialOfferAvailable(offer))
					{
						offers.Add(offer);
					}
				}
			}
			return offers;
		}

		private TimeSeenSpecialOffer GetFirstSeen(SpecialOffer offer)
		{
			if (Game.currentGameState == null)
			{
				return null;
			}
			foreach (TimeSeenSpecialOffer seen in Game.currentGameState.playerProfileDB.player.inventory.listTimeFirstSeenSpecialOffer)
			{
				if (seen.idSpecialOffer == offer.offerUniqueID && seen.offerCampaignId == offer.offerCampaignId)
				{
					return seen;
				}
			}
			return null;
		}

		/// <summary>
		/// Offers on the local time reference run on the device's clock, the others on UTC.
		/// </summary>
		private DateTime GetCurrentTime(SpecialOffer offer)
		{
			return offer.timeReference == (int)TimeSpecialOfferReference.Local ? DateTime.Now : DateTime.UtcNow;
		}

		private string GetFullSpecialOfferId(string offerId, string campaignId)
		{
			return offerId + campaignId;
		}
	}
}
