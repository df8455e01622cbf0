using System.Collections;
using UnityEngine;

public class DownloadBundle : MonoBehaviour {

	public string	BundleURL;
	public int		version;

	// Use this for initialization
	void Awake () {
		// The download starts once, when this component wakes.
		StartCoroutine(DownloadAndCache());
	}

	IEnumerator DownloadAndCache ()
	{
		// Wait for the Caching system to be ready
		while (!Caching.ready)
			yield return null;

		// Load the AssetBundle file from Cache if it exists with the same version or download and store it in the cache
		using(WWW www = WWW.LoadFromCacheOrDownload (BundleURL, version))
		{
			// A cached copy is used only if it matches both BundleURL and version. Otherwise the
			// bundle is downloaded again.
			yield return www;
			if (www.error != null)
				throw new System.Exception("WWW download had an error:" + www.error);
			// If the request has an error, the exception above ends the coroutine before this
			// line.
			AssetBundle bundle = www.assetBundle;


			// Unload the AssetBundles compressed contents to conserve memory
			bundle.Unload(false);
			
		} // memory is freed from the web stream (www.Dispose() gets called implicitly)
	}
}
