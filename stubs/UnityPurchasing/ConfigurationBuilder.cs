// Stand-in for Unity Purchasing's UnityEngine.Purchasing.ConfigurationBuilder: the products that UnityPurchasing.Initialize sets the store up with.
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public class ConfigurationBuilder
    {
        readonly List<ProductDefinition> m_Products = new List<ProductDefinition>();

        ConfigurationBuilder()
        {
        }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        internal List<ProductDefinition> products
        {
            get { return m_Products; }
        }

        /// <summary>Adds the product, once per id.</summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            if (!m_Products.Exists(p => p.id == id))
            {
                m_Products.Add(new ProductDefinition(id, type));
            }
            return this;
        }
    }
}
