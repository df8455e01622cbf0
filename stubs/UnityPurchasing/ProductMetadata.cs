// Stand-in for Unity Purchasing's UnityEngine.Purchasing.ProductMetadata: a product's price as the store shows it; no store is reached here, so it has none.
namespace UnityEngine.Purchasing
{
    public class ProductMetadata
    {
        internal ProductMetadata()
        {
            isoCurrencyCode = string.Empty;
        }

        public decimal localizedPrice { get; private set; }

        public string isoCurrencyCode { get; private set; }
    }
}
