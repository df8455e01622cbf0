// Stand-in for Unity Purchasing's UnityEngine.Purchasing.IExtensionProvider: the store-specific extensions; this store has none.
namespace UnityEngine.Purchasing
{
    public interface IExtensionProvider
    {
    }
}
