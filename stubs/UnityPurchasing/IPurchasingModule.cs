// Stand-in for Unity Purchasing's UnityEngine.Purchasing.Extension.IPurchasingModule: a store module given to ConfigurationBuilder.
namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule
    {
    }
}
