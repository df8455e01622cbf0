// Stand-in for Unity Purchasing's store controller behind IStoreController: the store account; it holds only purchases that a test let through.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    /// <summary>Purchases answer at once through the listener; a declined payment reaches OnPurchaseFailed.</summary>
    internal sealed class StoreController : IStoreController, IExtensionProvider
    {
        /// <summary>What the store account holds: non-consumables bought, and consumables not yet finished.</summary>
        static readonly List<Purchase> s_Purchases = new List<Purchase>();

        readonly IStoreListener m_Listener;

        internal StoreController(IStoreListener listener, List<ProductDefinition> definitions)
        {
            m_Listener = listener;
            products = new ProductCollection(definitions.ConvertAll(d => new Product(d)));
        }

        public ProductCollection products { get; private set; }

        public void InitiatePurchase(Product product)
        {
            if (product == null || products.WithID(product.definition.id) != product)
            {
                m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
            }
            else if (!UnityPurchasing.TestPaymentsAccepted)
            {
                m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
            else
            {
                Purchase purchase = new Purchase(product.definition, Guid.NewGuid().ToString("N"));
                s_Purchases.Add(purchase);
                Deliver(purchase);
            }
        }

        public void ConfirmPendingPurchase(Product product)
        {
            Purchase purchase = s_Purchases.Find(p => p.TransactionId == product.transactionID);
            if (purchase != null)
            {
                Finish(purchase);
            }
        }

        internal void DeliverUnfinished()
        {
            foreach (Purchase purchase in s_Purchases.ToArray())
            {
                if (!UnityPurchasing.IsLogged(purchase.TransactionId) && products.WithID(purchase.Definition.id) != null)
                {
                    Deliver(purchase);
                }
            }
        }

        void Deliver(Purchase purchase)
        {
            Product product = products.WithID(purchase.Definition.id);
            product.transactionID = purchase.TransactionId;
            product.receipt = Receipt(purchase);
            if (m_Listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Complete)
            {
                Finish(purchase);
            }
        }

        /// <summary>True for the receipt of a purchase that the store account holds (paid, and not yet finished if consumable).</summary>
        internal static bool Holds(string receipt)
        {
            return s_Purchases.Exists(p => Receipt(p) == receipt);
        }

        /// <summary>A purchase's receipt as JSON (store, transaction id, product id).</summary>
        static string Receipt(Purchase purchase)
        {
            return "{\"Store\":\"StandIn\",\"TransactionID\":\"" + purchase.TransactionId + "\",\"Payload\":\"" + purchase.Definition.id + "\"}";
        }

        /// <summary>Logs the transaction; a consumable is used up and leaves the account.</summary>
        static void Finish(Purchase purchase)
        {
            UnityPurchasing.Log(purchase.TransactionId);
            if (purchase.Definition.type == ProductType.Consumable)
            {
                s_Purchases.Remove(purchase);
            }
        }

        sealed class Purchase
        {
            internal Purchase(ProductDefinition definition, string transactionId)
            {
                Definition = definition;
                TransactionId = transactionId;
            }

            internal ProductDefinition Definition { get; private set; }

            internal string TransactionId { get; private set; }
        }
    }
}
