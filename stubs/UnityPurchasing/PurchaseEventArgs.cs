// Stand-in for Unity Purchasing's UnityEngine.Purchasing.PurchaseEventArgs: a paid purchase handed to IStoreListener.ProcessPurchase.
namespace UnityEngine.Purchasing
{
    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; private set; }
    }
}
