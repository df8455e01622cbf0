// Stand-in for Tapjoy SDK's Tapjoy.Tapjoy: the offerwall service, offline: no offer can be completed, so no currency is earned.
using System;
using UnityEngine;

namespace Tapjoy
{
    /// <summary>The player's offerwall currency is kept on this device; it only grows when an offer is completed.</summary>
    public static class Tapjoy
    {
        static int s_Balance;

        internal static bool IsConnected { get; private set; }

        /// <summary>Raised when an offer's currency is credited; never here, as no offer is completed offline.</summary>
        public static event Action<string, int> OnEarnedCurrency;

        public static void Connect()
        {
            IsConnected = true;
        }

        /// <summary>Spends up to the balance; a larger amount is refused.</summary>
        public static void SpendCurrency(int amount)
        {
            if (amount > s_Balance)
            {
                Debug.LogWarning("Tapjoy> cannot spend " + amount + ", balance is " + s_Balance);
                return;
            }
            s_Balance -= amount;
        }

        public static void GetCurrencyBalance()
        {
            Debug.Log("Tapjoy> currency balance: " + s_Balance);
        }
    }
}
