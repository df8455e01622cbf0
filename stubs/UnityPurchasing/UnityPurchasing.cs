// Stand-in for Unity Purchasing's UnityEngine.Purchasing.UnityPurchasing: sets up the store; every payment is declined unless a test sets TestPaymentsAccepted.
// It also stands in for the store's receipt validation that the game's IAP server asks for (ValidateReceipt).
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        static readonly HashSet<string> s_TransactionLog = new HashSet<string>();

        /// <summary>
        /// For tests only: while true, the store takes payments and delivers purchases; false (the default) declines
        /// every payment.
        /// </summary>
        public static bool TestPaymentsAccepted { get; set; }

        /// <summary>
        /// Sets the store up with the builder's products and answers at once: OnInitialized, then ProcessPurchase
        /// for each purchase that the store still holds and the transaction log does not (non-consumables owned,
        /// purchases left pending). With no products it fails.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.products.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            StoreController controller = new StoreController(listener, builder.products);
            listener.OnInitialized(controller, controller);
            controller.DeliverUnfinished();
        }

        /// <summary>Forgets the finished transactions, so the next Initialize delivers the owned non-consumables again.</summary>
        public static void ClearTransactionLog()
        {
            s_TransactionLog.Clear();
        }

        /// <summary>
        /// The store's answer to a receipt posted for validation (a form with a "receipt" field): {"code":"SUCCESS"} for the
        /// receipt of a paid purchase that the store account holds, else the error code. False when the form holds no receipt.
        /// </summary>
        internal static bool ValidateReceipt(WWWForm form, out byte[] answer)
        {
            object field;
            form.fields.TryGetValue("receipt", out field);
            string receipt = field as string;
            string json = receipt == null ? null : StoreController.Holds(receipt) ? "{\"code\":\"SUCCESS\"}" : "{\"code\":\"ERROR\",\"content\":\"invalid receipt\"}";
            answer = json == null ? new byte[0] : Encoding.UTF8.GetBytes(json);
            return json != null;
        }

        internal static bool IsLogged(string transactionId)
        {
            return s_TransactionLog.Contains(transactionId);
        }

        internal static void Log(string transactionId)
        {
            s_TransactionLog.Add(transactionId);
        }
    }
}
