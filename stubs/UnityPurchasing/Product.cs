// Stand-in for Unity Purchasing's UnityEngine.Purchasing.Product: a product of the store, with the transaction of its last purchase.
namespace UnityEngine.Purchasing
{
    public class Product
    {
        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
            metadata = new ProductMetadata();
        }

        public ProductDefinition definition { get; private set; }

        public ProductMetadata metadata { get; private set; }

        /// <summary>Null until a purchase of it is delivered.</summary>
        public string transactionID { get; internal set; }

        /// <summary>The delivered purchase's receipt as JSON (store, transaction id, product id); null until then.</summary>
        public string receipt { get; internal set; }
    }
}
