// Stand-in for the Unity engine's UnityEngine.AssetBundleRequest and AssetBundleCreateRequest: asynchronous asset and bundle loads (finished at once).
namespace UnityEngine
{
    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }
}
