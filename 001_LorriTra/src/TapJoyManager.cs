using Tapjoy;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// The Tapjoy offerwall: connection, the offerwall placement, and the virtual currency the
	/// player earns on it, which OfferWallManager credits.
	/// </summary>
	public class TapJoyManager
	{
		private const string m_OfferwallPlacementName = "Offerwall";

		private static TapJoyManager m_Instance = null;

		private TJPlacement m_OfferwallPlacement;
		private bool m_Connected = false;

		public static TapJoyManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new TapJoyManager();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Connects once and listens for the currency earned on the offerwall.
		/// </summary>
		public void Connect()
		{
			if (m_Connected)
			{
				return;
			}
			m_Connected = true;
			Tapjoy.Tapjoy.OnEarnedCurrency += OnEarnedCurrency;
			Tapjoy.Tapjoy.Connect();
		}

		/// <summary>
		/// Asks the content of the offerwall placement.
		/// </summary>
		public void PreparePlacement()
		{
			if (m_OfferwallPlacement == null)
			{
				m_OfferwallPlacement = TJPlacement.CreatePlacement(m_OfferwallPlacementName);
			}
			m_OfferwallPlacement.RequestContent();
		}

		/// <summary>
		/// Shows the offerwall once its content is ready.
		/// </summary>
		public void DisplayPlacement()
		{
			if (m_OfferwallPlacement != null && m_OfferwallPlacement.IsContentReady())
			{
				m_OfferwallPlacement.ShowContent();
			}
			else
			{
				Debug.LogWarning("TapJoyManager> Offerwall content not ready");
			}
		}

		public void SpendCurrency(int amount)
		{
			Tapjoy.Tapjoy.SpendCurrency(amount);
		}

		public void GetBalance()
		{
			Tapjoy.Tapjoy.GetCurrencyBalance();
		}

		private void OnEarnedCurrency(string currencyName, int amount)
		{
			OfferWallManager.Instance.OnSCGained(amount);
		}
	}
}
