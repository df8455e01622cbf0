/*
 * Downloads, caches and loads live-ops asset bundles for in-game events and one persistent sprite
 * bundle, then feeds their sprite and audio dictionaries to the game. Callers register each event
 * with AddEventBundle, then either load it from disk with TryLoadBundleFromSave or start
 * DownloadAndLoadBundle. Downloads run as coroutines on the bundle objects, and Update polls them
 * each frame through a state machine. When PersistentData asks for persistent sprites, the event
 * download chains into the persistent one, and the reported progress is split in halves across the
 * two. InitializePersistentAssetsBundle decides at startup whether that persistent download is
 * needed.
 */
using UnityEngine;
using LorriTra._GameConfiguration;
using LorriTra._Sprites;
using System.Collections.Generic;
using LorriTra._Audio;
using LorriTra.DataModel;


namespace LorriTra
{
	public class LiveOpsIngameEventsManager : MonoBehaviour
	{
		/// <summary>
		/// Download states walked by Update. Waiting, AllDownloadsCompletedSuccess and
		/// DownloadFailed fall to the switch default, so the manager idles there until a new
		/// download is started.
		/// </summary>
		public enum LiveOpsIngameEventDownloadState
		{

			Waiting,
			EventBundleDownloadInProgress,
			StartPersistentSpritesDownload,
			PersistentSpritesDownloadInProgress,
			AllDownloadsCompletedSuccess,
			DownloadFailed,
		};


		/// <summary>
		/// Cached singleton reference, filled lazily by Instance.
		/// </summary>
		private static LiveOpsIngameEventsManager m_Instance = null;

		bool m_Initialized = false;

		/// <summary>
		/// Assigned in the inspector; the same bundle object is loaded from save at startup and
		/// reused for the persistent download.
		/// </summary>
		[SerializeField]
		private LiveOpsBundle m_PersistentSpriteBundle;
		/// <summary>
		/// Event bundle whose download Update is polling; null when none is running, which is what
		/// lets DownloadAndLoadBundle accept a new request.
		/// </summary>
		private LiveOpsBundle m_CurrentBundleInDownload;
		/// <summary>
		/// Overall progress in the 0..1 range, returned by GetDownloadProgress.
		/// </summary>
		private float m_CurrentDownloadProgress;
		/// <summary>
		/// Set by DownloadPersistentSprites so that persistent progress is reported on the full
		/// 0..1 range instead of the upper half.
		/// </summary>
		private bool m_PersistentBundleSoloDownload;
		
		/// <summary>
		/// These four dictionaries are keyed by event id and filled together in AddEventBundle, so
		/// an id present in the bundle map also has asset names and a loaded flag.
		/// </summary>
		private Dictionary<int, LiveOpsBundle> m_LiveOpsBundles = new Dictionary<int, LiveOpsBundle>();
		private Dictionary<int, string> m_ToUseSpriteBundleAssetNameByEventId = new Dictionary<int, string>();
		private Dictionary<int, string> m_ToUseAudioBundleAssetNameByEventId = new Dictionary<int, string>();
		/// <summary>
		/// Flipped to true once the event's sprite dictionary has been loaded from its bundle.
		/// </summary>
		private Dictionary<int, bool> m_AssetLoadedByEventId = new Dictionary<int, bool>();

		private LiveOpsIngameEventDownloadState m_CurrentState;

		public bool Initialized
		{
			get
			{
				return m_Initialized;
			}
		}

		/// <summary>
		/// Looks up the scene object on first access and caches it. Returns null and logs an error
		/// while no LiveOpsIngameEventsManager exists in the scene, so callers must handle null.
		/// </summary>
		public static LiveOpsIngameEventsManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = FindObjectOfType(typeof(LiveOpsIngameEventsManager)) as LiveOpsIngameEventsManager;
					if (m_Instance == null)
					{
						Debug.LogError("LiveOpsIngameEventsManager> Cannot access LiveOpsIngameEventsManager, Not created yet.");
						return null;
					}
				}
				return m_Instance;
			}
		}

		public LiveOpsIngameEventDownloadState currentState
		{
			get { return m_CurrentState; }
		}

		/// <summary>
		/// Registers an event bundle with its download root and the names of the sprite and audio
		/// dictionary assets inside it. A second call with an id already registered changes nothing
		/// and only logs a warning. The audio name may be null or empty, in which case no audio is
		/// loaded for that event.
		/// </summary>
		public void AddEventBundle(int eventId, string bundleName, string bundleFileName, string bundleRootUrl, string spriteBundleAssetName, string audioBundleAssetName)
		{
			if (!m_LiveOpsBundles.ContainsKey(eventId))
			{
				LiveOpsBundle bundle = new LiveOpsBundle(LiveOpsConfigurationBundle.EventBundle, eventId, bundleName, bundleFileName);
				bundle.SetBundleUrlRoot(bundleRootUrl);
				m_LiveOpsBundles.Add(eventId, bundle);
				m_ToUseSpriteBundleAssetNameByEventId.Add(eventId, spriteBundleAssetName);
				m_ToUseAudioBundleAssetNameByEventId.Add(eventId, audioBundleAssetName);
				m_AssetLoadedByEventId.Add(eventId, false);
			}
			else
			{
				Debug.LogWarning("LiveOpsEventManager> Error can't add 2 bundles of the same type!");
			}
		}

		/// <summary>
		/// True only when the event is registered and its bundle file is already on disk. It loads
		/// nothing.
		/// </summary>
		public bool IsBundleExistant(int bundleTypeEventId)
		{
			if (m_LiveOpsBundles.ContainsKey(bundleTypeEventId) && System.IO.File.Exists(m_LiveOpsBundles[bundleTypeEventId].GetBundleFilePath()))
			{
				LogManager.DebugLog("LiveOpsIngameEventsManager> TryLoadBundleFromSave Valid : " + m_LiveOpsBundles[bundleTypeEventId].IsBundleValid(), "LiveOps", true);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Loads the saved bundle file and, when the result is valid, pushes its sprite and audio
		/// dictionaries into the game; LoadDataFromAssetBundle unloads the bundle afterwards.
		/// Returns false for unknown ids or invalid bundles.
		/// </summary>
		public bool TryLoadBundleFromSave(int bundleTypeEventId)
		{
			if (m_LiveOpsBundles.ContainsKey(bundleTypeEventId))
			{
				m_LiveOpsBundles[bundleTypeEventId].LoadBundleFromSave();
				LogManager.DebugLog("LiveOpsIngameEventsManager> TryLoadBundleFromSave Valid : " + m_LiveOpsBundles[bundleTypeEventId].IsBundleValid(), "LiveOps", true);
				if (m_LiveOpsBundles[bundleTypeEventId].IsBundleValid())
				{
					LoadDataFromAssetBundle(m_LiveOpsBundles[bundleTypeEventId]);
					return true;
				}
			}

			return false;
		}

		public bool IsBundleLoaded(int bundleTypeEventId)
		{
			if (m_LiveOpsBundles.ContainsKey(bundleTypeEventId))
			{
				return m_LiveOpsBundles[bundleTypeEventId].IsBundleValid();
			}
			return false;
		}
	
		/// <summary>
		/// Starts the download coroutine for a registered event and hands polling to Update by
		/// setting EventBundleDownloadInProgress. Update clears m_CurrentBundleInDownload when the
		/// download ends, which frees the slot for the next request.
		/// </summary>
		public void DownloadAndLoadBundle(int bundleTypeEventId)
		{
			if (m_LiveOpsBundles.ContainsKey(bundleTypeEventId))
			{
				if (m_CurrentBundleInDownload == null)
				{
					m_CurrentBundleInDownload = m_LiveOpsBundles[bundleTypeEventId];
				}
				else
				{
					Debug.LogError("LiveOpsEventManager> Error can't download 2 bundles at the same time!");
				}
			}

			if (m_CurrentBundleInDownload != null)
			{
				// Progress restarts at zero for each new download.
				m_CurrentDownloadProgress = 0.0f;

				LogManager.DebugLog("LiveOpsIngameEventsManager> DownloadAndLoadBundle start download for id : " + m_CurrentBundleInDownload.LiveOpsBundleIngameEventType, "LiveOps", true);

				StartCoroutine(m_CurrentBundleInDownload.DownloadAndCacheBundle());
				m_CurrentState = LiveOpsIngameEventDownloadState.EventBundleDownloadInProgress;
			}
			else
			{
				Debug.LogError("LiveOpsEventManager> Could not find bundle " + bundleTypeEventId + " in the list of bundles !");
			}
		}

		/// <summary>
		/// Polls the active download once per frame. Each state either waits, fails or advances, so
		/// the chain of event bundle, then persistent sprites, then success takes several frames.
		/// </summary>
		public void Update()
		{
			switch (m_CurrentState)
			{
				default:
					break;
				case LiveOpsIngameEventDownloadState.EventBundleDownloadInProgress:

					if (m_CurrentBundleInDownload != null)
					{
						// Failure is checked before completion, so a bundle that reports both goes
						// to DownloadFailed.
						if (m_CurrentBundleInDownload.IsDownloadFailed())
						{
							Debug.LogError("LiveOpsEventManager> Problem Could not download bundle id  : " + m_CurrentBundleInDownload.LiveOpsBundleType);
							m_CurrentBundleInDownload = null;
							m_CurrentState = LiveOpsIngameEventDownloadState.DownloadFailed;
						}
						else if (m_CurrentBundleInDownload.IsDownloadCompleted())
						{
							LogManager.DebugLog("LiveOpsIngameEventsManager> Bundle downloaded id : " + m_CurrentBundleInDownload.LiveOpsBundleIngameEventType, "LiveOps", true);

							// The bundle is written to disk and opened before the validity check.
							// An invalid bundle is logged, but the state machine still moves on.
							m_CurrentBundleInDownload.WriteAndUseBundle();
							
							if (m_CurrentBundleInDownload.IsBundleValid())
							{
								LoadDataFromAssetBundle(m_CurrentBundleInDownload);
							}
							else
							{
								Debug.LogError("LiveOpsEventManager> Problem with downloaded bundle ! (bundle invalid)");
							}
							m_CurrentBundleInDownload = null;
							
							// When persistent sprites are also pending, the event bundle counts as
							// the first half of the progress bar, and the next frame starts the
							// persistent download.
							if (PersistentData.Instance.MustDownloadPersistentSprites)
							{
								m_CurrentDownloadProgress = 0.5f;
								m_CurrentState = LiveOpsIngameEventDownloadState.StartPersistentSpritesDownload;
							}
							else
							{
								m_CurrentDownloadProgress = 1.0f;
                                //True if all download Done
								m_CurrentState = LiveOpsIngameEventDownloadState.AllDownloadsCompletedSuccess;
							}
						}
						else {
							// Halving maps the event download onto 0..0.5 when the persistent
							// bundle follows; for example, a raw progress of 0.6 is reported as
							// 0.3.
							m_CurrentDownloadProgress = m_CurrentBundleInDownload.GetDownloadProgress();
							if (PersistentData.Instance.MustDownloadPersistentSprites)
							{
								m_CurrentDownloadProgress /= 2.0f;
							}
						}

					}

				break;
				case LiveOpsIngameEventDownloadState.StartPersistentSpritesDownload:

					// Starting the coroutine and switching state in the same frame keeps this case
					// from launching the download twice.
					StartCoroutine(m_PersistentSpriteBundle.DownloadAndCacheBundle());
					m_CurrentState = LiveOpsIngameEventDownloadState.PersistentSpritesDownloadInProgress;

				break;
				case LiveOpsIngameEventDownloadState.PersistentSpritesDownloadInProgress:

					if (m_PersistentSpriteBundle.IsDownloadFailed())
					{
						Debug.LogError("LiveOpsEventManager> Problem Could not download persistent sprites bundle ");
						m_CurrentState = LiveOpsIngameEventDownloadState.DownloadFailed;
					}
					else if (m_PersistentSpriteBundle.IsDownloadCompleted())
					{
						LogManager.DebugLog("LiveOpsIngameEventsManager> Bundle persistent sprites downloaded!", "LiveOps", true);

						// Mirrors the event bundle path. The flag is cleared and progress set to 1
						// only when the bundle is valid, so an invalid download leaves
						// MustDownloadPersistentSprites set.
						m_PersistentSpriteBundle.WriteAndUseBundle();

						if (m_PersistentSpriteBundle.IsBundleValid())
						{
							LoadSpritesFromAssetBundle(m_PersistentSpriteBundle, "EventPersistentSpritesdefault-dictionary", true, true);
							
							PersistentData.Instance.MustDownloadPersistentSprites = false;
							m_CurrentDownloadProgress = 1.0f;

						}
						else
						{
							Debug.LogError("LiveOpsEventManager> Problem with persistent sprites downloaded bundle ! (bundle invalid)");
						}

						// Pushed whether or not the bundle was valid, and the state then becomes
						// success in both cases.
						GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_BUNDLE_PERSISTANT_DOWNLOADED,true);
						
						m_CurrentState = LiveOpsIngameEventDownloadState.AllDownloadsCompletedSuccess;
					}
					else {
						// Solo downloads use the raw progress; chained ones map it onto 0.5..1, so
						// a raw 0.4 becomes 0.5 + 0.2 = 0.7.
						m_CurrentDownloadProgress = m_PersistentBundleSoloDownload ? m_PersistentSpriteBundle.GetDownloadProgress() : 0.5f + (m_PersistentSpriteBundle.GetDownloadProgress() / 2.0f);
					}


				break;
			}
		}

		public float GetDownloadProgress()
		{
			return m_CurrentDownloadProgress;
		}


		/// <summary>
		/// Loads the event's sprite dictionary and, when an audio asset name was given, its audio
		/// dictionary, registering both with LoadableAssetDictionnaryManager as Event dictionaries.
		/// Both loads pass mustUnloadBundle false so the bundle stays open between them, and it is
		/// unloaded once at the end.
		/// </summary>
		void LoadDataFromAssetBundle(LiveOpsBundle assetBundle)
		{
			if (m_ToUseSpriteBundleAssetNameByEventId.ContainsKey(assetBundle.LiveOpsBundleIngameEventType))
			{
				// Event sprites pass replaceOldDictionary false, whereas the persistent bundle
				// passes true.
				SpriteDictionaryObject dico = LoadSpritesFromAssetBundle(assetBundle, m_ToUseSpriteBundleAssetNameByEventId[assetBundle.LiveOpsBundleIngameEventType], false, false);
				if (m_AssetLoadedByEventId.ContainsKey(assetBundle.LiveOpsBundleIngameEventType) && m_AssetLoadedByEventId[assetBundle.LiveOpsBundleIngameEventType] == false)
				{
					m_AssetLoadedByEventId[assetBundle.LiveOpsBundleIngameEventType] = true;
				}
				LoadableAssetDictionnaryManager.Instance.AddDictionnaryAsLoaded(dico, LoadableAssetDictionnaryManager.DictionnaryType.Event);
			}
			if (m_ToUseAudioBundleAssetNameByEventId.ContainsKey(assetBundle.LiveOpsBundleIngameEventType)
				&& !string.IsNullOrEmpty(m_ToUseAudioBundleAssetNameByEventId[assetBundle.LiveOpsBundleIngameEventType]))
			{
				AudioDictionaryObject dico = LoadAudiosFromAssetBundle(assetBundle, m_ToUseAudioBundleAssetNameByEventId[assetBundle.LiveOpsBundleIngameEventType], false);
				LoadableAssetDictionnaryManager.Instance.AddDictionnaryAsLoaded(dico, LoadableAssetDictionnaryManager.DictionnaryType.Event);
			}
			assetBundle.UnloadBundle();
		}

		/// <summary>
		/// Creates an empty SpriteDictionaryObject, lets the loader fill or replace it by
		/// reference, and hands its dictionary to the sprite system. A null result is logged and
		/// returned as null. Unloading the bundle is optional so callers can load several assets
		/// before closing it.
		/// </summary>
		SpriteDictionaryObject LoadSpritesFromAssetBundle(LiveOpsBundle assetBundle, string assetName, bool mustUnloadBundle = true, bool replaceOldDictionary = false)
		{
			SpriteDictionaryObject dictionnaryAsset = ScriptableObject.CreateInstance<SpriteDictionaryObject>() as SpriteDictionaryObject;

			global::Util.LoadAssetFromBundle<SpriteDictionaryObject>(assetBundle.AssetBundle, assetName, ref dictionnaryAsset);

			if (dictionnaryAsset != null)
			{
				LogManager.DebugLog("LiveOpsIngameEventsManager> Sprite dictionary loaded for type " + assetBundle.LiveOpsBundleType + "  - id : " + assetBundle.LiveOpsBundleIngameEventType, "LiveOps", true);
				
				LorriTra.Sprites.LoadDictionary(dictionnaryAsset.dictionary, replaceOldDictionary);
			}
			else
			{
				Debug.LogError("LiveOpsEventManager> Problem, could not load sprite dictionary from bundle!");
			}

			if (mustUnloadBundle)
			{
				assetBundle.UnloadBundle();
			}
			return dictionnaryAsset;
		}

		/// <summary>
		/// Audio counterpart of LoadSpritesFromAssetBundle, with the same by-reference load, null
		/// handling and optional unload.
		/// </summary>
		AudioDictionaryObject LoadAudiosFromAssetBundle(LiveOpsBundle assetBundle, string assetName, bool mustUnloadBundle = true)
		{
			AudioDictionaryObject dictionnaryAsset = ScriptableObject.CreateInstance<AudioDictionaryObject>() as AudioDictionaryObject;

			global::Util.LoadAssetFromBundle<AudioDictionaryObject>(assetBundle.AssetBundle, assetName, ref dictionnaryAsset);

			if (dictionnaryAsset != null)
			{
				LogManager.DebugLog("LiveOpsIngameEventsManager> Audio dictionary loaded for type " + assetBundle.LiveOpsBundleType + "  - id : " + assetBundle.LiveOpsBundleIngameEventType, "LiveOps", true);
				
				LorriTra.Audio.LoadDictionary(dictionnaryAsset.dictionary);
			}
			else
			{
				Debug.LogError("LiveOpsEventManager> Problem, could not load sprite dictionary from bundle!");
			}

			if (mustUnloadBundle)
			{
				assetBundle.UnloadBundle();
			}
		    return dictionnaryAsset;
		}

		/// <summary>
		/// Startup check of the persistent sprite bundle against the version held in
		/// PersistentData. With no saved bundle and known version data, a download is scheduled.
		/// With a saved bundle, its version table is read: an older confVersionCode schedules a
		/// download, but the saved sprites are still loaded meanwhile. For example, saved code 3
		/// against known code 5 sets the flag and loads the code-3 sprites. With no saved bundle
		/// and no version data, or with a saved bundle that has no version string, the flag is left
		/// unchanged and nothing is loaded.
		/// </summary>
		public void InitializePersistentAssetsBundle()
		{

			m_PersistentSpriteBundle.LoadBundleFromSave();
			string bundleConfVersion = null;

			if (m_PersistentSpriteBundle.AssetBundle == null && PersistentData.Instance.PersistentSpritesVersionInformationsFound)
			{
				m_PersistentSpriteBundle.SetBundleUrlRoot(PersistentData.Instance.PersistentSpritesBundleUrl);
				PersistentData.Instance.MustDownloadPersistentSprites = true;
			}
			else if (m_PersistentSpriteBundle.AssetBundle != null)
			{
				//Check version
				ConfigurationVersionTable table = (ConfigurationVersionTable)m_PersistentSpriteBundle.AssetBundle.LoadAsset("default.ConfigurationVersion.asset");
				// Only the first entry of the version table is used.
				if (table != null && table.configurationVersion != null && table.configurationVersion.Length > 0)
				{
					bundleConfVersion = table.configurationVersion[0].bundleVersion;
				}

				if (!string.IsNullOrEmpty(bundleConfVersion))
				{
					VersionId bundleConfVersionId = new VersionId(bundleConfVersion);

					// A download is scheduled only when the saved bundle is strictly older. Equal
					// or newer codes, or missing version data, clear the flag.
					if (PersistentData.Instance.PersistentSpritesVersionInformationsFound
						&& bundleConfVersionId.confVersionCode < PersistentData.Instance.PersistentSpritesVersion.confVersionCode)
					{
						m_PersistentSpriteBundle.SetBundleUrlRoot(PersistentData.Instance.PersistentSpritesBundleUrl);
						PersistentData.Instance.MustDownloadPersistentSprites = true;
					}
					else {
						PersistentData.Instance.MustDownloadPersistentSprites = false;
					}
					// Passes replaceOldDictionary true and unloads the bundle afterwards.
					LoadSpritesFromAssetBundle(m_PersistentSpriteBundle, "EventPersistentSpritesdefault-dictionary", true, true);

				}
			}

			// The settings notification is raised whenever a persistent download is still pending
			// after these checks.
			if (PersistentData.Instance.MustDownloadPersistentSprites)
			{
				InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.SettingsDownloadPersistentAssets, true);
				InGameNotificationManager.Instance.AddNotification(InGameNotificationZoneType.SettingsDownloadPersistentAssets, 1, true);
			}
		}


		/// <summary>
		/// Starts only the persistent download: Update picks up StartPersistentSpritesDownload on
		/// its next call, and progress is reported on the full 0..1 range.
		/// </summary>
		public void DownloadPersistentSprites()
		{
			m_PersistentBundleSoloDownload = true;
			m_CurrentState = LiveOpsIngameEventDownloadState.StartPersistentSpritesDownload;
		}
	}

}
