// Stand-in for Unity Purchasing's UnityEngine.Purchasing.StandardPurchasingModule: the platform's store module (here the stand-in store of UnityPurchasing).
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule s_Instance = new StandardPurchasingModule();

        StandardPurchasingModule()
        {
        }

        public static StandardPurchasingModule Instance()
        {
            return s_Instance;
        }
    }
}
