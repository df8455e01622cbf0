namespace LorriTra._GameConfiguration
{
	using LorriTra.DataModel;
	using System.Collections;
	using System.IO;
	using UnityEngine;

	[System.Serializable]
	public class LiveOpsBundle
	{
		enum BundleDownloadState
		{
			NotStarted,
			InProgress,
			Completed,
			Error
		}
		
		[SerializeField]
		private LiveOpsConfigurationBundle	m_LiveOpsBundleType;
		[SerializeField]
		private string 						m_BundleName;
		private string						m_UrlRoot;

		private int						m_LiveOpsBundleIngameEventType = -1;

		private string					m_BundleUrl = string.Empty;

		[SerializeField]
		private string					m_BundleFileName;

		private string					m_BundleFilePath = string.Empty;

		private const string m_BundleDirectory = "SaveBundles";

		private string					m_BundleSubDirectory = string.Empty;

		[SerializeField]
		private bool					m_UseSpriteBundleUrlRool;

		private WWW							m_WebRequest;		
		private AssetBundle					m_AssetBundle;
		private string						m_AssetName;
		
		private BundleDownloadState	m_BundleDownloadState;

		public LiveOpsBundle(LiveOpsConfigurationBundle bundleType, int eventId, string bundleName, string bundleFileName)
		{
			m_LiveOpsBundleType = bundleType;
			m_LiveOpsBundleIngameEventType = eventId;
			m_BundleName = bundleName;
			m_BundleFileName = bundleFileName;
		}

		public LiveOpsConfigurationBundle	LiveOpsBundleType { get { return m_LiveOpsBundleType; } }
		public int							LiveOpsBundleIngameEventType { get { return m_LiveOpsBundleIngameEventType; } }
		public string						bundleSubDirectory { get { return m_BundleSubDirectory; } set { m_BundleSubDirectory = value; } }
		public bool							UseSpriteBundleUrlRool { get { return m_UseSpriteBundleUrlRool; } }
		public AssetBundle					AssetBundle { get { return m_AssetBundle; } }
		public string						AssetName { get { return m_AssetName; } set { m_AssetName = value; } }

		/// <summary>
		/// Gets the bundle file path.
		/// </summary>
		/// <returns>The bundle file path.</returns>
		public string GetBundleFilePath()
		{
			if (string.IsNullOrEmpty(m_BundleFilePath))
			{
				var curDir = Path.Combine(Application.persistentDataPath, m_BundleDirectory);
				if (!Directory.Exists(curDir)) Directory.CreateDirectory(curDir);			

				if (m_BundleSubDirectory != null && m_BundleSubDirectory != string.Empty)
				{					
					curDir = Path.Combine(curDir, m_BundleSubDirectory);
					if (!Directory.Exists(curDir)) Directory.CreateDirectory(curDir);		
				}

				m_BundleFilePath = Path.Combine(curDir, m_BundleFileName);
			}
			return m_BundleFilePath;
		}

		public void SetBundleUrlRoot(string urlRoot)
		{
			m_UrlRoot = urlRoot;
		}
		
		/// <summary>
		/// Gets the bundle URL.
		/// </summary>
		/// <returns>The bundle URL.</returns>
		public string GetBundleUrl()
		{
			if (string.IsNullOrEmpty(m_UrlRoot))
			{
				Debug.LogError("LiveOpsBundle> Nor URL Root was set for this bundle " + LiveOpsBundleType + "(" + LiveOpsBundleIngameEventType + ")");
			}

			if (string.IsNullOrEmpty(m_BundleUrl))
			{
				#if UNITY_ANDROID
				var liveOpsOS = LiveOpsOS.ANDROID;
				#else
				var liveOpsOS = LiveOpsOS.IOS;
				#endif

				switch(liveOpsOS)
				{
					case LiveOpsOS.ANDROID: m_BundleUrl = m_UrlRoot + m_BundleName + "_ANDROID"; break;
					case LiveOpsOS.IOS: 	m_BundleUrl = m_UrlRoot + m_BundleName + "_IOS"; break;
				}
			}
			return m_BundleUrl;
		}

		/// <summary>
		/// Determines if the LiveOpsBundle download state is Completed.
		/// </summary>
		/// <returns><c>true</c> if LiveOpsBundle instance download state is Completed; otherwise, <c>false</c>.</returns>
		public bool IsDownloadCompleted()
		{
			return m_BundleDownloadState == BundleDownloadState.Completed;
		}

		/// <summary>
		/// Determines if the LiveOpsBundle download state is Error.
		/// </summary>
		/// <returns><c>true</c> if LiveOpsBundle instance download state is Error; otherwise, <c>false</c>.</returns>
		public bool IsDownloadFailed()
		{
			return m_BundleDownloadState == BundleDownloadState.Error;
		}

		/// <summary>
		/// Determines if LiveOpsBundle AssetBundle is not null.
		/// </summary>
		/// <returns><c>true</c> if LiveOpsBundle AssetBundle instance is not null; otherwise, <c>false</c>.</returns>
		public bool IsBundleValid()
		{
			return AssetBundle != null;
		}

		/// <summary>
		/// Unloads the bundle.
		/// </summary>
		public void UnloadBundle()
		{
			
			if (m_AssetBundle != null)
			{
				m_AssetBundle.Unload(false);
				m_AssetBundle = null;
				m_WebRequest = null;
			}
		}

		/// <summary>
		/// Downloads and cache bundle.
		/// </summary>
		/// <returns>The and cache bundle.</returns>
		public IEnumerator DownloadAndCacheBundle()
		{
			if (m_AssetBundle != null)
			{
				m_AssetBundle.Unload(false);
				m_AssetBundle = null;
			}

			if (m_WebRequest != null)
			{
				m_WebRequest.Dispose();
				m_WebRequest = null;
			}

			++PersistentData.Instance.DownloadedAssetBundlesCount;
			m_BundleDownloadState = BundleDownloadState.InProgress;

			// Wait for the Caching system to be ready
			while (!Caching.ready)
			{
				yield return null;
			}

			Caching.CleanCache();

			m_WebRequest = new WWW (GetBundleUrl());
			yield return m_WebRequest;

			if (m_WebRequest != null && m_WebRequest.error != null)
			{
				m_BundleDownloadState = BundleDownloadState.Error;
				m_AssetBundle = null;
				yield break;
			}
			m_BundleDownloadState = BundleDownloadState.Completed;
		}

		/// <summary>
		/// Writes and use bundle.
		/// </summary>
		public void WriteAndUseBundle()
		{
			var assetBundle = m_WebRequest.assetBundle;
			DeleteSavedBundle();

			try
			{
				FileStream fs = File.Create(GetBundleFilePath());	
				fs.Write(m_WebRequest.bytes, 0, m_WebRequest.bytes.Length);
				fs.Close();

				m_AssetBundle = assetBundle;
			}
			catch
			{
				m_WebRequest = null;
				m_AssetBundle = null;
				DeleteSavedBundle();
			}
		}

		/// <summary>
		/// Loads the bundle from save.
		/// </summary>
		public void LoadBundleFromSave()
		{
			if (m_AssetBundle != null)
			{
				m_AssetBundle.Unload(false);
				m_AssetBundle = null;
			}

			if (File.Exists(GetBundleFilePath()))
			{
				try
				{
					var assetBundle = AssetBundle.LoadFromFile(GetBundleFilePath());
					m_AssetBundle = assetBundle;
				}
				catch
				{
					DeleteSavedBundle();
					m_AssetBundle = null;
				}
			}
			else
			{
				m_AssetBundle = null;
			}
		}
		
		public void DeleteSavedBundle()
		{
			if (File.Exists(GetBundleFilePath()))
			{
				File.Delete(GetBundleFilePath());
			}
		}

		public float GetDownloadProgress()
		{
			if (m_WebRequest != null)
			{
				return m_WebRequest.progress;
			}
			return 0f;
		}
	}
}
