/*
 * Runs the boot-time live-ops sequence as a state machine that Update advances one step per frame.
 * It can ask the game server for segmentation data and config parameters, download the asset
 * bundles the server lists, and fetch a version-match bundle that decides whether newer
 * configuration bundles must be downloaded and loaded into configuration, localization and
 * sprites. Each network stage is timed by one shared stopwatch against m_TimeoutLiveops. A timeout
 * or bad data goes through TryFallbackToSavedBundle, which either reuses bundles saved on disk or
 * skips to loading the save. StartUpdate must run after OnEnable; async work reports back through
 * m_CurrentOperationDone, which the waiting states poll.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using LorriTra;
using LorriTra._I18N;
using LorriTra._Router;

using LorriTra.DataModel;
using LorriTra.Tennis;
using static LorriTra.DataModel.Tournament;

using LorriTra.DataModelView;
using static LorriTra.DataModel.GameState;
using static LorriTra.DataModel.GameStateLogs;
using ChestClass = LorriTra.DataModel.ChestClass;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;



using Facebook.Unity;
using Facebook.MiniJSON;
using LorriTra._GameConfiguration;
using static LorriTra.DataModel.PlayerProfile.Inventory;

namespace LorriTra._GameConfiguration
{
[ScriptOrder(-200)]
public class LiveOpsUpdateManager : MonoBehaviour {

	/// <summary>
	/// Address of the version-match bundle read by DownloadAndCacheMatchBundleVersion. The
	/// StartUpdate state appends a platform suffix, and a test suffix on listed test devices, to
	/// this field itself before the download starts.
	/// </summary>
	[SerializeField]
	private string BundleURL = "https://liveops.example/liveops/test/liveops"; // test server by default
	/// <summary>
	/// When this is false after StartUpdate, the server request and every download are skipped:
	/// fixed persistent-sprites values are set and the sequence jumps straight to LoadSaveGame.
	/// </summary>
	[SerializeField]
	private bool m_UseServerConfig = true;
	/// <summary>
	/// StartUpdate forces m_UseServerConfig to true when this is set or the build is not a debug
	/// build. Clearing m_UseServerConfig in the inspector therefore only has an effect in debug
	/// builds with this flag cleared.
	/// </summary>
	[SerializeField]
	private bool m_ForceUseServerConfigOnRelease = true;
	// CHANGELIST #78 : Triggers the retrocompatible mission update in Liveops if necessary
	// To update for every new release where we need a new mission between current version & new version
	// Version/Index table :
	// v0.1.872 => 1
	// v0.1.1067 => 2
	// v0.1.1135 => 3
	// v0.1.1359 => 4
	// v0.1.2004 => 5
	// v0.1.2433 => 6
	// v0.1.2624 => 7
	// v0.1.2722 => 8
	// v0.1.2945 => 9
	// v0.1.2986 => 10
	// v0.1.3102 => 11
	// v0.1.3343 => 12
	// v0.1.3563 => 13
	// v0.1.3856 => 14
	// v0.1.4138 => 15
	// v0.2.61 => 16
	// v0.2.169 => 17
	// v0.2.189 => 18
	// v0.2.263 => 19
	// v0.2.319 => 20
	// v0.2.329 => 21
	// v0.2.401 => 22
	// v0.2.474 => 23
	// v0.2.522 => 24
	// v0.2.588 => 25
	// v0.2.645 => 26
	// v0.2.649 => 27
	// v0.2.668 => 28
	// v0.2.720
	// v0.2.824
	// v0.2.904
	// v0.2.963
	// v0.2.1062
	// v0.2.1162
	// v0.2.1275
	// v0.2.1361
	// v0.2.1538
	// v0.2.2052
	// v0.2.2256
	// v0.2.2267
	// v0.2.2371
	// v0.2.2453
	// v0.2.2674
	// v0.2.2825
	// v0.2.2980
	// v0.2.3095
	// v0.2.3177
	// v0.2.3520
	public int m_ThisVersionIndexNPCUpdate = 27;


	// CHANGELIST #109: Define current liveops config states
	private enum LiveopsState
	{
		/// <summary>
		/// Set by OnEnable. While in this state Update only creates and starts a new stopwatch each
		/// frame, so timing really starts from whichever state StartUpdate chooses.
		/// </summary>
		WaitDisplay = 0,

		// Server update
		StartServerUpdate,
		ServerUpdateInProgress,

		/// <summary>
		/// Reached once the server reply has been handled. From here the server-listed bundles are
		/// compared with the files on disk, and only the missing ones are downloaded.
		/// </summary>
		StartServerBundlesDownload,
		ServerBundlesDownloadInProgress,

		// Bundles download
		StartUpdate,
		/// <summary>
		/// From StartUpdate to BundleDownloaded, each waiting state checks the shared stopwatch and
		/// calls TryFallbackToSavedBundle when m_TimeoutLiveops is exceeded.
		/// </summary>
		MatchVersionBundleDownloadInprogess,
		MatchVersionBundleDownloaded,
		GettingBundleUrl,
		BundleDownloadInProgress,
		BundleDownloaded,

		/// <summary>
		/// Every path ends up here: after a successful download, after a fallback, or directly when
		/// server config is off.
		/// </summary>
		LoadSaveGame,
		PostLoadSaveGame,
		UpdateNPCsInSave,
		InitializeAppRouter,

		/// <summary>
		/// Update leaves WaitCloudDownloadRetry unchanged and moves WaitCloudSaveAnswer to
		/// PostLoadSaveGame once the cloud manager reports that start-up loading is done.
		/// </summary>
		WaitCloudSaveAnswer,
		WaitCloudDownloadRetry,

		Done
	}

	// Retrocompatibility
	//v 0.1.2.2628 -> Clear LootPieceHistoryList of NPC (new system for in game events - for now 03/07/2017 Hedro Campaign)
	private static int _nbTimesNpcsLootpiecesNeedClear = 1;


	/// <summary>
	/// Inspector asset listing test devices by device identifier and advertising ID, with per-entry
	/// flags. The three test-device checks read it through m_ListDevicesDebug, which yields an
	/// empty array when no asset is assigned, so every check then returns false.
	/// </summary>
	[SerializeField]
	private TestDevicesObject m_ListDevicesDebugObject;
	/// <summary>
	/// Empty when no TestDevicesObject asset is assigned.
	/// </summary>
	private LorriTra.DataModel.TestDeviceUUID[] m_ListDevicesDebug
	{
		get {
			if (m_ListDevicesDebugObject != null)
			{
				return m_ListDevicesDebugObject.testDevices;
			}
			else
			{
				return new LorriTra.DataModel.TestDeviceUUID[0];
			}
		}
	}

	/// <summary>
	/// Current step of the machine, read by Update every frame. StartUpdate, OnEnable, Update and
	/// TryFallbackToSavedBundle assign it directly.
	/// </summary>
	private LiveopsState m_LiveopsCurrentState;
	private LiveopsState LiveopsCurrentState
	{
		get { return m_LiveopsCurrentState; }
		set
		{
			if (m_LiveopsCurrentState != value)
			{
				LogManager.DebugLog("Liveops> Switching State : " + m_LiveopsCurrentState.ToString() + " > " + value.ToString(), "LiveOps", true);
				m_LiveopsCurrentState = value;
			}
		}
	}

	/// <summary>
	/// Filled by DownloadAndCacheMatchBundleVersion through SetMatchVersionBundle. It is null after
	/// a download error or an exception while loading the asset, and
	/// MatchVersionBundleDownloadInprogess treats that null as failure.
	/// </summary>
	private MatchVersionBundle m_MatchVersionBundle = null;
	/// <summary>
	/// Completion flag shared by the async work (server callback, match-bundle coroutine) and the
	/// states that poll it. Each state that launches work clears it first, so a value left over
	/// from the previous stage cannot be mistaken for completion.
	/// </summary>
	private bool m_CurrentOperationDone = false;
	/// <summary>
	/// Holds the result of the save load done in StartServerUpdate so that LoadSaveGame reloads
	/// only when this first attempt failed or never happened.
	/// </summary>
	private bool m_LoadGameStateSuccess = false;
	/// <summary>
	/// Set only when new configuration bundles were downloaded and all passed validation.
	/// LoadSaveGame turns it into m_MustUpdateNpcInSave, so fresh configuration forces NPC
	/// regeneration.
	/// </summary>
	private bool m_newBundleDownloaded = false;
	private bool m_MustUpdateNpcInSave = false;
	/// <summary>
	/// True once the server values have been copied into the current save. It is cleared whenever
	/// the save is reloaded or replaced by a backup, so PostLoadSaveGame writes the values into
	/// that new save too.
	/// </summary>
	private bool m_ServerConfigWritten = false;
	/// <summary>
	/// Guards LoadServerBundlesFromGameSave so saved server bundles are added to m_ServerBundles at
	/// most once. It is also set after freshly downloaded server bundles were written, which stops
	/// that method from adding the same files a second time.
	/// </summary>
	private bool m_ServerBundlesLoaded = false;
	/// <summary>
	/// One stopwatch serves all timeouts. States reset it when they enter a new network stage, and
	/// InitializeAppRouter stops it and reports its elapsed time since the last reset to analytics.
	/// </summary>
	private System.Diagnostics.Stopwatch m_StopWatch;

	/// <summary>
	/// Entry point that leaves WaitDisplay. It refreshes connectivity and attribution set-up,
	/// records the boot point and snaps the progress bar to 0. It then chooses between the server
	/// path and the fixed-values path by assigning the state, so work begins on the next Update.
	/// The test-device flag computed here can only match on advertising ID if a game state is
	/// already loaded; otherwise only the device identifier counts.
	/// </summary>
	public void StartUpdate()
	{
		PersistentData.Instance.UpdateInternetAvaibility ();
		PersistentData.Instance.InitializeAppFlyer();
		SendSaveToDorrobex.Instance.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.BeginningLiveOps);

		SetProgressBar(0f, true);

		if ((!Debug.isDebugBuild ) || m_ForceUseServerConfigOnRelease)
		{
			m_UseServerConfig = true;
		}

		PersistentData.Instance.m_IsTestDevice = IsTestDeviceLiveops ();
		PersistentData.Instance.DownloadedAssetBundlesCount = 0;

		// Fixed path: persistent-sprites information is marked as found with a built-in URL and
		// version, so later sprite code has values even though no version-match bundle is read.
		if ( m_UseServerConfig == false )
		{
			// Set hardcoded values
			PersistentData.Instance.PersistentSpritesVersionInformationsFound = true;
			PersistentData.Instance.PersistentSpritesBundleUrl = "https://liveops-server.example/EventBundles/";
			PersistentData.Instance.PersistentSpritesVersion = new VersionId("2220.0.0.1");

			// Go straight to save game load
			m_LiveopsCurrentState = LiveopsState.LoadSaveGame;
			
		}
		else
		{
			// Get Bundles information from Server
			m_LiveopsCurrentState = LiveopsState.StartServerUpdate;
		}
	}
	/// <summary>
	/// Linear search of the inspector list that returns the first entry of the requested type. When
	/// none matches it logs an error and returns null, so callers that read .AssetBundle on the
	/// result, as BundleDownloaded and OnEnable do, expect every such type to be present in
	/// m_LiveOpsBundles.
	/// </summary>
	private LiveOpsBundle GetLiveOpsBundle(LiveOpsConfigurationBundle bundleType)
	{
		for (int i = 0; i < m_LiveOpsBundles.Count;i++)
		{
			if (m_LiveOpsBundles[i] != null && m_LiveOpsBundles[i].LiveOpsBundleType == bundleType)
			{
				return m_LiveOpsBundles[i];
			}
		}
		Debug.LogError("LiveoOpsUpdateManager> Could find bundle " + bundleType.ToString());
		return null;
	}

	/// <summary>
	/// Subfolder under Application.persistentDataPath for saved bundles; server bundles go one
	/// level deeper, in m_ServerBundlesFolder.
	/// </summary>
	[Header("BUNDLES")]
	[SerializeField]
	private string m_LiveopsBundlesFolder = "SaveBundles";
	[SerializeField]
	private string m_ServerBundlesFolder = "Server";
	/// <summary>
	/// Configuration bundles set in the inspector, which GetLiveOpsBundle searches by type.
	/// ExtractMatchVersionBundleInformations can remove the EmergencySprites entry at runtime when
	/// the chosen version has no sprites URL.
	/// </summary>
	[SerializeField]
	private List<LiveOpsBundle> m_LiveOpsBundles = new List<LiveOpsBundle>();
	/// <summary>
	/// Server-listed bundles that passed validation after download or were rebuilt from the save.
	/// Their sprite dictionaries are loaded in BundleDownloaded or in the fallback, and
	/// UnloadBundles releases them.
	/// </summary>
	private List<LiveOpsBundle> m_ServerBundles = new List<LiveOpsBundle>();
	/// <summary>
	/// Configuration bundles chosen by ExtractMatchVersionBundleInformations. When all bundles are
	/// wanted it becomes the same list object as m_LiveOpsBundles, so a change through either field
	/// shows in both.
	/// </summary>
	private List<LiveOpsBundle> m_ToDownloadLiveOpsBundles = new List<LiveOpsBundle>();
	/// <summary>
	/// Filenames the save's server list asks for, minus those already present in the server folder.
	/// </summary>
	private List<string> m_ToDownloadServerBundlesNames = new List<string>();
	private List<LiveOpsBundle> m_ToDownloadServerBundles = new List<LiveOpsBundle>();
	/// <summary>
	/// Seconds allowed per network stage, compared against m_StopWatch.Elapsed in each waiting
	/// state.
	/// </summary>
	[SerializeField]
	private double m_TimeoutLiveops = 15;

	/// <summary>
	/// Resets the flags and the state, so enabling the component again restarts from WaitDisplay.
	/// It also sets the localized "updating" text and picks the I18N bundle, so PostLoadSaveGame
	/// can load localization even when nothing is downloaded.
	/// </summary>
	private void OnEnable()
	{
		m_CurrentOperationDone = false;
		m_LoadGameStateSuccess = false;
		m_UpdatingText.text = I18N.GetFormat(m_UpdatingTextId);
		m_LiveopsCurrentState = LiveopsState.WaitDisplay;
		m_newBundleDownloaded = false;

		PersistentData.Instance.localizationBundle = GetLiveOpsBundle (LiveOpsConfigurationBundle.I18N);
	}

	/// <summary>
	/// Runs one state step per frame, then always eases the progress bar towards its target,
	/// whichever branch ran.
	/// </summary>
	private void Update()
	{
		switch (m_LiveopsCurrentState)
		{
			case LiveopsState.WaitDisplay:
			m_StopWatch = new System.Diagnostics.Stopwatch();
			m_StopWatch.Start();
			break;

			// Get Server Liveops
			case LiveopsState.StartServerUpdate:
			{
				// The save is loaded before the request is sent so the request can carry the
				// user's analytics parameters. If loading fails, an empty dictionary is sent that
				// holds only the test flag, and LoadSaveGame will try the load again.
				SetProgressBar(0.2f);
				m_CurrentOperationDone = false;
				Dictionary<string, string> param = new Dictionary<string, string>();

				// Gather data
				m_LoadGameStateSuccess = Game.LoadGameState(BootGame.savegameId);

				if (m_LoadGameStateSuccess == true)
				{
					param = AppAnalytics.GetUserParameters();
				}
				else
				{
					Debug.LogWarning("Unable to load GameSave !");
				}

				PersistentData.Instance.m_IsTestDevice = IsTestDeviceLiveops();

				int isTestDeviceInt = 0;
				// Debug builds always report themselves as test devices in the parameters. The
				// separate last argument of the request uses only the test-device list.
				if (PersistentData.Instance.m_IsTestDevice == true || Debug.isDebugBuild)
				{
					isTestDeviceInt = 1;
				}


				param.Add("test_device_liveops", isTestDeviceInt.ToString());
				DorrobexServerManager.Instance.SendServerLiveopsUpdateRequest(SendServerLiveopsUpdateCallback, param, IsTestDeviceLiveops() );
				// A new stopwatch gives the server reply the full m_TimeoutLiveops, counted from
				// when the request is sent.
				m_StopWatch = new System.Diagnostics.Stopwatch();
				m_StopWatch.Start();
				m_LiveopsCurrentState = LiveopsState.ServerUpdateInProgress;


				break;
			}
			case LiveopsState.ServerUpdateInProgress:
			// On timeout the sequence falls back to saved bundles. Otherwise it waits for
			// SendServerLiveopsUpdateCallback, which sets m_CurrentOperationDone even when parsing
			// the reply throws.
			if ( m_StopWatch.Elapsed.TotalSeconds >= m_TimeoutLiveops )
			{
				LogManager.DebugLog("ServerUpdateInProgress> TIMEOUT > TryFallbackToSavedBundle", "LiveOps", true);
				this.TryFallbackToSavedBundle();
			}
			else
			{
				if ( m_CurrentOperationDone == true )
				{
					// Restarting the stopwatch gives the server-bundle stage its own timeout
					// instead of sharing the time already spent waiting for the reply.
					m_LiveopsCurrentState = LiveopsState.StartServerBundlesDownload;
					// Set a timer
					m_StopWatch.Reset();
					m_StopWatch.Start();
				}
			}
			break;

			// The wanted list comes from the save's segmentation data, which the server callback
			// has just rewritten. Files in the server folder that are not named there are deleted,
			// and names already on disk are removed from the download list. Example: the save
			// lists a.bundle and b.bundle while the disk holds a.bundle and old.bundle; old.bundle
			// is deleted, a.bundle is kept, and only b.bundle is downloaded.
			case LiveopsState.StartServerBundlesDownload:
			{
				// DOWNLOAD BUNDLES FROM SERVER
				var serverAssetBundles = new List<AssetBundleConfig>();
				m_ToDownloadServerBundlesNames.Clear();
				if ( Game.currentGameState != null && Game.currentGameState.segmentationData != null)
				{					
					serverAssetBundles = Game.currentGameState.segmentationData.serverAssetBundles;
					foreach (var serverAssetBundle in serverAssetBundles)
					{
						m_ToDownloadServerBundlesNames.Add(serverAssetBundle.filename);
					}
				}

				// Create directory if needed
				CreateAssetBundlesDirectoryIfNeeded();

				// Delete old server bundles (if not still needed) (+ if needed, do not download again)
				string serverFolderPath = GetServerFolderPath();
				// CreateAssetBundlesDirectoryIfNeeded has just created this folder if it was
				// missing, so GetFiles always has a directory to enumerate.
				var dir = new DirectoryInfo(serverFolderPath);
				var fileSystemInfos = dir.GetFiles();
				foreach (var fsi in fileSystemInfos)
				{
					bool stillNeeded = false;
					foreach (var serverAssetBundle in serverAssetBundles)
					{
						if (serverAssetBundle.filename == fsi.Name)
						{
							stillNeeded = true;
							break;
						}
					}

					// Not found in local storage names
					if (!stillNeeded)
					{
						LogManager.DebugLog("Deleting ServerBundle: " + fsi.Name, "LiveOps", true);
						fsi.Delete();
					}
					// Found: do not download again
					else
					{
						if (m_ToDownloadServerBundlesNames.Contains(fsi.Name))
						{
							LogManager.DebugLog("ServerBundle already existing, do not download again: " + fsi.Name, "LiveOps", true);
							m_ToDownloadServerBundlesNames.Remove(fsi.Name);
						}
					}
				}

				// Create serverBundle from config + names
				m_ToDownloadServerBundles.Clear();

				// A name with no matching config entry makes GetServerAssetBundle return null and
				// is skipped. Each match becomes a LiveOpsBundle placed in the server subfolder
				// with its own URL root.
				foreach (var bundlename in m_ToDownloadServerBundlesNames)
				{
					AssetBundleConfig realBundle = GetServerAssetBundle(bundlename);
					if (realBundle != null)
					{
						var newServerdBundle = CreateServerAssetBundle(realBundle);
						m_ToDownloadServerBundles.Add(newServerdBundle);	
					}
				}

				// Download serverBundles
				if (m_ToDownloadServerBundles.Count > 0)
				{
					m_CurrentOperationDone = false;
					SetProgressBar(0.2f);
					for (int i = 0; i < m_ToDownloadServerBundles.Count; i++)
					{
						if ( m_ToDownloadServerBundles[i] != null)
						{
							// Each bundle downloads in its own coroutine. Nothing waits here;
							// ServerBundlesDownloadInProgress polls IsDownloadCompleted on every
							// entry.
							StartCoroutine(m_ToDownloadServerBundles[i].DownloadAndCacheBundle());
						}
					}

					m_LiveopsCurrentState = LiveopsState.ServerBundlesDownloadInProgress;
				}
				else
				{
					// With nothing to fetch, the stopwatch is not restarted, so StartUpdate's
					// timeout keeps counting from the end of the server-reply stage.
					LogManager.DebugLog("StartServerBundlesDownload> No ServerBundle to download => skip to StartUpdate", "LiveOps", true);
					m_LiveopsCurrentState = LiveopsState.StartUpdate;
				}
				break;
			}
			case LiveopsState.ServerBundlesDownloadInProgress:
			{
				// A timeout here does not fall back. The sequence moves on to StartUpdate, and
				// m_ServerBundlesLoaded stays false, so LoadServerBundlesFromGameSave later
				// rebuilds the server bundles from the save's list and the files on disk.
				if (m_StopWatch.Elapsed.TotalSeconds >= m_TimeoutLiveops)
				{
					LogManager.DebugLog("ServerBundlesDownloadInProgress> TIMEOUT > Skipping to StartUpdate", "LiveOps", true);
					m_LiveopsCurrentState = LiveopsState.StartUpdate;
					// Set a timer
					m_StopWatch.Reset();
					m_StopWatch.Start();
				}
				else
				{
					bool stillDownloading = false;
					for (int i = 0; i < m_ToDownloadServerBundles.Count; i++)
					{
						if ( m_ToDownloadServerBundles[i] != null
						&& m_ToDownloadServerBundles[i].IsDownloadCompleted() == false
						)
						{
							stillDownloading = true;
							break;
						}
					}
					// Only once every entry reports completion are the bundles written to disk and
					// used. They are then checked: an invalid bundle has its saved file deleted
					// and is left out, and each valid one is appended to m_ServerBundles.
					if (stillDownloading == false)
					{
						// Write
						for (int i = 0; i < m_ToDownloadServerBundles.Count; i++)
						{
							if (m_ToDownloadServerBundles[i] != null)
							{
								m_ToDownloadServerBundles[i].WriteAndUseBundle();
							}
						}

						// check validity of bundles
						for (int i = 0; i < m_ToDownloadServerBundles.Count; i++)
						{
							if (m_ToDownloadServerBundles[i] != null)
							{
								if (m_ToDownloadServerBundles[i].IsBundleValid() == false)
								{
									Debug.LogError("BundleDownloadInProgress> AssetBundle : " + m_ToDownloadServerBundles[i].LiveOpsBundleType.ToString() + " is not valid");
									m_ToDownloadServerBundles[i].DeleteSavedBundle();
								}
								else
								{
									m_ServerBundles.Add(m_ToDownloadServerBundles[i]);
								}
							}
						}

						// Marking the bundles as loaded stops LoadServerBundlesFromGameSave from
						// adding the same bundles again from the save's list.
						m_ServerBundlesLoaded = true;

						m_LiveopsCurrentState = LiveopsState.StartUpdate;
						// Set a timer
						m_StopWatch.Reset();
						m_StopWatch.Start();
					}


				}
				break;
			}
			// Download & apply new liveops bundle
			case LiveopsState.StartUpdate:
				{
					// The timeout still counts from when the server-bundle stage ended.
					// StartUpdate then makes sure both bundle folders exist before any
					// configuration bundle is cached.
					if ( m_StopWatch.Elapsed.TotalSeconds >= m_TimeoutLiveops )
					{
						LogManager.DebugLog("StartUpdate> TIMEOUT > TryFallbackToSavedBundle", "LiveOps", true);
						this.TryFallbackToSavedBundle();
					}
					else
					{
						SetProgressBar(0.3f);
						m_CurrentOperationDone = false;
						CreateAssetBundlesDirectoryIfNeeded();

						// Try to download a specific re-update bundle

						BundleURL = BundleURL + "_ANDROID";
						// The suffixes are appended to BundleURL itself, not to a copy, and the
						// test suffix depends on IsTestDeviceLiveops, which can now also match the
						// advertising ID stored in the save loaded earlier.
						if (IsTestDeviceLiveops())
						{
							BundleURL = BundleURL + "_Test";
						}


						LogManager.DebugLog("StartUpdate> Test DEVICE : " + IsTestDeviceLiveops(), "LiveOps", true);
						// The coroutine sets m_MatchVersionBundle and m_CurrentOperationDone. When
						// it receives zero bytes it calls TryFallbackToSavedBundle itself, which
						// changes the state directly.
						StartCoroutine(DownloadAndCacheMatchBundleVersion());

						m_LiveopsCurrentState = LiveopsState.MatchVersionBundleDownloadInprogess;
					}
					break;
				}

			case LiveopsState.MatchVersionBundleDownloadInprogess:
				if (m_StopWatch.Elapsed.TotalSeconds >= m_TimeoutLiveops)
				{
					LogManager.DebugLog("MatchVersionBundleDownloadInprogess> TIMEOUT > TryFallbackToSavedBundle", "LiveOps", true);
					this.TryFallbackToSavedBundle();
				}
				else
				{
					// Completion alone is not success: a null bundle, or one with no matches
					// array, sends the sequence to the fallback.
					if (m_CurrentOperationDone == true)
					{
						LogManager.DebugLog("MatchVersionBundleDownloadInprogess> Done", "LiveOps", true);
						if (m_MatchVersionBundle != null && m_MatchVersionBundle.bundleVersionMatches != null)
						{
							m_LiveopsCurrentState = LiveopsState.MatchVersionBundleDownloaded;
						}
						else
						{
							LogManager.DebugLog("MatchVersionBundleDownloadInprogess> Failed to get MatchVersionBundle > TryFallbackToSavedBundle", "LiveOps", true);
							this.TryFallbackToSavedBundle();
						}
					}
				}
				break;

			// ExtractMatchVersionBundleInformations either fills urlRoot and the download list, or
			// calls TryFallbackToSavedBundle itself and leaves urlRoot empty. In that case the
			// fallback has already changed the state, and the empty-root branch below only logs.
			case LiveopsState.MatchVersionBundleDownloaded:
				if (m_StopWatch.Elapsed.TotalSeconds >= m_TimeoutLiveops)
				{
					LogManager.DebugLog("MatchVersionBundleDownloaded> TIMEOUT > TryFallbackToSavedBundle", "LiveOps", true);
					this.TryFallbackToSavedBundle();
				}
				else
				{
					LogManager.DebugLog("MatchVersionBundleDownloaded> Trying to get BundleURLRoot", "LiveOps", true);
					string urlRoot;
					string bundleSpritesUrl;
					ExtractMatchVersionBundleInformations(out urlRoot, out bundleSpritesUrl, ref m_ToDownloadLiveOpsBundles);

					// Try getting bundle url root + stop download there
					if (string.IsNullOrEmpty(urlRoot) == false)
					{
						m_LiveopsCurrentState = LiveopsState.GettingBundleUrl;

						// Bundles flagged to use the sprite root get bundleSpritesUrl; all others
						// get the configuration root. bundleSpritesUrl stays empty when the chosen
						// match has no sprites URL.
						for (int i = 0; i < m_ToDownloadLiveOpsBundles.Count; i++)
						{
							if (m_ToDownloadLiveOpsBundles[i] != null)
							{
								if (m_ToDownloadLiveOpsBundles[i].UseSpriteBundleUrlRool == true)
								{
									m_ToDownloadLiveOpsBundles[i].SetBundleUrlRoot(bundleSpritesUrl);
								}
								else
								{
									m_ToDownloadLiveOpsBundles[i].SetBundleUrlRoot(urlRoot);
								}
							}
						}

					}
					else
					{
						LogManager.DebugLog("MatchVersionBundleDownloaded> Bundle urlRoot not found", "LiveOps", true);
					}
				}
				break;

			// The stopwatch restarts here, so the configuration downloads get a full timeout of
			// their own. Every chosen bundle then starts its download coroutine in the same frame.
			case LiveopsState.GettingBundleUrl:
				if (m_StopWatch.Elapsed.TotalSeconds >= m_TimeoutLiveops)
				{
					LogManager.DebugLog("GettingBundleUrl> TIMEOUT > TryFallbackToSavedBundle", "LiveOps", true);
					this.TryFallbackToSavedBundle();
				}
				else
				{
					SetProgressBar(0.5f);
					m_CurrentOperationDone = false;

					LogManager.DebugLog("GettingBundleUrl> Starting bundles download", "LiveOps", true);
					// Set a timer
					m_StopWatch.Reset();
					m_StopWatch.Start();
					
					for (int i = 0; i < m_ToDownloadLiveOpsBundles.Count; i++)
					{
						if (m_ToDownloadLiveOpsBundles[i] != null )
						{
							StartCoroutine(m_ToDownloadLiveOpsBundles[i].DownloadAndCacheBundle());
						}
					}

					m_LiveopsCurrentState = LiveopsState.BundleDownloadInProgress;
				}
				break;

			// A timeout falls back to saved bundles. When all downloads are complete, every saved
			// configuration bundle is deleted first, then the new ones are written and used. A
			// bundle that was not in this download therefore loses its saved copy.
			case LiveopsState.BundleDownloadInProgress:
				if (m_StopWatch.Elapsed.TotalSeconds >= m_TimeoutLiveops)
				{
					LogManager.DebugLog("BundleDownloadInProgress> TIMEOUT > TryFallbackToSavedBundle", "LiveOps", true);
					this.TryFallbackToSavedBundle();
				}
				else
				{
					bool stillDownloading = false;
					for (int i = 0; i < m_ToDownloadLiveOpsBundles.Count; i++)
					{
						if (m_ToDownloadLiveOpsBundles[i] != null
							&& m_ToDownloadLiveOpsBundles[i].IsDownloadCompleted() == false
						)
						{
							stillDownloading = true;
							break;
						}
					}
					if (stillDownloading == false)
					{
						for (int i = 0; i < m_LiveOpsBundles.Count; i++)
						{
							if (m_LiveOpsBundles[i] != null)
							{
								m_LiveOpsBundles[i].DeleteSavedBundle();
							}
						}
						for (int i = 0; i < m_ToDownloadLiveOpsBundles.Count; i++)
						{
							if (m_ToDownloadLiveOpsBundles[i] != null)
							{
								m_ToDownloadLiveOpsBundles[i].WriteAndUseBundle();
							}
						}

						// One invalid new bundle sends the whole sequence to the fallback.
						// stillDownloading is reused as a failure flag so the success branch below
						// is skipped.
						for (int i = 0; i < m_ToDownloadLiveOpsBundles.Count; i++)
						{
							if (m_ToDownloadLiveOpsBundles[i] != null && m_ToDownloadLiveOpsBundles[i].IsBundleValid() == false)
							{
								LogManager.DebugLog("BundleDownloadInProgress> AssetBundle : " + m_ToDownloadLiveOpsBundles[i].LiveOpsBundleType.ToString() + " is null, Falling back to saved bundles", "LiveOps", true);
								this.TryFallbackToSavedBundle();
								stillDownloading = true;
								break;
							}
						}

						// Recording how many bundles were downloaded lets TryFallbackToSavedBundle
						// accept saved bundles later only when exactly that many are valid on
						// disk. Example: 12 bundles downloaded now; on a later launch that falls
						// back, 12 valid saved bundles are reused, while 11 cause all of them to
						// be deleted.
						if (stillDownloading == false)
						{
							// New bundles has been set
							m_newBundleDownloaded = true;
							// how many bundles have been downloaded for this server update
							Util.LastNumberOfBundlesDownloaded = m_ToDownloadLiveOpsBundles.Count;
							m_LiveopsCurrentState = LiveopsState.BundleDownloaded;

						}
					}


				}

				break;

			// Load new liveops bundles
			case LiveopsState.BundleDownloaded:
				// Needs the Version bundle to be loaded. Its configuration code is compared with
				// the built-in one, and only a strictly newer server code loads the whole set.
				// Example: local code 120 and server code 125 load everything; equal codes skip
				// straight to the server bundles. GetLiveOpsBundle must find each type used below,
				// since .AssetBundle is read on its result.
				SetProgressBar(0.7f);

				VersionId localConfigVersionId = new VersionId(GameConfiguration.configurationVersion[0].bundleVersion);
				var serverConfigVersionTable = (ConfigurationVersionTable)GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).AssetBundle.LoadAsset("default.ConfigurationVersion.asset");
				VersionId serverConfigVersionId = new VersionId(serverConfigVersionTable.configurationVersion[0].bundleVersion);
				LogManager.DebugLog(localConfigVersionId.confVersionCode + " vs " + serverConfigVersionId.confVersionCode, "LiveOps", true);
				if ( serverConfigVersionId.confVersionCode > localConfigVersionId.confVersionCode)
				{
					LogManager.DebugLog("BundleDownloaded> Updating configuration and localization!", "LiveOps", true);
					Util.BundleLogging = true;

					// Load bundles
					GameConfiguration.LoadDatasourcesBundle(GetLiveOpsBundle(LiveOpsConfigurationBundle.Datasources).AssetBundle);
					GameConfiguration.LoadEconomicsBundle(GetLiveOpsBundle(LiveOpsConfigurationBundle.Economics).AssetBundle);
					GameConfiguration.LoadBankBundle(GetLiveOpsBundle(LiveOpsConfigurationBundle.Bank).AssetBundle);
					GameConfiguration.LoadVersionBundle(GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).AssetBundle);

					// This flag is passed again to I18N.LoadBundle and to the language selection
					// in PostLoadSaveGame.
					PersistentData.Instance.canLoadBundleConfiguration = true;

					// The localization bundle is loaded first and the server's custom entries from
					// the save are added after it. PostLoadSaveGame repeats the same pair of
					// calls.
					I18N.LoadBundle(GetLiveOpsBundle(LiveOpsConfigurationBundle.I18N).AssetBundle, true);
					LoadServerI18N();

					Tournaments.LoadBundle(GetLiveOpsBundle(LiveOpsConfigurationBundle.Tournament).AssetBundle);

					UIUX.LoadBundle(GetLiveOpsBundle(LiveOpsConfigurationBundle.Uiux).AssetBundle);
					GameConfiguration.LoadAdRewardedVideo(GetLiveOpsBundle(LiveOpsConfigurationBundle.AdRewardedVideo).AssetBundle);
					GameConfiguration.LoadAdsUnit(GetLiveOpsBundle(LiveOpsConfigurationBundle.AdsUnit).AssetBundle);
					GameConfiguration.LoadAppRating(GetLiveOpsBundle(LiveOpsConfigurationBundle.AppRating).AssetBundle);
					GameConfiguration.LoadAudio(GetLiveOpsBundle(LiveOpsConfigurationBundle.Audio).AssetBundle);
					GameConfiguration.LoadDailyReward(GetLiveOpsBundle(LiveOpsConfigurationBundle.DailyRewards).AssetBundle);
					GameConfiguration.LoadEmoji(GetLiveOpsBundle(LiveOpsConfigurationBundle.Emoji).AssetBundle);
					GameConfiguration.LoadEndOfCareer(GetLiveOpsBundle(LiveOpsConfigurationBundle.EndOfCareer).AssetBundle);
					GameConfiguration.LoadFacebookLikePopup(GetLiveOpsBundle(LiveOpsConfigurationBundle.FacebookLikePopup).AssetBundle);
					GameConfiguration.LoadGrinding(GetLiveOpsBundle(LiveOpsConfigurationBundle.Grinding).AssetBundle);
					GameConfiguration.LoadLoadingQuotes(GetLiveOpsBundle(LiveOpsConfigurationBundle.LoadingQuotes).AssetBundle);
					GameConfiguration.LoadLocations(GetLiveOpsBundle(LiveOpsConfigurationBundle.Locations).AssetBundle);
					GameConfiguration.LoadMatchSimulation(GetLiveOpsBundle(LiveOpsConfigurationBundle.MatchSimulation).AssetBundle);
					GameConfiguration.LoadMatchStats(GetLiveOpsBundle(LiveOpsConfigurationBundle.MatchStats).AssetBundle);
					GameConfiguration.LoadMatchFacts(GetLiveOpsBundle(LiveOpsConfigurationBundle.MatchFacts).AssetBundle);
					GameConfiguration.LoadPlayerPortrait(GetLiveOpsBundle(LiveOpsConfigurationBundle.PlayerPortrait).AssetBundle);
					GameConfiguration.LoadPlayerProfile(GetLiveOpsBundle(LiveOpsConfigurationBundle.PlayerProfile).AssetBundle);
					GameConfiguration.LoadPlayers(GetLiveOpsBundle(LiveOpsConfigurationBundle.Players).AssetBundle);
					GameConfiguration.LoadPushNotifications(GetLiveOpsBundle(LiveOpsConfigurationBundle.PushNotifications).AssetBundle);
					GameConfiguration.LoadReminderSystem(GetLiveOpsBundle(LiveOpsConfigurationBundle.ReminderSystem).AssetBundle);
					GameConfiguration.LoadSettings(GetLiveOpsBundle(LiveOpsConfigurationBundle.Settings).AssetBundle);
					GameConfiguration.LoadShareImage(GetLiveOpsBundle(LiveOpsConfigurationBundle.ShareImage).AssetBundle);
					GameConfiguration.LoadSocialFacebook(GetLiveOpsBundle(LiveOpsConfigurationBundle.SocialFacebook).AssetBundle);
					GameConfiguration.LoadStaff(GetLiveOpsBundle(LiveOpsConfigurationBundle.Staff).AssetBundle);
					GameConfiguration.LoadTactics(GetLiveOpsBundle(LiveOpsConfigurationBundle.Tactics).AssetBundle);
					GameConfiguration.LoadTournament(GetLiveOpsBundle(LiveOpsConfigurationBundle.Tournament).AssetBundle);
					GameConfiguration.LoadTournamentBracketGuiParameters(GetLiveOpsBundle(LiveOpsConfigurationBundle.TournamentBracketGuiParameters).AssetBundle);
					GameConfiguration.LoadTrainings(GetLiveOpsBundle(LiveOpsConfigurationBundle.Trainings).AssetBundle);
					GameConfiguration.LoadTwister(GetLiveOpsBundle(LiveOpsConfigurationBundle.Twister).AssetBundle);
					GameConfiguration.LoadUnlockPlaythrough(GetLiveOpsBundle(LiveOpsConfigurationBundle.UnlockPlaythrough).AssetBundle);
					GameConfiguration.LoadCommunityGifts (GetLiveOpsBundle (LiveOpsConfigurationBundle.CommunityGifts).AssetBundle);
					GameConfiguration.LoadCodeContent(GetLiveOpsBundle(LiveOpsConfigurationBundle.Code).AssetBundle);
					GameConfiguration.LoadNotificationConfiguration(GetLiveOpsBundle(LiveOpsConfigurationBundle.InGameNotificationConfiguration).AssetBundle);
					GameConfiguration.LoadBackup(GetLiveOpsBundle(LiveOpsConfigurationBundle.Backup).AssetBundle);
					GameConfiguration.LoadSaveParameters(GetLiveOpsBundle(LiveOpsConfigurationBundle.SaveParameters).AssetBundle);
					GameConfiguration.LoadGameCenter(GetLiveOpsBundle(LiveOpsConfigurationBundle.GameCenter).AssetBundle);
					GameConfiguration.LoadInGameEvents(GetLiveOpsBundle(LiveOpsConfigurationBundle.InGameEventsConfiguration).AssetBundle);
					GameConfiguration.LoadFTUEConfiguration(GetLiveOpsBundle(LiveOpsConfigurationBundle.FTUE).AssetBundle);
					GameConfiguration.LoadFUOIProbabilitesConfiguration(GetLiveOpsBundle(LiveOpsConfigurationBundle.FUOIPopup).AssetBundle);
					GameConfiguration.LoadOfferwall (GetLiveOpsBundle (LiveOpsConfigurationBundle.AdRewardedVideo).AssetBundle);
					GameConfiguration.LoadGDPRBundle(GetLiveOpsBundle(LiveOpsConfigurationBundle.GDPR).AssetBundle);

					Tournaments.LoadTournaments(GetLiveOpsBundle(LiveOpsConfigurationBundle.Tournament).AssetBundle);
					// The emergency-sprites dictionary is loaded through
					// LoadEmergencySpritesBundle, which falls back to a default asset name when
					// none is set.
					LoadEmergencySpritesBundle(GetLiveOpsBundle(LiveOpsConfigurationBundle.EmergencySprites));

					LogManager.DebugLog("BundleDownloaded> Result : \n" + Util.BundleLogs, "LiveOps", true);
				}

				// This branch runs whether or not the configuration was newer. Saved server
				// bundles are added unless already loaded, each one's sprite dictionary is
				// registered, and then every bundle is unloaded before the save is loaded.
				LoadServerBundlesFromGameSave();
				for (int i = 0; i < m_ServerBundles.Count; i++)
				{
					LoadEmergencySpritesBundle(m_ServerBundles[i]);
				}

				UnloadBundles();

				m_LiveopsCurrentState = LiveopsState.LoadSaveGame;
				break;

			// Load Save Game
			case LiveopsState.LoadSaveGame:

				// The test-device flags are worked out again here because the save, and the
				// advertising ID stored in it, may now be loaded. The flag on the next line uses
				// the analytics-disabled rule, which replaces the value set by the live-ops rule.
				DisableAnalyticsOnTestDevice();

				PersistentData.Instance.m_IsTestDevice = IsAnalyticsDisabledForDevice();

				DorrobexServerManager.Instance.InitializeServerUrl();

				PersistentData.Instance.m_IsTestDeviceForHelpshift = IsTestDeviceForHelpshift();

				Tournaments.Initialize();

				PlayerHelpers.CheckSegmentAndLogoutFromFacebook();
				PlayerHelpers.CheckSegmentAndResetHelpshiftPopup();

				SetProgressBar(0.9f);

				bool loadedBackup = false;

				// The load is retried when StartServerUpdate failed or was skipped on the fixed
				// path. Clearing m_ServerConfigWritten makes PostLoadSaveGame write the server
				// values into the save just read.
				if (!m_LoadGameStateSuccess)
				{
					m_LoadGameStateSuccess = Game.LoadGameState(BootGame.savegameId);
					// the server config may have been written by another request
					// we need to read the save ahead of writing it again
					m_ServerConfigWritten = false;
				}
				// Save-dependent set-up runs only with a loaded save and a managed player profile.
				// Energy recovery also needs the energy configuration and the flow and profile
				// database objects.
				if (m_LoadGameStateSuccess && PlayerHelpers.GetManagedPlayerProfile() != null)
				{
					if (Game.currentGameState && GameConfiguration.energyConfiguration != null &&
					    Game.currentGameState.flow && Game.currentGameState.playerProfileDB)
					{
						EnergyRecovery.Init(Game.currentGameState.flow, Game.currentGameState.playerProfileDB);
					}

					// RETROCOMPATIBILITY
					RetrocompatibilityEndOfCareer(Game.currentGameState);

					// Backup
					if (Game.isAvailable && Game.currentGameState != null && BackupSaveManager.Instance.IsSaveValid(Game.currentGameState))
					{
						
						// A save judged valid refreshes the cloud and common backup files when
						// they are missing or when ShouldBackupBeOverrided asks for it. Here
						// loadedBackup only means the current save was good, not that a backup was
						// read.
						loadedBackup = true;
						var backupCloud = BackupSaveManager.Instance.GetSaveIfValid(DorrobexConstants.CloudFileName);
						if (backupCloud == null || BackupSaveManager.Instance.ShouldBackupBeOverrided(backupCloud, Game.currentGameState))
						{
							BackupSaveManager.Instance.OverrideBackupWithMockup(Game.gameLogs, Game.currentGameState, DorrobexConstants.CloudFileName);
						}

						var backupCommon = BackupSaveManager.Instance.GetSaveIfValid(DorrobexConstants.BackupCommonFileName);
						if (backupCommon == null || BackupSaveManager.Instance.ShouldBackupBeOverrided(backupCommon, Game.currentGameState))
						{
							BackupSaveManager.Instance.OverrideBackupWithMockup(Game.gameLogs, Game.currentGameState, DorrobexConstants.BackupCommonFileName);
						}
					}

					AdsUnitTimerManager.Instance.LoadFromSave();

					// Fresh configuration bundles always lead to NPC regeneration in
					// PostLoadSaveGame, whatever index the save already holds.
					if (m_newBundleDownloaded == true)
					{
						m_MustUpdateNpcInSave = true;
					}
				}
				else
				{
					LogManager.DebugLog("Liveops> Load File Failed " + BootGame.savegameId, "LiveOps", true);
				}

				// When the current save was not validated, the common backup is tried first and
				// the cloud backup second. A restored backup becomes the game state and the state
				// stays LoadSaveGame, so the next frame runs this case again on the restored save.
				// Because the load now counts as successful, that rerun validates the save instead
				// of reloading it.
				if (!loadedBackup)
				{
					m_ServerConfigWritten = false;

				     var backupFile = DorrobexConstants.BackupCommonFileName;
				     var backup = BackupSaveManager.Instance.GetSaveIfValid(backupFile);
				     if (backup == null)
				     {
				         LogManager.DebugLog("Liveops> Backup " + backupFile + " not succeded ", "LiveOps", true);

				         backupFile = DorrobexConstants.CloudFileName;
				         backup = BackupSaveManager.Instance.GetSaveIfValid(backupFile);
				     }

				     m_LoadGameStateSuccess = backup != null;
				     if (m_LoadGameStateSuccess)
				     {
				         LogManager.DebugLog("Liveops> Backup " + backupFile + " load File succeded ", "LiveOps", true);

				         Game.__SetGameState(BootGame.savegameId, backup, UserData.LoadGameLogs(backupFile));
				         // The backup date is the write time of that backup's ".save" file in the
				         // save folder, and the popup flag asks the UI to tell the player.
				         PersistentData.Instance.BackupLastDate = File.GetLastWriteTime(Path.Combine(UserData.SAVEGAME_LOCATION, backupFile + ".save"));
				         PersistentData.Instance.BackupPopupToShow = true;
						 m_LiveopsCurrentState = LiveopsState.LoadSaveGame;
						 break;
				     }
				     else
				     {
				         LogManager.DebugLog("Liveops> Backup load File failed ", "LiveOps", true);
						// With neither backup usable, the cloud manager is asked to try a restore
						// on first launch.
						GoogleCloudManager.Instance.TryGettingRestoreFileFirstLaunch = true;
				     }
				}

				m_LiveopsCurrentState = LiveopsState.PostLoadSaveGame;
			break;

			case LiveopsState.WaitCloudDownloadRetry:
				//do nothing
			break;
			case LiveopsState.WaitCloudSaveAnswer:
				if (ICloudManager.Instance.StartAppLoadingDone)
				{
					m_LiveopsCurrentState = LiveopsState.PostLoadSaveGame;
				}
				break;
			case LiveopsState.PostLoadSaveGame:
				{
					// Let TSAnalytics re-send its events
					KeepAliveAnalytics.Instance.Initialize();

					// Server values are written first, and then OverrideGameConfigurationFromSave
					// reads the lists they fill. The order matters, because the override applies
					// whatever the save holds at that moment.
					if (m_ServerConfigWritten == false)
					{
						StoreGameStateConfigurationFromServer();
					}
					OverrideGameConfigurationFromSave();

					HelpshiftManager.Instance.InitCampaigns();

					// Localization is read from the saved I18N bundle on disk, the language is
					// chosen from the save or the system, and the bundle is unloaded right away.
					if (PersistentData.Instance.localizationBundle != null)
					{
						PersistentData.Instance.localizationBundle.LoadBundleFromSave();
						I18N.LoadBundle(PersistentData.Instance.localizationBundle.AssetBundle, PersistentData.Instance.canLoadBundleConfiguration);
						LoadServerI18N();
						I18N.instance.SetLanguageFromSaveOrSystem(PersistentData.Instance.localizationBundle.AssetBundle, PersistentData.Instance.canLoadBundleConfiguration);
						PersistentData.Instance.localizationBundle.UnloadBundle();
					}
					else
					{
						Debug.LogError("LocalizationBundle is null !");
					}

					// Update the advertisingID in the save
					if (Game.currentGameState != null && Game.currentGameState.segmentationData != null && PersistentData.Instance.m_AdvertisingTrackingEnabled &&
					    PersistentData.Instance.m_AdvertisingId != null && PersistentData.Instance.m_AdvertisingId != string.Empty)
					{
						// The advertising ID is stored only when tracking is enabled and the ID is
						// not empty. IsTestDeviceLiveops and IsAnalyticsDisabledForDevice compare
						// against this saved value on later runs.
						Game.currentGameState.segmentationData.lastAdvertisingId = PersistentData.Instance.m_AdvertisingId;
					}

					// CHANGELIST #109: Liveops config post-update processes
					if (Game.currentGameState != null
						&& Game.currentGameState.appStatistics != null
						&& Game.currentGameState.appStatistics.ftue != null
						&& PlayerHelpers.WasFtuePerformed(LorriTra.DataModel.AppStatistics.FTUE.FTUEType.FTUECompleted))
					{
						// When FTUE is complete but the match-completed flag is missing,
						// performedActions is set to exactly these two flags, which replaces any
						// other flags it held.
						if (PlayerHelpers.WasFtuePerformed(LorriTra.DataModel.AppStatistics.FTUE.FTUEType.MatchCompleted) == false)
						{
							Game.currentGameState.appStatistics.ftue.performedActions = LorriTra.DataModel.AppStatistics.FTUE.FTUEType.FTUECompleted | LorriTra.DataModel.AppStatistics.FTUE.FTUEType.MatchCompleted;
						}
					}

					// CHANGELIST #78 - NPC Update in Liveops

					bool hasNpcUpdateInSave = false;
					// NPCs are regenerated when new bundles arrived, when the save never recorded
					// an NPC rank update, or when its stored index differs from
					// m_ThisVersionIndexNPCUpdate. Example: a save at index 26 under a build set
					// to 27 is updated and stores 27, so the next boot skips this step.
					if (Game.currentGameState != null && Game.currentGameState.npcRankUpdated == true)
					{
						hasNpcUpdateInSave = true;
					}

					if (m_MustUpdateNpcInSave == true || (Game.currentGameState != null && hasNpcUpdateInSave == false) || (Game.currentGameState != null && Game.currentGameState.lastIndexNPCUpdated != m_ThisVersionIndexNPCUpdate))
					{
						Game.currentGameState.lastIndexNPCUpdated = m_ThisVersionIndexNPCUpdate;
						m_LiveopsCurrentState = LiveopsState.UpdateNPCsInSave;
					}
					else
					{
						m_LiveopsCurrentState = LiveopsState.InitializeAppRouter;
					}

					// Runs on every boot, on both branches, before the router is initialized.
					OptimizeSaveFiles();

					LeaderBoardManager.Instance.UpdateCachedTopSeedpoints();

					// The key is removed if present, so its effect lasts for a single boot.
					if (PlayerPrefs.HasKey ("IGNORE_CURRENCY_HASH"))
					{
						PlayerPrefs.DeleteKey ("IGNORE_CURRENCY_HASH");
					}

					break;
				}

				// CHANGELIST #78 - NPC Update in Liveops
				case LiveopsState.UpdateNPCsInSave:
				// A generator built from the configuration's starting players updates the save's
				// NPCs after the profile database is initialized. Loot history is then cleared for
				// non-playable profiles, but only when the first NPC has a non-empty history; that
				// first profile serves as the sample for the whole save.
				SetProgressBar(0.98f);

				// Get the starting players
				var generator = new GameStateGenerator.Builder().SetNPCs(GameConfiguration.startingPlayers).Build();
				Game.currentGameState.playerProfileDB.Initialize();
				generator.UpdateNPCs(Game.currentGameState);

				// Liveops patch
				// LootpieceHistoryList is filled for all profils => need to empty it for old saves only !

				if (Game.currentGameState.playerProfileDB.npcs.Count > 0
					&& Game.currentGameState.playerProfileDB.npcs[0].inventory != null
					&& Game.currentGameState.playerProfileDB.npcs[0].inventory.lootPieceHistoryList != null
					&& Game.currentGameState.playerProfileDB.npcs[0].inventory.lootPieceHistoryList.Count > 0)
				{
					foreach(var profile in Game.currentGameState.playerProfileDB.npcs)
					{
						if (profile.id.type == ProfileType.NONPLAYABLE)
						{
							profile.inventory.lootPieceHistoryList.Clear();
						}
					}
				}

				// Make sure we have the right training matching the player level
				var managedPlayerProfile = PlayerHelpers.GetManagedPlayerProfile ();
				if (managedPlayerProfile != null) {
					managedPlayerProfile.inventory.InitializeTrainings ();
				}

				// Saving here keeps the regenerated NPCs, the cleared histories and the new
				// lastIndexNPCUpdate, so a crash later in boot does not repeat the update.
				Game.SaveGameState ();

				m_LiveopsCurrentState = LiveopsState.InitializeAppRouter;
				break;

			// Initialize the Game
			case LiveopsState.InitializeAppRouter:
				// Saved tournament data, the age fix and the managers are initialized in this
				// order before analytics. Achievements run only with a loaded game state.
				Tournaments.InitializeSavedData(false);

				RetrocompatibilityAge();

				BankManager.Instance.Initialize();
				BankManager.Instance.ApplySpecialCoach();

				SpecialOfferManager.Instance.Initialize();
				PushNotificationManager.Instance.Initialize();
				InGameEventsManager.Instance.Initialize();
				LiveOpsIngameEventsManager.Instance.InitializePersistentAssetsBundle();


				if (Game.currentGameState != null)
				{
					AchievementsManager.Instance.Initialize();
					AchievementsManager.Instance.RetroCompatibilityAchievements();
				}

				// Analytics run inside a try, so an exception while gathering user data is logged
				// and boot continues.
				try
				{
					// Send user infos when Liveops done, to deserve optimisations.
					SendUserInfoAnalytics();
				}
				catch (Exception ex)
				{
					Debug.LogError("Exception while sending User infos analytics : "+ex.ToString());
				}

				UnloadBundles();
				SetProgressBar(1f, true);

				// The router dispatch to "/boot" and the optional anti-cheat match launch happen
				// in the completion callback of the context change. The state still becomes Done
				// in this same frame, without waiting for that callback.
				LoadableAssetDictionnaryManager.Instance.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.Init, null, () =>
				{
					Router.DispatchTo(new Request("/boot"));

					if (Game.currentGameState != null &&
					    AntiCheatMatchManager.Instance.HasMatchToLoad())
					{
						AntiCheatMatchManager.Instance.LaunchMatchAntiCheat();
					}
				});

				// The reported duration is the stopwatch's elapsed time since its last reset, not
				// the total time since StartUpdate.
				m_StopWatch.Stop();
				AppAnalytics.LiveopsFinished((float)m_StopWatch.Elapsed.TotalSeconds, true);

				// If needed, we can resend batched messages at the first tick just after LiveOps
				if (ReminderManager.Instance != null)
				{
					ReminderManager.Instance.InitReminderInGameState();
				}

				SendSaveToDorrobex.Instance.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.EndLiveOps);

				// TEST
				if (PersistentData.Instance.m_IsTestDevice)
				{
					// On test devices only, the ad-mediation manager runs its integration check.
					IronSourceManager.Instance.DebugValidateIntegration();
				}

				m_LiveopsCurrentState = LiveopsState.Done;
				break;

			case LiveopsState.Done:

				break;

			default:
				break;
		}

		UpdateLerpProgressBar();
	}

	/// <summary>
	/// Registers a bundle's sprite dictionary. An empty or null AssetName falls back to a default
	/// asset name. An instance is created first and passed by reference to
	/// Util.LoadAssetFromBundle, and the dictionary is registered only if the object is non-null
	/// afterwards. A null bundle, or one with no loaded AssetBundle, only logs an error.
	/// </summary>
	private void LoadEmergencySpritesBundle(LiveOpsBundle bundle)
	{
		if (bundle != null && bundle.AssetBundle != null)
		{
			string dictionaryToLoad = bundle.AssetName;
			if (dictionaryToLoad == null || dictionaryToLoad == string.Empty)
			{
				dictionaryToLoad = "EmergencySpritesdefault-dictionary";
			}

			LorriTra._Sprites.SpriteDictionaryObject spriteDictionaryObject = ScriptableObject.CreateInstance<LorriTra._Sprites.SpriteDictionaryObject>();
			Util.LoadAssetFromBundle<LorriTra._Sprites.SpriteDictionaryObject>(bundle.AssetBundle, dictionaryToLoad, ref spriteDictionaryObject);
			if (spriteDictionaryObject != null)
			{
				Sprites.LoadDictionary(spriteDictionaryObject.dictionary);
			}	
		}
		else
		{
			Debug.LogError("LiveopsUpdateManager> LoadEmergencySpritesBundle> Bundle is null");
		}
	}

	/// <summary>
	/// Adds the custom translations that StoreConfigParameter saved from "i18n_complete". It is
	/// called right after each I18N.LoadBundle so these entries are added after the bundle's own.
	/// </summary>
	private void LoadServerI18N()
	{
		// Add custom translations entries
		if (Game.currentGameState != null && Game.currentGameState.segmentationData != null && Game.currentGameState.segmentationData.serverI18NConfig != null)
		{
			I18N.instance.CreateCustomDictionnaries(Game.currentGameState.segmentationData.serverI18NConfig);
		}
	}

	/// <summary>
	/// Unloads both lists, skipping entries with no loaded AssetBundle. It runs after each loading
	/// pass so bundle memory is not held into the game.
	/// </summary>
	private void UnloadBundles()
	{
		foreach (var b in m_LiveOpsBundles)
		{
			if (b != null && b.AssetBundle != null)
			{
				b.UnloadBundle();
			}
		}
		foreach (var serverBundle in m_ServerBundles)
		{
			if (serverBundle != null && serverBundle.AssetBundle != null)
			{
				serverBundle.UnloadBundle();
			}
		}
	}

	/// <summary>
	/// Creates the bundle folder and then its server subfolder under
	/// Application.persistentDataPath. Both downloads and GetFiles in StartServerBundlesDownload
	/// rely on these folders existing.
	/// </summary>
	private void CreateAssetBundlesDirectoryIfNeeded()
	{
		// Create directory if it doesn't exist
		string assetBundlesPath = System.IO.Path.Combine(Application.persistentDataPath, m_LiveopsBundlesFolder);
		if (!System.IO.Directory.Exists(assetBundlesPath))
		{
			System.IO.Directory.CreateDirectory(assetBundlesPath);
		}

		// Create Server directory if it doesn't exist
		assetBundlesPath = System.IO.Path.Combine(assetBundlesPath, m_ServerBundlesFolder);
		if (!System.IO.Directory.Exists(assetBundlesPath))
		{
			System.IO.Directory.CreateDirectory(assetBundlesPath);
		}
	}

	/// <summary>
	/// Builds the same server folder path as CreateAssetBundlesDirectoryIfNeeded, without creating
	/// anything.
	/// </summary>
	private string GetServerFolderPath()
	{
		var folderPath = System.IO.Path.Combine(System.IO.Path.Combine(Application.persistentDataPath, m_LiveopsBundlesFolder), m_ServerBundlesFolder);
		return folderPath;
	}

	/// <summary>
	/// Returns the first server config in the save whose filename matches, or null when the save,
	/// its segmentation data or the list is missing.
	/// </summary>
	private AssetBundleConfig GetServerAssetBundle(string filename)
	{
		if (Game.currentGameState != null && Game.currentGameState.segmentationData != null && Game.currentGameState.segmentationData.serverAssetBundles != null)
		{
			foreach (var bundle in Game.currentGameState.segmentationData.serverAssetBundles)
			{
				if (bundle != null && bundle.filename == filename)
				{
					return bundle;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Wraps a server config as a LiveOpsBundle of the EmergencySprites type, with -1 and the
	/// filename passed as constructor arguments. The subdirectory places it in the server folder
	/// and the URL root comes from the config, so these bundles do not depend on the version-match
	/// bundle.
	/// </summary>
	private LiveOpsBundle CreateServerAssetBundle(AssetBundleConfig serverAssetBundle)
	{
		var newBundle = new LiveOpsBundle(LiveOpsConfigurationBundle.EmergencySprites, -1, serverAssetBundle.filename, serverAssetBundle.filename);
		newBundle.bundleSubDirectory = m_ServerBundlesFolder;
		newBundle.SetBundleUrlRoot(serverAssetBundle.baseURL);
		newBundle.AssetName = serverAssetBundle.assetName;
		return newBundle;
	}

	#region Analytics
	/// <summary>
	/// The flag is computed first, then the advertising IDs are stored, and only then is the
	/// disabled state updated, so the update sees both.
	/// </summary>
	private void DisableAnalyticsOnTestDevice()
	{
		PersistentData.Instance.m_IsAnalyticsDisabledAppsFlyer = IsAnalyticsDisabledForDevice ();
		StoreTestDevicesAdvertisingIds ();
		PersistentData.Instance.UpdateAnalyticsDisabledState ();
	}

	/// <summary>
	/// Returns true when the device identifier matches an entry with disableAnalytics set, or when
	/// the advertising ID saved in the game state equals any entry's non-empty advertising ID. The
	/// advertising-ID path ignores that entry's disableAnalytics flag. Without a loaded game state
	/// only the identifier can match.
	/// </summary>
	private bool IsAnalyticsDisabledForDevice()
	{
		// Added advertising id comparison as an alternative way to detect test devices
		string device = SystemInfo.deviceUniqueIdentifier;
		string advertisingId = string.Empty;

		if (Game.currentGameState != null && Game.currentGameState.segmentationData != null)
		{
			advertisingId = Game.currentGameState.segmentationData.lastAdvertisingId;
		}

		for (int i = 0; i < m_ListDevicesDebug.Length; i++)
		{
			if ((device == m_ListDevicesDebug[i].deviceUUID && m_ListDevicesDebug[i].disableAnalytics == true) ||
			    (advertisingId != string.Empty && advertisingId != null && m_ListDevicesDebug[i].advertisingId != string.Empty && m_ListDevicesDebug[i].advertisingId != null && m_ListDevicesDebug[i].advertisingId == advertisingId))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Adds the advertising ID of each entry flagged disableAnalytics to the persistent list,
	/// skipping IDs the list already contains, so calling this again adds no duplicates.
	/// </summary>
	private void StoreTestDevicesAdvertisingIds()
	{
		for (int i = 0; i < m_ListDevicesDebug.Length; i++)
		{
			if (m_ListDevicesDebug[i].advertisingId != string.Empty && m_ListDevicesDebug[i].advertisingId != string.Empty && 
			    m_ListDevicesDebug[i].disableAnalytics == true && 
			    !PersistentData.Instance.m_TestDevicesAdvertisingIdsAnalyticsDisabled.Contains(m_ListDevicesDebug[i].advertisingId))
			{
				PersistentData.Instance.m_TestDevicesAdvertisingIdsAnalyticsDisabled.Add(m_ListDevicesDebug[i].advertisingId);
			}
		}
	}

	/// <summary>
	/// Same matching as IsAnalyticsDisabledForDevice, but the identifier path requires
	/// useLiveopsTest. A matching saved advertising ID alone also makes the device a live-ops test
	/// device.
	/// </summary>
	public bool IsTestDeviceLiveops()
	{
		string device = SystemInfo.deviceUniqueIdentifier;
		string advertisingId = string.Empty;

		if (Game.currentGameState != null && Game.currentGameState.segmentationData != null)
		{
			advertisingId = Game.currentGameState.segmentationData.lastAdvertisingId;
		}

		for (int i = 0; i < m_ListDevicesDebug.Length; i++)
		{
			if ((device == m_ListDevicesDebug[i].deviceUUID && m_ListDevicesDebug[i].useLiveopsTest == true) || 
			    (advertisingId != string.Empty && advertisingId != null && m_ListDevicesDebug[i].advertisingId != string.Empty && m_ListDevicesDebug[i].advertisingId != null && m_ListDevicesDebug[i].advertisingId == advertisingId))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Any entry whose device identifier matches counts; no flag and no advertising ID are checked.
	/// </summary>
	public bool IsTestDeviceForHelpshift()
	{
		string device = SystemInfo.deviceUniqueIdentifier;
		for (int i = 0; i < m_ListDevicesDebug.Length; i++)
		{
			if (device == m_ListDevicesDebug[i].deviceUUID)
			{
				return true;
			}
		}
		return false;
	}
	#endregion

	/// <summary>
	/// Needs an available, loaded game state. The tweet history is emptied on every call. NPC loot
	/// history is cleared only while the save's counter is below _nbTimesNpcsLootpiecesNeedClear: a
	/// counter of 0 becomes 1 and triggers the clear, and from then on 1 is not below 1, so it is
	/// skipped. pendingLog is nulled every time.
	/// </summary>
	public void OptimizeSaveFiles()
	{
		if (!Game.isAvailable || Game.currentGameState == null)	return;

		EmptyTwisterHistory ();

		if (Game.currentGameState.nbTimesNpcsLootpiecesHistoryWasCleared < _nbTimesNpcsLootpiecesNeedClear)
		{
			Game.currentGameState.nbTimesNpcsLootpiecesHistoryWasCleared++;

			ClearNpcsLootpiecesHistory();
		}

		Game.currentGameState.pendingLog = null;
	}

	/// <summary>
	/// Reads Game.currentGameState without checking it, so callers must make sure a game state is
	/// loaded, as OptimizeSaveFiles does.
	/// </summary>
	public static void EmptyTwisterHistory()
	{
		if (Game.currentGameState.tweetInstancesSaved != null && Game.currentGameState.tweetInstancesSaved.Count > 0) {
			Game.currentGameState.tweetInstancesSaved.Clear ();
		}
	}
	/// <summary>
	/// Clears history only on non-playable profiles that have entries. With no available game
	/// state, player database or NPC list it logs an error and changes nothing.
	/// </summary>
	public static void ClearNpcsLootpiecesHistory(bool debug = false)
	{
		if (!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.playerProfileDB == null || Game.currentGameState.playerProfileDB.npcs == null)
		{
			Debug.LogError ("ClearNpcsLootpiecesHistory> Error: invalid gameState");
			return;
		}

		foreach (LorriTra.DataModel.PlayerProfile npc in Game.currentGameState.playerProfileDB.npcs) {
			if (npc.id.type == ProfileType.NONPLAYABLE && npc.inventory.lootPieceHistoryList != null && npc.inventory.lootPieceHistoryList.Count > 0) {
				npc.inventory.lootPieceHistoryList.Clear();
			}
		}
	}

	#region Restores

	/// <summary>
	/// Rebuilds the expected age as startAge + currentSeason - 1 and overwrites the player's age
	/// when it differs. Example: startAge 18 in season 3 gives 20, so a stored 19 is logged and set
	/// to 20. It does nothing without a game state, player database or initial-parameters
	/// configuration.
	/// </summary>
	private void RetrocompatibilityAge()
	{
		// Check age of the main player, based on the startAge parameter in the Economics bundle

		if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null ||
		    GameConfiguration.economicsConfigurationObject == null || GameConfiguration.economicsConfigurationObject.initialPlayerParameters == null)
		{
			return;
		}

		LorriTra.DataModel.PlayerProfile player = Game.currentGameState.playerProfileDB.player;
		int expectedAge = GameConfiguration.economicsConfigurationObject.initialPlayerParameters.startAge + Game.currentGameState.currentSeason - 1;

		if (player != null && player.personal.age != expectedAge)
		{
			Debug.LogError ("Problem age : " + player.personal.age + " vs " + expectedAge);
			player.personal.age = expectedAge;
		}
	}

	// Retrocompatibility for the career number saved in gamestate
	private void RetrocompatibilityEndOfCareer(LorriTra.DataModel.GameState gameState)
	{
		if (gameState == null) return;
		// Careers are counted from 1, so a zero or negative stored career number becomes 1.
		if (gameState.currentCareer <= 0)
		{
			gameState.currentCareer = 1;
		}
	}
	#endregion

	/// <summary>
	/// Gathers user data for analytics. Every field starts as a placeholder and is filled when the
	/// save provides it. If a game state exists but has no managed profile, the method returns
	/// before sending anything. Otherwise the general-info and app-opened events are sent, followed
	/// by tactics, top-ten ranking, time-played milestones and in-game event data; the tactics,
	/// ranking and in-game event blocks each sit in their own try.
	/// </summary>
	private void SendUserInfoAnalytics()
	{
		var segment = "<unknown>";
		var dorrobexUserCreated = "<unset>";
		var country = "<unknown>";
		float iapSpent = 0;
		//:SID:segmentationTag1;segmentationTag2:SID:\
		//->":SID:segmentationTag1;segmentationTag2:SID:"
		var segmentationTags = "<unknown>";
		var facebookCloudAutoSave = "<unset>";
        
		if (Game.currentGameState != null)
		{
			iapSpent = Game.currentGameState.amountPaidInApp;
			if (Game.currentGameState.segmentationData != null)
			{
				segment = Game.currentGameState.segmentationData.segmentId;
				segmentationTags = Game.currentGameState.segmentationData.segmentTags;
				country = Game.currentGameState.segmentationData.lastCountryCode;
			}
			if (Game.currentGameState.socialInfo != null)
			{
				facebookCloudAutoSave = Game.currentGameState.socialInfo.facebookCloudAutoSave.ToString();
				dorrobexUserCreated = Game.currentGameState.socialInfo.dorrobexUserCreated.ToString();
			}
		}


		string storeIos = "<unknown>";
		storeIos = "not_ios";

		var currentSeason = 0;
		var currentWeek = 0;
		var whatsNewCampaigns = "N/A";
		string lastTournament = string.Empty;
		string lastRoundReached = string.Empty;

		// List of given data for CollectInfo
		var nbTacticCardFamilies = 0;
		var nbTacticCardEquipped = 0;
		var nbTacticCards = 0;
		var namePlayer = "<unknown>";
		var lastNamePlayer = "<unknown>";
		var displayModeTennis = "MPH";
		var shotSimuSpeedChoice = "Default";

		if (Game.gameState != null && Game.currentGameState != null && Game.gameLogs != null)
		{
			LorriTra.DataModelView.PlayerProfile managedPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
			if (managedPlayerProfile == null)
			{
				return;
			}

			currentSeason = Game.currentGameState.currentSeason;
			currentWeek = Game.currentGameState.currentWeek;

			var isTournamentRunning = Game.gameState.tournaments != null && Tournaments.GetActiveTournamentInstance(TournamentType.Normal) != null;
			whatsNewCampaigns = isTournamentRunning ? Tournaments.GetActiveTournamentInstance(TournamentType.Normal)._source.definition.nameId : "N/A";

			// Try to get infos from the last played tournament
			int lastPlayedSeason = 0;
			int lastPlayedWeek = 0;

			// Works out the last played week. Example: season 3 week 5 gives season 3 week 4;
			// season 3 week 1 gives season 2 at that season's last week; season 1 week 1 reports
			// "None" and "N/A" and skips the log lookup.
			if (currentWeek > 1)
			{
				lastPlayedWeek = currentWeek - 1;
				lastPlayedSeason = currentSeason;
			}
			else if (currentSeason > 1) // On week 1, take the previous season's last week (one looking for the past and not the current game state)
			{
				lastPlayedSeason = currentSeason - 1;
				lastPlayedWeek = Tournaments.GetSeasonMaxWeek(lastPlayedSeason);
			}
			else
			{
				lastTournament = "None";
				lastRoundReached = "N/A";
			}

			if (lastPlayedSeason != 0 && lastPlayedWeek != 0)
			{
				TournamentCalendarSave lastTournamentCalendarSave = Game.gameLogs.GetPastTournamentFromLogs(lastPlayedSeason, lastPlayedWeek);
				if (lastTournamentCalendarSave != null && Tournaments.isAvailable)
				{
					TournamentDefinition lastTournamentDefinition = Tournaments.GetTournament(lastTournamentCalendarSave.seasonNumber, lastTournamentCalendarSave.tournamentDefinitionId);
					lastTournament = lastTournamentDefinition.nameId;
					lastRoundReached = PlayerHelpers.GetTournamentRoundNameOfFinishedTournament(lastTournamentCalendarSave, true);
				}
			}


			// Get Data for Collect Info
			List<LorriTra.DataModelView.TacticInstance> allAvailableTactics = LorriTra.Internal.ListPool<LorriTra.DataModelView.TacticInstance>.Get();

			// Available tactics are fetched with argument 1, and nbTacticCards adds up the count
			// of every instance returned.
			if (managedPlayerProfile != null) {
				managedPlayerProfile.inventory.GetAvailableTactics(allAvailableTactics, 1);

				for (int i = 0; i < allAvailableTactics.Count; i++) {
					nbTacticCards += allAvailableTactics [i].count;          
				}
			}

			List<LorriTra.DataModelView.TacticInstance> equipped = LorriTra.Internal.ListPool<LorriTra.DataModelView.TacticInstance>.Get();
			if (managedPlayerProfile != null && equipped != null) {
				managedPlayerProfile.inventory.GetEquippedHand(equipped);
				// Counts the non-null slots of the equipped hand.
				for (int i = 0; i < equipped.Count; i++) {
					if (equipped[i] != null) {
						nbTacticCardEquipped++;
					}            
				}
			}


			AppAnalytics.RefreshTennisLevelAnalytics ();
			PlayerPreferences.SetPlayerSettingsIfNull();
			// Speed display defaults to MPH and switches to KPH only when the settings say the
			// player does not want MPH.
			if (Game.currentGameState != null && Game.currentGameState.settings != null && Game.currentGameState.settings.playerWantMPH == false)
			{
				displayModeTennis = "KPH";
			}

			if (Game.currentGameState != null && Game.currentGameState.settings != null && GameConfiguration.matchSimulationSpeedChoiceObject != null)
			{
				shotSimuSpeedChoice = GameConfiguration.matchSimulationSpeedChoiceObject.GetAnalyticsInformationByCurrentSpeed(Game.currentGameState.settings.simulationSpeedMultiplier);
			}

			if(managedPlayerProfile != null)
			{
				nbTacticCardFamilies = managedPlayerProfile.inventory.tacticHandSize;
				namePlayer = managedPlayerProfile._source.personal.firstName;
				lastNamePlayer = managedPlayerProfile._source.personal.lastName;
			}
		}


		InGameEventsManager inGameEventsManager = InGameEventsManager.Instance;
		var currentEvent = inGameEventsManager.GetFirstCollectableInGameEvent();

		AppAnalytics.CollectInfoGeneral(TranslateToDevice.GetApplicationLanguageSystem().ToString(),
			SystemInfo.deviceModel,
			SystemInfo.operatingSystem,
			AppProperties.version.fullVersion,
			GameConfiguration.configurationVersion [0].bundleVersion,
			(System.DateTime.Now).Hour,
			SystemInfo.deviceUniqueIdentifier,
			PersistentData.Instance.m_AdvertisingId,
			PersistentData.Instance.m_AdvertisingIdModified,
			segment,
			country,
			storeIos,
			segmentationTags,
			I18N.GetCurrentLanguage(),
			iapSpent,
			dorrobexUserCreated,
			facebookCloudAutoSave,
			whatsNewCampaigns,
			lastTournament,
			lastRoundReached,
			nbTacticCardFamilies,
			nbTacticCardEquipped,
			nbTacticCards,
			namePlayer,
			lastNamePlayer,
			displayModeTennis,
			shotSimuSpeedChoice,
			currentEvent != null && currentEvent.definition != null ? currentEvent.definition.eventCurrencyID : "<none>",
			currentEvent != null && currentEvent.definition != null ? inGameEventsManager.GetECAmount(currentEvent.definition.eventCurrencyID) : -1
		);

		AppAnalytics.afAppOpened(TranslateToDevice.GetApplicationLanguageSystem().ToString(),
			GameConfiguration.configurationVersion [0].bundleVersion,
			(System.DateTime.Now).Hour,
			SystemInfo.deviceUniqueIdentifier,
			PersistentData.Instance.m_AdvertisingId,
			PersistentData.Instance.m_AdvertisingIdModified,
			segment,
			country,
			storeIos,
			segmentationTags,
			I18N.GetCurrentLanguage()
		);


		// Tactics Info
		try
		{
			// Builds a map from family to level to value: the owned count when the player has the
			// tactic, 0 when it is available but not owned, and -1 when it is locked. Levels 1 to
			// 8 are reported for each family, and an absent level reads -1. Example: owning 3 of
			// level 2, with level 4 available but not owned, sends 3 and 0 in those slots.
			if (Game.gameState != null && Game.currentGameState != null)
			{
				List<TacticClass> allTactics = LorriTra.Internal.ListPool<TacticClass>.Get();
				TacticClass.GetAllTacticsClasses(allTactics);

				LorriTra.DataModelView.PlayerProfile managedPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
				List<LorriTra.DataModelView.TacticInstance> allTacticInstances = LorriTra.Internal.ListPool<LorriTra.DataModelView.TacticInstance>.Get();
				if (managedPlayerProfile != null)
				{
					managedPlayerProfile.inventory.GetAvailableTactics(allTacticInstances, 0);
				}

				Dictionary<string, Dictionary<int, int>> tacticsFamilyInfos = new Dictionary<string, Dictionary<int, int>>();
				for (int i = 0; i < allTactics.Count; i++)
				{
					string family = allTactics[i]._source.matchTacticCardFamily;
					int level = allTactics[i]._source.level;

					if (!tacticsFamilyInfos.ContainsKey(family))
					{
						tacticsFamilyInfos.Add(family, new Dictionary<int, int>());
					}
					if (!tacticsFamilyInfos[family].ContainsKey(level))
					{
						tacticsFamilyInfos[family].Add(level, -1);
					}

					var tacticInstance = allTacticInstances.Find((LorriTra.DataModelView.TacticInstance instance) => instance.tacticClass == allTactics[i]);
					if (tacticInstance == null)
					{
						if (managedPlayerProfile.inventory.GetLockStatusForTactic(allTactics[i]).status == LorriTra.DataModelView.TacticsInventory.Status.Available)
						{
							tacticsFamilyInfos[family][level] = 0;
						}
						else
						{
							tacticsFamilyInfos[family][level] = -1;
						}
					}
					else
					{
						tacticsFamilyInfos[family][level] = tacticInstance.count;
					}
				}

				foreach (var tacticsFamilyInfo in tacticsFamilyInfos)
				{
					AppAnalytics.CollectInfoTactics(
						tacticsFamilyInfo.Key,
						GetTacticLevelInfos(tacticsFamilyInfo.Value, 1),
						GetTacticLevelInfos(tacticsFamilyInfo.Value, 2),
						GetTacticLevelInfos(tacticsFamilyInfo.Value, 3),
						GetTacticLevelInfos(tacticsFamilyInfo.Value, 4),
						GetTacticLevelInfos(tacticsFamilyInfo.Value, 5),
						GetTacticLevelInfos(tacticsFamilyInfo.Value, 6),
						GetTacticLevelInfos(tacticsFamilyInfo.Value, 7),
						GetTacticLevelInfos(tacticsFamilyInfo.Value, 8)
					);
				}

				LorriTra.Internal.ListPool<LorriTra.DataModelView.TacticInstance>.Release(allTacticInstances);
				LorriTra.Internal.ListPool<TacticClass>.Release(allTactics);
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("An Exception occured while handling CollectInfoTactics event: "+ex.ToString());
		}

		// Ranking Data
		try
		{
			if (Game.currentGameState != null && Game.currentGameState.ranking != null)
			{
				var careerNb = PlayerHelpers.GetCareerNb();

				Dictionary<int, RankingEntry> infosRanking = new Dictionary<int, RankingEntry>();
				// Ranks 1 to 10 are keyed by each entry's own rank; a second entry with a rank
				// already present is ignored.
				for (int i = 1; i <= 10; i++)
				{
					var rankingEntry = Game.currentGameState.ranking.GetRank(i);
					if (rankingEntry != null && !infosRanking.ContainsKey(rankingEntry.rank))
					{
						infosRanking.Add(rankingEntry.rank, rankingEntry);
					}
				}


				AppAnalytics.CollectInfoRankingAll(
					careerNb,
					currentSeason,
					currentWeek,
					GetRankingEntryInfos_Score(infosRanking, 1),
					GetRankingEntryInfos_PlayerId(infosRanking, 1),
					GetRankingEntryInfos_Score(infosRanking, 2),
					GetRankingEntryInfos_PlayerId(infosRanking, 2),
					GetRankingEntryInfos_Score(infosRanking, 3),
					GetRankingEntryInfos_PlayerId(infosRanking, 3),
					GetRankingEntryInfos_Score(infosRanking, 4),
					GetRankingEntryInfos_PlayerId(infosRanking, 4),
					GetRankingEntryInfos_Score(infosRanking, 5),
					GetRankingEntryInfos_PlayerId(infosRanking, 5),
					GetRankingEntryInfos_Score(infosRanking, 6),
					GetRankingEntryInfos_PlayerId(infosRanking, 6),
					GetRankingEntryInfos_Score(infosRanking, 7),
					GetRankingEntryInfos_PlayerId(infosRanking, 7),
					GetRankingEntryInfos_Score(infosRanking, 8),
					GetRankingEntryInfos_PlayerId(infosRanking, 8),
					GetRankingEntryInfos_Score(infosRanking, 9),
					GetRankingEntryInfos_PlayerId(infosRanking, 9),
					GetRankingEntryInfos_Score(infosRanking, 10),
					GetRankingEntryInfos_PlayerId(infosRanking, 10)
				);
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("Exception while computing analytics for Ranking : "+ex.ToString());
		}

		// Analytics Time Played in hour and in day
		int realTimePlayedInHours = PlayerHelpers.GetTotalTimePlayedInHours();
		int calendarTimePlayedInDays = PlayerHelpers.GetCalendarTimePlayedInDays();

		if (Game.currentGameState != null)
		{
			// Each band fires only when the stored value was below its threshold and the current
			// value falls inside the band, so at most one event is sent per launch. Example:
			// stored 0 hours and now 7 fires only the 6-hour event; the 1- and 3-hour events are
			// never sent.
			if (Game.currentGameState.lastTotalTimePlayedInHours < 1 && 1 <= realTimePlayedInHours && realTimePlayedInHours < 3)
			{
				AppAnalytics.TotalTimePlayedInHour(AppAnalytics.EventName.TotalTimePlayedInHourSuperiorTo1);
			}
			else if (Game.currentGameState.lastTotalTimePlayedInHours < 3 && 3 <= realTimePlayedInHours && realTimePlayedInHours < 6)
			{
				AppAnalytics.TotalTimePlayedInHour(AppAnalytics.EventName.TotalTimePlayedInHourSuperiorTo3);
			}
			else if (Game.currentGameState.lastTotalTimePlayedInHours < 6 && 6 <= realTimePlayedInHours && realTimePlayedInHours < 12)
			{
				AppAnalytics.TotalTimePlayedInHour(AppAnalytics.EventName.TotalTimePlayedInHourSuperiorTo6);
			}
			else if (Game.currentGameState.lastTotalTimePlayedInHours < 12 && 12 <= realTimePlayedInHours && realTimePlayedInHours < 24)
			{
				AppAnalytics.TotalTimePlayedInHour(AppAnalytics.EventName.TotalTimePlayedInHourSuperiorTo12);
			}
			else if (Game.currentGameState.lastTotalTimePlayedInHours < 24 && 24 <= realTimePlayedInHours && realTimePlayedInHours < 48)
			{
				AppAnalytics.TotalTimePlayedInHour(AppAnalytics.EventName.TotalTimePlayedInHourSuperiorTo24);
			}
			else if (Game.currentGameState.lastTotalTimePlayedInHours < 48 && 48 <= realTimePlayedInHours)
			{
				AppAnalytics.TotalTimePlayedInHour(AppAnalytics.EventName.TotalTimePlayedInHourSuperiorTo48);
			}

			// Same rule for calendar days: stored 10 days and now 35 falls in the 30 to 60 band,
			// so only the 30-day event is sent.
			if (Game.currentGameState.lastCalendarTimePlayedInDays < 1 && 1 <= calendarTimePlayedInDays && calendarTimePlayedInDays < 3)
			{
				AppAnalytics.CalendarTimePlayedInDays(AppAnalytics.EventName.CalendarTimePlayedInDaySuperiorOrEqualTo1);
			}
			else if (Game.currentGameState.lastCalendarTimePlayedInDays < 3 && 3 <= calendarTimePlayedInDays && calendarTimePlayedInDays < 7)
			{
				AppAnalytics.CalendarTimePlayedInDays(AppAnalytics.EventName.CalendarTimePlayedInDaySuperiorOrEqualTo3);
			}
			else if (Game.currentGameState.lastCalendarTimePlayedInDays < 7 && 7 <= calendarTimePlayedInDays && calendarTimePlayedInDays < 14)
			{
				AppAnalytics.CalendarTimePlayedInDays(AppAnalytics.EventName.CalendarTimePlayedInDaySuperiorOrEqualTo7);
			}
			else if (Game.currentGameState.lastCalendarTimePlayedInDays < 14 && 14 <= calendarTimePlayedInDays && calendarTimePlayedInDays < 30)
			{
				AppAnalytics.CalendarTimePlayedInDays(AppAnalytics.EventName.CalendarTimePlayedInDaySuperiorOrEqualTo14);
			}
			else if (Game.currentGameState.lastCalendarTimePlayedInDays < 30 && 30 <= calendarTimePlayedInDays && calendarTimePlayedInDays < 60)
			{
				AppAnalytics.CalendarTimePlayedInDays(AppAnalytics.EventName.CalendarTimePlayedInDaySuperiorOrEqualTo30);
			}
			else if (Game.currentGameState.lastCalendarTimePlayedInDays < 60 && 60 <= calendarTimePlayedInDays && calendarTimePlayedInDays < 90)
			{
				AppAnalytics.CalendarTimePlayedInDays(AppAnalytics.EventName.CalendarTimePlayedInDaySuperiorOrEqualTo60);
			}
			else if (Game.currentGameState.lastCalendarTimePlayedInDays < 90 && 90 <= calendarTimePlayedInDays && calendarTimePlayedInDays < 180)
			{
				AppAnalytics.CalendarTimePlayedInDays(AppAnalytics.EventName.CalendarTimePlayedInDaySuperiorOrEqualTo90);
			}
			else if (Game.currentGameState.lastCalendarTimePlayedInDays < 180 && 180 <= calendarTimePlayedInDays && calendarTimePlayedInDays < 365)
			{
				AppAnalytics.CalendarTimePlayedInDays(AppAnalytics.EventName.CalendarTimePlayedInDaySuperiorOrEqualTo180);
			}
			else if (Game.currentGameState.lastCalendarTimePlayedInDays < 365 && 365 <= calendarTimePlayedInDays)
			{
				AppAnalytics.CalendarTimePlayedInDays(AppAnalytics.EventName.CalendarTimePlayedInDaySuperiorOrEqualTo365);
			}

			// Storing the current values stops the same milestone from firing again on the next
			// launch.
			Game.currentGameState.lastTotalTimePlayedInHours = realTimePlayedInHours;
			Game.currentGameState.lastCalendarTimePlayedInDays = calendarTimePlayedInDays;
		}

		// 'InGameEvents' Analytics
		try
		{
			// Only the first current event is reported. Each loot piece that belongs to it is
			// OWNED when collected, LOCKED when its count is zero or less, and UNLOCKED otherwise.
			if (Game.currentGameState != null)
			{
				List<LorriTra.DataModel.InGameEvent> tmpCurrentEvents = InGameEventsManager.Instance.currentEvents;
				if (tmpCurrentEvents != null && tmpCurrentEvents.Count > 0)
				{
					LorriTra.DataModel.InGameEvent tmpInGameEvent = tmpCurrentEvents[0];
					if (tmpInGameEvent != null && tmpInGameEvent.definition != null)
					{
						int nbLootpiecesCollected = 0;
						int nbLootpiecesForCompletion = 0;
						string inGameEventState = "<unknown>";
						int levelCurrentCompletion = -1;
						int pointsToNextLevelCompletion = -1;
						int nbRemainingDays = 0;
						int currencyBought = -1;
						int currencyAfter = -1;

						InGameEventsManager.Instance.GetCurrentEventStatisticsForAnalytics(out nbLootpiecesCollected, out nbLootpiecesForCompletion, out inGameEventState, out levelCurrentCompletion, out pointsToNextLevelCompletion, out nbRemainingDays, out currencyBought, out currencyAfter);

						AppAnalytics.inGameEventCollectInfo(tmpInGameEvent.definition.campaignID, nbLootpiecesCollected, inGameEventState, levelCurrentCompletion, pointsToNextLevelCompletion, currencyBought, currencyAfter);

						// Detail of all loot pieces
						if (Game.currentGameState != null && Game.currentGameState.playerProfileDB != null && Game.currentGameState.playerProfileDB.player != null
							&& Game.currentGameState.playerProfileDB.player.inventory != null && Game.currentGameState.playerProfileDB.player.inventory.lootPieceHistoryList != null)
						{
							List<LootPieceHistory> lootPiecesHistory = Game.currentGameState.playerProfileDB.player.inventory.lootPieceHistoryList;
							foreach (LootPieceHistory lph in lootPiecesHistory)
							{
								// Only for the current inGameEvent
								if (tmpInGameEvent.definition.eventLootPieces.Contains(lph.lootPieceId))
								{
									string status = "<unknown>";
									if (lph.lootPieceCollected == true)
									{
										status = "OWNED";
									}
									else if (lph.lootPieceCount <= 0)
									{
										status = "LOCKED";
									}
									else
									{
										status = "UNLOCKED";
									}

									AppAnalytics.inGameEventItemsCollectInfo(tmpInGameEvent.definition.campaignID, lph.lootPieceId, lph.lootPieceId, lph.lootPieceCount, status);
								}
							}
						}

					}
				}
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("LiveOpsUpdateManager> Exception on analytics for InGameEvents: "+ex.ToString());
		}
	}

	/// <summary>
	/// Returns -1 when the rank is missing or its entry has no profile ID, which is the same test
	/// GetRankingEntryInfos_PlayerId applies before returning "invalid".
	/// </summary>
	private int GetRankingEntryInfos_Score(Dictionary<int, RankingEntry> infosRanking, int rank)
	{
		if (infosRanking.ContainsKey(rank) && infosRanking[rank] != null && infosRanking[rank].profileId != null)
		{
			return infosRanking[rank].score;
		}
		return -1;
	}

	private string GetRankingEntryInfos_PlayerId(Dictionary<int, RankingEntry> infosRanking, int rank)
	{
		if (infosRanking.ContainsKey(rank) && infosRanking[rank] != null && infosRanking[rank].profileId != null)
		{
			return infosRanking[rank].profileId.id;
		}
		return "invalid";
	}


	/// <summary>
	/// Returns -1 for a level the family does not have, matching the locked value used in the map.
	/// </summary>
	private int GetTacticLevelInfos(Dictionary<int, int> tacticLevels, int level)
	{
		if (tacticLevels.ContainsKey(level))
		{
			return tacticLevels[level];
		}
		return -1;
	}


	private void SetMatchVersionBundle(MatchVersionBundle matchVersionBundle)
	{
		m_MatchVersionBundle = matchVersionBundle;
	}

	#region Fallback to saved bundles
	/// <summary>
	/// Loads every configuration bundle from disk and counts the valid ones. A non-zero count equal
	/// to Util.LastNumberOfBundlesDownloaded goes to BundleDownloaded, which still compares
	/// versions before using them. Any other count deletes every saved configuration bundle,
	/// registers the server bundles' sprites, unloads everything and loads the save with the
	/// built-in configuration. Example: 40 recorded and 40 valid are reused; 39 valid means all are
	/// deleted.
	/// </summary>
	private void TryFallbackToSavedBundle()
	{
		LogManager.DebugLog("TryFallbackToSavedBundle> " + m_LiveopsCurrentState.ToString() + " fail! Falling back to saved bundle", "LiveOps", true);
		for (int i = 0; i < m_LiveOpsBundles.Count; i++)
		{
			if (m_LiveOpsBundles[i] != null)
			{
				m_LiveOpsBundles[i].LoadBundleFromSave();
			}
		}

		int nbSavedBundlesLoaded = 0;

		for (int i = 0; i < m_LiveOpsBundles.Count; i++)
		{
			if (m_LiveOpsBundles[i] != null && m_LiveOpsBundles[i].IsBundleValid() == true)
			{
				nbSavedBundlesLoaded++;
			}
		}
		LoadServerBundlesFromGameSave();


		// Have all bundles to do that
		if (nbSavedBundlesLoaded != 0 && nbSavedBundlesLoaded == Util.LastNumberOfBundlesDownloaded)
		{
			m_LiveopsCurrentState = LiveopsState.BundleDownloaded;
		}
		// We don't have all the correct saved bundles, delete the current one, wait for next server update !
		else
		{
			for (int i = 0; i < m_LiveOpsBundles.Count; i++)
			{
				if (m_LiveOpsBundles[i] != null)
				{
					m_LiveOpsBundles[i].DeleteSavedBundle();
				}
			}

			// Because m_ServerBundlesLoaded was set by the call above, this second call adds
			// nothing; the loop then registers each server bundle's sprite dictionary.
			LoadServerBundlesFromGameSave();
			for (int i = 0; i < m_ServerBundles.Count; i++)
			{
				LoadEmergencySpritesBundle(m_ServerBundles[i]);
			}
			UnloadBundles();

			m_LiveopsCurrentState = LiveopsState.LoadSaveGame;
		}
	}

	/// <summary>
	/// Builds bundle objects from the save's server list from the previous update, skipping entries
	/// with no filename. Each one is loaded from disk, and an invalid one has its file deleted.
	/// Once the flag is set, later calls do nothing, including after a fresh download has filled
	/// m_ServerBundles.
	/// </summary>
	private void LoadServerBundlesFromGameSave()
	{
		// Get saved bundles from 'SegmentationData' (of previsous server update)
		if (m_ServerBundlesLoaded == false && Game.currentGameState != null && Game.currentGameState.segmentationData != null)
		{
			foreach (var serverBundle in Game.currentGameState.segmentationData.serverAssetBundles)
			{
				if (serverBundle == null || serverBundle.filename == null)
				{
					continue;
				}

				var newBundle = CreateServerAssetBundle(serverBundle);
				m_ServerBundles.Add(newBundle);						
			}

			// Load each serverBundle (nothing was previously loaded at LiveopsCurrentState.LoadSaveGame) + Check validity
			for (int i = 0; i < m_ServerBundles.Count; i++)
			{
				if (m_ServerBundles[i] != null)
				{
					// 'LoadBundleFromSave' checks also the persistant data path
					m_ServerBundles[i].LoadBundleFromSave();

					if (m_ServerBundles[i].IsBundleValid() == false)
					{
						m_ServerBundles[i].DeleteSavedBundle();
						Debug.LogError("ServerBundle " + i + " is invalid => deleting");
					}
				}
			}

			m_ServerBundlesLoaded = true;
		}
	}

	#endregion

	#region Download Update
	/// <summary>
	/// Waits until Caching is ready and then clears the cache so the version bundle is fetched from
	/// the network. An error stores null and signals completion. Zero bytes call the fallback
	/// directly without signalling. On success the MatchVersionBundle asset is loaded and the
	/// bundle is unloaded with false, which keeps the loaded asset usable. An exception while
	/// loading stores null and signals completion.
	/// </summary>
	private IEnumerator DownloadAndCacheMatchBundleVersion()
	{
		// Wait for the Caching system to be ready
		while (Caching.ready == false)
			yield return null;

		Caching.CleanCache();

		// Start a download of the given URL
		// Result will contain the information about the matching version
		WWW www = new WWW(BundleURL);

		// Wait for download to complete
		yield return www;

		if (www.error != null)
		{
			m_CurrentOperationDone = true;
			SetMatchVersionBundle(null);
			yield break;
		}
		if (www.isDone)
		{
			if (www.bytesDownloaded == 0)
			{
				LogManager.DebugLog("DownloadAndCacheMatchBundleVersion> No bytes received > TryFallbackToSavedBundle", "LiveOps", true);
				this.TryFallbackToSavedBundle();
				yield return null;
			}
			else
			{
				// Load and retrieve the AssetBundle
				try
				{
					AssetBundle bundle = www.assetBundle;
					MatchVersionBundle matchVersionBundle = (MatchVersionBundle)bundle.LoadAsset("default.MatchVersionBundle.asset");
					SetMatchVersionBundle(matchVersionBundle);
					bundle.Unload(false);
					m_CurrentOperationDone = true;
				}
				catch (Exception ex)
				{
					LogManager.DebugLog(ex.ToString(), "LiveOps", false);
					m_CurrentOperationDone = true;
					SetMatchVersionBundle(null);
					yield break;
				}
			}
		}
	}

	private bool ExtractMatchVersionBundleInformations(out string urlRoot, out string bundleSpritesURL, ref List<LiveOpsBundle> toDownloadBundles)
	{
		toDownloadBundles.Clear();
		urlRoot = string.Empty;
		bundleSpritesURL = string.Empty;

		VersionId appVersionId = AppProperties.version;
		string configurationVersion = "0.0.0.0";

		// Asset configuration version (in TC)
		if (GameConfiguration.configurationVersion != null
				&& GameConfiguration.configurationVersion.Length > 0
				&& GameConfiguration.configurationVersion[0].bundleVersion != string.Empty)
		{
			configurationVersion = GameConfiguration.configurationVersion[0].bundleVersion;
			LogManager.DebugLog("BundleUrl> Found Initial BundleId: " + configurationVersion, "LiveOps", true);
		}

		AssetBundle configBundle = null;		

		GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).LoadBundleFromSave();
		configBundle = GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).AssetBundle;
		
		if (configBundle != null)
		{
			ConfigurationVersionTable configurationVersionTable = (ConfigurationVersionTable)configBundle.LoadAsset("default.ConfigurationVersion.asset");
			if (configurationVersionTable != null)
			{
				if (configurationVersionTable.configurationVersion == null || configurationVersionTable.configurationVersion.Length == 0)
				{
					// Use default/menu Bundle Id for the moment
				}
				else
				{
					configurationVersion = configurationVersionTable.configurationVersion[0].bundleVersion;
					LogManager.DebugLog("BundleUrl> Found BundleId from saved bundle: " + configurationVersion, "LiveOps", true);
				}
			}
		}

		LogManager.DebugLog("BundleUrl> Found BundleId: " + configurationVersion, "LiveOps", true);


		if (m_MatchVersionBundle == null)
		{
			if (configBundle != null)
			{
				GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).UnloadBundle();
			}

			LogManager.DebugLog("TryGetBundleURLRoot> No matchVersionBundle > TryFallbackToSavedBundle", "LiveOps", true);
			this.TryFallbackToSavedBundle();
			return false;
		}

		// Keeps the last match whose minimum app version code is at or below the app's, and stops
		// at the first one above it, so the matches must be in ascending order. Example: minimums
		// 100, 200, 300 with app code 250 pick 200.
		BundleVersionMatch lastBundleVersionMatch = null;
		for (int i = 0; i < m_MatchVersionBundle.bundleVersionMatches.Length; i++)
		{
			BundleVersionMatch bundleVersionMatch = m_MatchVersionBundle.bundleVersionMatches[i];
			VersionId minAppVersionId = new VersionId(bundleVersionMatch.minAppVersion);
			if (appVersionId.androidVersionCode >= minAppVersionId.androidVersionCode)
			{
				lastBundleVersionMatch = bundleVersionMatch;
			}
			else
			{
				// Sorted elements
				break;
			}
		}
		if (lastBundleVersionMatch == null)
		{
			if (configBundle != null)
			{
				GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).UnloadBundle();
			}

			LogManager.DebugLog("TryGetBundleURLRoot> No lastBundleVersionMatch > TryFallbackToSavedBundle", "LiveOps", true);
			this.TryFallbackToSavedBundle();
			return false;
		}

		LogManager.DebugLog("TryGetBundleURLRoot> lastBundleVersionMatch: " + lastBundleVersionMatch.bundleVersion + " for min app version " + lastBundleVersionMatch.minAppVersion, "LiveOps", true);

		if ( string.IsNullOrEmpty(lastBundleVersionMatch.persistentSpritesBundleURL) == false
			&& string.IsNullOrEmpty(lastBundleVersionMatch.persistentSpritesBundleVersion) == false)
		{
			PersistentData.Instance.PersistentSpritesVersionInformationsFound = true;
			PersistentData.Instance.PersistentSpritesBundleUrl = lastBundleVersionMatch.persistentSpritesBundleURL;
			PersistentData.Instance.PersistentSpritesVersion = new VersionId(lastBundleVersionMatch.persistentSpritesBundleVersion);
		}

		LogManager.DebugLog("lastBundleVersionMatch> " + lastBundleVersionMatch.bundleVersion + " != " + configurationVersion + " ?", "LiveOps", true);
		if (lastBundleVersionMatch.bundleVersion != configurationVersion)
		{
			// Root format: bundleURL + "App." + minAppVersion + "/Conf." + bundleVersion + "/".
			// Example: minAppVersion 1.2.0 and bundleVersion 3.4 give a root ending in
			// "App.1.2.0/Conf.3.4/".
			urlRoot = lastBundleVersionMatch.bundleURL + "App." + lastBundleVersionMatch.minAppVersion + "/Conf." + lastBundleVersionMatch.bundleVersion + "/";
			
			LogManager.DebugLog("LiveOpsUpdateManager> Bundle url Root found : " + urlRoot, "LiveOps", true);

			if (!string.IsNullOrEmpty(lastBundleVersionMatch.bundleSpritesURL))
			{
				bundleSpritesURL = lastBundleVersionMatch.bundleSpritesURL + "App." + lastBundleVersionMatch.minAppVersion + "/Conf." + lastBundleVersionMatch.bundleVersion + "/";

				LogManager.DebugLog("LiveOpsUpdateManager> Sprite Bundle url found : " + bundleSpritesURL, "LiveOps", true);
			}
			else
			{
				// Without a sprites URL, the EmergencySprites entry is removed from
				// m_LiveOpsBundles, so it is neither downloaded nor loaded, and later lookups of
				// that type return null.
				var liveOpsBundle = m_LiveOpsBundles.Find(x => x.LiveOpsBundleType == LiveOpsConfigurationBundle.EmergencySprites);
				if (liveOpsBundle != null)
				{
					m_LiveOpsBundles.Remove(liveOpsBundle);
				}
			}

			// Download specific bundles, else download all
			foreach (var bundleToDownload in lastBundleVersionMatch.bundlesToDownload)
			{
				// Names must match LiveOpsConfigurationBundle members exactly, because Enum.Parse
				// throws on anything else. AllBundles makes the download list the inspector list
				// itself and stops reading names.
				if (string.IsNullOrEmpty(bundleToDownload) == false)
				{
					LiveOpsConfigurationBundle bundleType = (LiveOpsConfigurationBundle)Enum.Parse(typeof(LiveOpsConfigurationBundle), bundleToDownload);

					if (bundleType == LiveOpsConfigurationBundle.AllBundles)
					{
						toDownloadBundles = m_LiveOpsBundles;
						break;
					}

					foreach (var b in m_LiveOpsBundles)
					{
						if (b.LiveOpsBundleType == bundleType)
						{
							toDownloadBundles.Add(b);
							LogManager.DebugLog("LiveOpsUpdateManager> Bundle todownload found : " + bundleToDownload, "LiveOps", true);
						}
					}
				}
			}

			// An empty result, whether because no names were given or none matched, also means
			// downloading every bundle.
			if (toDownloadBundles.Count == 0)
			{
				toDownloadBundles = m_LiveOpsBundles;
			}

			// The Version bundle is always needed by BundleDownloaded.
			var versionBundle = GetLiveOpsBundle(LiveOpsConfigurationBundle.Version);
			// The Version bundle is added if missing, because BundleDownloaded reads its
			// configuration table to compare versions.
			if (versionBundle != null && !toDownloadBundles.Contains(versionBundle))
			{
				toDownloadBundles.Add(versionBundle);
			}
		}
		else
		{
			if (configBundle != null)
			{
				GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).UnloadBundle();
			}

			LogManager.DebugLog("TryGetBundleURLRoot> No need to use the downloaded version: fallback to save bundle", "LiveOps", true);
			this.TryFallbackToSavedBundle();
			return false;
		}
		if (configBundle != null)
		{
			GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).UnloadBundle();
		}
		return true;
	}

	private string TryGetBundleURLRoot(bool spriteLiveOps = false)
	{
		VersionId appVersionId = AppProperties.version;
		string urlRootToReturn = string.Empty;
		string configurationVersion = "0.0.0.0";
		// Asset configuration version (in TC)
		if (GameConfiguration.configurationVersion != null
				&& GameConfiguration.configurationVersion.Length > 0
				&& GameConfiguration.configurationVersion[0].bundleVersion != string.Empty)
		{
			configurationVersion = GameConfiguration.configurationVersion[0].bundleVersion;
		}

		AssetBundle configBundle = null;

		GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).LoadBundleFromSave();
		configBundle = GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).AssetBundle;
		

		if (configBundle != null)
		{
			ConfigurationVersionTable configurationVersionTable = (ConfigurationVersionTable)configBundle.LoadAsset("default.ConfigurationVersion.asset");
			if (configurationVersionTable != null)
			{
				if (configurationVersionTable.configurationVersion == null || configurationVersionTable.configurationVersion.Length == 0)
				{
					// Use default/menu Bundle Id for the moment
				}
				else
				{
					configurationVersion = configurationVersionTable.configurationVersion[0].bundleVersion;
				}
			}
		}

		LogManager.DebugLog("TryGetBundleURLRoot> Found BundleId: " + configurationVersion, "LiveOps", true);

		if (m_MatchVersionBundle == null)
		{
			if (configBundle != null)
			{			
				GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).UnloadBundle();			
			}

			LogManager.DebugLog("TryGetBundleURLRoot> No matchVersionBundle > TryFallbackToSavedBundle", "LiveOps", true);
			this.TryFallbackToSavedBundle();
			return string.Empty;
		}

		BundleVersionMatch lastBundleVersionMatch = null;
		for (int i = 0; i < m_MatchVersionBundle.bundleVersionMatches.Length; i++)
		{
			BundleVersionMatch bundleVersionMatch = m_MatchVersionBundle.bundleVersionMatches[i];
			VersionId minAppVersionId = new VersionId(bundleVersionMatch.minAppVersion);
			if (appVersionId.androidVersionCode >= minAppVersionId.androidVersionCode)
			{
				lastBundleVersionMatch = bundleVersionMatch;
			}
			else
			{
				// Sorted elements
				break;
			}
		}
		if (lastBundleVersionMatch == null)
		{
			if (configBundle != null)
			{				
				GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).UnloadBundle();				
			}

			LogManager.DebugLog("TryGetBundleURLRoot> No lastBundleVersionMatch > TryFallbackToSavedBundle", "LiveOps", true);
			this.TryFallbackToSavedBundle();
			return string.Empty;
		}

		LogManager.DebugLog("TryGetBundleURLRoot> lastBundleVersionMatch: " + lastBundleVersionMatch.bundleVersion + " for minAppVersion " + lastBundleVersionMatch.minAppVersion, "LiveOps", true);

		LogManager.DebugLog("lastBundleVersionMatch> " + lastBundleVersionMatch.bundleVersion + " != " + configurationVersion + " ?", "LiveOps", true);
		if (lastBundleVersionMatch.bundleVersion != configurationVersion)
		{
			if (spriteLiveOps)
			{
				// The given match version doesn't have LiveOps bundle sprites defined (example default version), just continue with original Liveops
				if (!string.IsNullOrEmpty(lastBundleVersionMatch.bundleSpritesURL))
				{
					urlRootToReturn = lastBundleVersionMatch.bundleSpritesURL + "App." + lastBundleVersionMatch.minAppVersion + "/Conf." + lastBundleVersionMatch.bundleVersion + "/";
				}
				else
				{
					var liveOpsBundle = m_LiveOpsBundles.Find(x => x.LiveOpsBundleType == LiveOpsConfigurationBundle.EmergencySprites);
					if (liveOpsBundle != null)
					{
						m_LiveOpsBundles.Remove(liveOpsBundle);
					}
				}
			}
			else
			{
				urlRootToReturn = lastBundleVersionMatch.bundleURL + "App." + lastBundleVersionMatch.minAppVersion + "/Conf." + lastBundleVersionMatch.bundleVersion + "/";
			}
		}
		else
		{
			if (configBundle != null)
			{
				GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).UnloadBundle();
			}

			LogManager.DebugLog("TryGetBundleURLRoot> No need to use the downloaded version: fallback to save bundle", "LiveOps", true);
			this.TryFallbackToSavedBundle();
			return string.Empty;
		}
		if (configBundle != null)
		{
			GetLiveOpsBundle(LiveOpsConfigurationBundle.Version).UnloadBundle();
		}
		LogManager.DebugLog("LiveOpsUpdateManager> Bundle url found : " + urlRootToReturn, "LiveOps", true);
		return urlRootToReturn;
	}
	#endregion

	#region UpdateUI
	/// <summary>
	/// Receives the eased progress value every frame through the float parameter named by
	/// m_AnimatorFloatProperty_Progress.
	/// </summary>
	[SerializeField]
	private Animator m_ProgressAnimator;
	/// <summary>
	/// Easing rate per second. At 5 and 60 frames per second, each frame closes about 8% of the
	/// remaining gap (5 / 60 ≈ 0.083).
	/// </summary>
	private float m_ProgressBarLerp = 5f;
	[Header("UpdateUI Display")]
	[SerializeField]
	private string m_AnimatorFloatProperty_Progress = "Progress";
	[SerializeField]
	private Text m_UpdatingText;
	[SerializeField]
	private string m_UpdatingTextId = "ID_UPDATING";
	private float m_CurrentProgressBarValue = 0f;
	private float m_TargetProgressBarValue = 0f;

	/// <summary>
	/// Moves the current value a fraction of the way to the target each frame. It only lands on the
	/// target exactly when SetProgressBar is called with forceInstant.
	/// </summary>
	private void UpdateLerpProgressBar()
	{
		m_CurrentProgressBarValue = Mathf.Lerp(m_CurrentProgressBarValue, m_TargetProgressBarValue, m_ProgressBarLerp * Time.deltaTime);
		m_ProgressAnimator.SetFloat(m_AnimatorFloatProperty_Progress, m_CurrentProgressBarValue);
	}

	/// <summary>
	/// Only sets the target; the bar eases towards it in Update unless forceInstant snaps it there,
	/// as at 0 in StartUpdate and at 1 at the end.
	/// </summary>
	private void SetProgressBar(float value, bool forceInstant = false)
	{
		m_TargetProgressBarValue = value;
		if (forceInstant)
		{
			m_CurrentProgressBarValue = m_TargetProgressBarValue;
		}
	}
	#endregion

	#region ServerLiveops

	/// <summary>
	/// Top-level values of the server reply, empty until the callback runs. On the fixed path
	/// StoreGameStateConfigurationFromServer therefore only rewrites the versions list and
	/// lastConfigId.
	/// </summary>
	private Dictionary<string, object> m_ServerLiveopsUpdateValues = new Dictionary<string, object>();
	/// <summary>
	/// Config name to version, filled from "configurations" by UpdateConfigToBeUsed and copied into
	/// the save on every store.
	/// </summary>
	private Dictionary<string, string> m_ServerLiveopsConfigVersions = new Dictionary<string, string>();
	/// <summary>
	/// Only config names in this list are kept from "configurations".
	/// </summary>
	private List<string> m_AvailableLiveopsConfigNames = new List<string>();
	/// <summary>
	/// Unknown parameter names are stored as strings only when they appear in this list.
	/// </summary>
	private List<string> m_AvailableLiveopsParamNames = new List<string>();

	/// <summary>
	/// Called by the server manager with the reply. The raw text is logged only on test devices,
	/// debug builds or in the editor. The reply is parsed, "configurations" is recorded and
	/// everything is stored into the save. m_CurrentOperationDone is set after the try, so a reply
	/// that fails to parse still ends the wait without reaching the timeout.
	/// </summary>
	private void SendServerLiveopsUpdateCallback(WWW result, bool success, string errorContent)
	{
		try
		{
			string content = result.text;

			// Test devices and debug builds only
			if (PersistentData.Instance.m_IsTestDevice || Debug.isDebugBuild || Application.isEditor)
			{
				Debug.Log("ServerLiveops> RECEIVED: " + content);
			}

			m_ServerLiveopsUpdateValues = DorrobexServerManager.GetResponseContent(content);
			if (m_ServerLiveopsUpdateValues.ContainsKey("configurations") && m_ServerLiveopsUpdateValues["configurations"] != null)
			{
				var configurations = (m_ServerLiveopsUpdateValues["configurations"]) as Dictionary<string, object>;
				if (configurations != null)
				{
					foreach (var configuration in configurations)
					{
						UpdateConfigToBeUsed(configuration.Key, configuration.Value.ToString());
					}
				}
			}

			// Store that in savegame
			StoreGameStateConfigurationFromServer();
		}
		catch (Exception ex)
		{
			Debug.LogError("SendServerLiveopsUpdateCallback> FAIL. Exception when retrieving & parsing server data. "+ex.ToString());
		}

		m_CurrentOperationDone = true;
	}

	/// <summary>
	/// Creates the segmentation data if it is missing. A non-empty reply overwrites segment, tags
	/// and country. When "parameters" is present, every server list is cleared and refilled, so a
	/// reply without it keeps the lists already in the save. The versions list is always replaced,
	/// lastConfigId is recorded and the written flag is set. The server time is forwarded even
	/// without a game state.
	/// </summary>
	private void StoreGameStateConfigurationFromServer()
	{
		if (Game.currentGameState != null)
		{
			if (Game.currentGameState.segmentationData == null)
			{
				Game.currentGameState.segmentationData = new SegmentationData();
			}

			if(m_ServerLiveopsUpdateValues.Count > 0)
			{
				if (m_ServerLiveopsUpdateValues.ContainsKey("segment_name") && m_ServerLiveopsUpdateValues["segment_name"] != null)
				{
					string segmentId = m_ServerLiveopsUpdateValues["segment_name"].ToString();
					Game.currentGameState.segmentationData.segmentId = segmentId;
					LogManager.DebugLog("ServerLiveops> SegmentID: " + segmentId, "DorrobexServer", true);
				}
				else
				{
					LogManager.DebugLog("ServerLiveops> SegmentID not received, doing nothing", "DorrobexServer", true);
				}

				if (m_ServerLiveopsUpdateValues.ContainsKey("segment_tags") && m_ServerLiveopsUpdateValues["segment_tags"] != null)
				{
					string segmentTags = m_ServerLiveopsUpdateValues["segment_tags"].ToString();
					Game.currentGameState.segmentationData.segmentTags = segmentTags;
					LogManager.DebugLog("ServerLiveops> segmentTags: " + segmentTags, "DorrobexServer", true);
				}
				else
				{
					LogManager.DebugLog("ServerLiveops> SegmentTags not received, doing nothing.", "DorrobexServer", true);
				}

				// Country
				if (m_ServerLiveopsUpdateValues.ContainsKey("country") && m_ServerLiveopsUpdateValues["country"] != null)
				{
					string country = m_ServerLiveopsUpdateValues["country"].ToString();
					Game.currentGameState.segmentationData.lastCountryCode = country;
				}

				if (m_ServerLiveopsUpdateValues.ContainsKey("parameters") && m_ServerLiveopsUpdateValues["parameters"] != null)
				{
					// The lists are cleared before parsing, so a parameter that fails to parse
					// leaves its list empty or partly filled, not holding stale data.
					Game.currentGameState.segmentationData.serverConfigParams.Clear();
					Game.currentGameState.segmentationData.serverConfigSpecialOffersEnabled.Clear();
					Game.currentGameState.segmentationData.serverConfigPackValueBadgeEnabled.Clear();
					Game.currentGameState.segmentationData.serverSpecialOffers.Clear();
					Game.currentGameState.segmentationData.serverBankPurchases.Clear();
					Game.currentGameState.segmentationData.serverChests.Clear();
					Game.currentGameState.segmentationData.serverSpecialOfferLayouts.Clear();
					Game.currentGameState.segmentationData.serverAssetBundles.Clear();
					Game.currentGameState.segmentationData.serverI18NConfig.Clear();
					Game.currentGameState.segmentationData.serverCommunityGifts.Clear();
					Game.currentGameState.segmentationData.serverDiscountsHC.Clear();
					Game.currentGameState.segmentationData.serverMainInGameEvents.Clear();
					try
					{
						var parameters = (m_ServerLiveopsUpdateValues["parameters"]) as Dictionary<string, object>;
						if (parameters != null)
						{
							foreach (var parameter in parameters)
							{
								StoreConfigParameter(parameter.Key, parameter.Value);
							}
						}
					}
					catch (Exception ex)
					{
						Debug.LogWarning("StoreGameStateConfigurationFromServer> Failed to parse & store the config parameters due to exception " + ex.ToString());
					}

				}
			}


			// Replaced from the in-memory map every time, so a call made before any reply, as in
			// PostLoadSaveGame on the fixed path, empties the saved versions.
			Game.currentGameState.segmentationData.serverConfigVersions.Clear();
			foreach (var serverLiveopsConfigVersion in m_ServerLiveopsConfigVersions)
			{
				StoreConfigToBeUsed(serverLiveopsConfigVersion.Key, serverLiveopsConfigVersion.Value);
			}

			Game.currentGameState.segmentationData.lastConfigId = PlayerHelpers.GetConfigurationVersion();
			m_ServerConfigWritten = true;
		}

		if (m_ServerLiveopsUpdateValues.ContainsKey("current_time"))
		{
			try
			{
				string currentTime = m_ServerLiveopsUpdateValues["current_time"] as string;
				PersistentData.Instance.UpdateLastServerTime(currentTime);
			}
			catch (Exception ex)
			{
				Debug.LogWarning("StoreGameStateConfigurationFromServer> Failed to parse & store the server current time due to exception " + ex.ToString());
			}
		}
	}

	// Stores a relevant server parameter in the save, unknown ones are ignored
	private void StoreConfigParameter(string paramName, object paramValue)
	{
		// Each known key is parsed in its own try, and a failure logs a warning. "special_offers"
		// and "pack_value_badge" are maps of ID to flag in which only IDs known to the
		// configuration are kept. The "_complete" keys hold JSON strings read by JsonUtility into
		// a wrapper's List, dropping items without an ID. "asset_bundles" and "i18n_complete" are
		// parsed with MiniJSON.
		switch (paramName)
		{
			case "special_offers":
				try
				{
					var table = paramValue as Dictionary<string, object>;
					if (table != null)
					{
						foreach (var a in table)
						{
							// Check if the packName is in the template
							bool packFound = false;

							foreach (var definition in GameConfiguration.instance.specialOfferObject.definitions)
							{
								if (definition.offerUniqueID == a.Key)
								{
									packFound = true;
									break;
								}
							}

							if (packFound == true)
							{
								LogManager.DebugLog("ServerLiveops> Updating special offer : " + a.Key + " : " + a.Value, "DorrobexServer", true);

								// Store value
								ServerConfigurationSpecialOfferEnabled serverConfigurationSpecialOffersEnabled = new ServerConfigurationSpecialOfferEnabled();
								serverConfigurationSpecialOffersEnabled.packName = a.Key;
								// The value is compared through ToString, so a number 1 and a
								// string "1" both enable the offer, while any other value, such as
								// "true", stores 0.
								if (a.Value.ToString() == "1")
								{
									serverConfigurationSpecialOffersEnabled.isEnabled = 1;
								}
								else
								{
									serverConfigurationSpecialOffersEnabled.isEnabled = 0;
								}
								Game.currentGameState.segmentationData.serverConfigSpecialOffersEnabled.Add(serverConfigurationSpecialOffersEnabled);

							}
							else
							{
								LogManager.DebugLog("ServerLiveops> Special offer not found : " + a.Key, "DorrobexServer", true);
							}
						}
					}
				}
				catch (Exception ex)
				{
					Debug.LogWarning("StoreConfigParameter> Failed to parse & store special offers config due to exception " + ex.ToString());
				}

				break;
			case "pack_value_badge":
				try
				{
					var table = paramValue as Dictionary<string, object>;
					if (table != null)
					{
						foreach (var a in table)
						{
							// Check if the packName is in the template
							bool packFound = false;

							foreach (var definition in GameConfiguration.instance.bankPurchases)
							{
								if (definition.productId == a.Key)
								{
									packFound = true;
									break;
								}
							}

							if (packFound == true)
							{
								LogManager.DebugLog("ServerLiveops> Updating bankPurchase packValueBadge : " + a.Key + " : " + a.Value, "DorrobexServer", true);

								// Store value
								ServerConfigurationPackValueBadgeEnabled serverBankPurchasesPackValueBadgeEnabled = new ServerConfigurationPackValueBadgeEnabled();
								serverBankPurchasesPackValueBadgeEnabled.packName = a.Key;
								// Same rule as special offers: only a value whose text is "1"
								// marks the pack as the best deal.
								if (a.Value.ToString() == "1")
								{
									serverBankPurchasesPackValueBadgeEnabled.bestDeal = 1;
								}
								else
								{
									serverBankPurchasesPackValueBadgeEnabled.bestDeal = 0;
								}
								Game.currentGameState.segmentationData.serverConfigPackValueBadgeEnabled.Add(serverBankPurchasesPackValueBadgeEnabled);
							}
							else
							{
								LogManager.DebugLog("ServerLiveops> Bank purchase not found : " + a.Key, "DorrobexServer", true);
							}
						}
					}
				}
				catch (Exception ex)
				{
					Debug.LogWarning("StoreConfigParameter> Failed to parse & store bank purchase (packValueBadge) config due to exception " + ex.ToString());
				}

				break;
			case "special_offers_complete":
				try
				{
					// paramValue must be a JSON string whose object has a List field that
					// JsonUtility can read into the wrapper; items with an empty offer ID are
					// dropped.
					ListWrapperForJson<SpecialOffer> table = JsonUtility.FromJson<ListWrapperForJson<SpecialOffer>>((paramValue as String));
					foreach(SpecialOffer newSpecialOffer in table.List)
					{
						if (string.IsNullOrEmpty(newSpecialOffer.offerUniqueID) == false)
						{
							Game.currentGameState.segmentationData.serverSpecialOffers.Add(newSpecialOffer);
						}
					}

				}
				catch (Exception ex)
				{
					Debug.LogWarning("StoreConfigParameter> Failed to parse & store special offers complete due to exception " + ex.ToString());
				}
				break;
			case "special_offer_layouts_complete":
				try
				{
					ListWrapperForJson<SpecialOfferLayoutConfig> table = JsonUtility.FromJson<ListWrapperForJson<SpecialOfferLayoutConfig>>((paramValue as String));
					foreach(SpecialOfferLayoutConfig newSpecialOfferLayout in table.List)
					{
						if (string.IsNullOrEmpty(newSpecialOfferLayout.specialOfferID) == false)
						{
							Game.currentGameState.segmentationData.serverSpecialOfferLayouts.Add(newSpecialOfferLayout);
						}
					}
				}
				catch (Exception ex)
				{
					Debug.LogWarning("StoreConfigParameter> Failed to parse & store special offer layouts complete due to exception " + ex.ToString());
				}
				break;
			case "bank_purchases_complete":
				try
				{
					ListWrapperForJson<BankPurchasesDefinition> table = JsonUtility.FromJson<ListWrapperForJson<BankPurchasesDefinition>>((paramValue as String));
					foreach(BankPurchasesDefinition newBankPurchaseDefinition in table.List)
					{
						if (string.IsNullOrEmpty(newBankPurchaseDefinition.productId) == false)
						{
							Game.currentGameState.segmentationData.serverBankPurchases.Add(newBankPurchaseDefinition);
						}
					}
				}
				catch (Exception ex)
				{
					Debug.LogWarning("StoreConfigParameter> Failed to parse & store bank purchases complete due to exception " + ex.ToString());
				}
				break;
			case "chests_complete":
				try
				{
					ListWrapperForJson<ChestClass> table = JsonUtility.FromJson<ListWrapperForJson<ChestClass>>((paramValue as String));
					foreach(ChestClass newChest in table.List)
					{
						if (string.IsNullOrEmpty(newChest.chestClassId) == false)
						{
							Game.currentGameState.segmentationData.serverChests.Add(newChest);
						}
					}
				}
				catch (Exception ex)
				{
					Debug.LogWarning("StoreConfigParameter> Failed to parse & store chests complete due to exception " + ex.ToString());
					}
				break;
		case "hc_packs_discounts_complete":
			try
			{
				ListWrapperForJson<DiscountHC> table = JsonUtility.FromJson<ListWrapperForJson<DiscountHC>>((paramValue as String));
				foreach (DiscountHC newDiscount in table.List)
				{
					if (string.IsNullOrEmpty(newDiscount.discountUniqueID) == false)
					{
						Game.currentGameState.segmentationData.serverDiscountsHC.Add(newDiscount);
					}
				}

			}
			catch (Exception ex)
			{
				Debug.LogWarning("StoreConfigParameter> Failed to parse & store HC Packs discounts due to exception " + ex.ToString());
			}
			break;
		case "community_gifts_discounts_complete":
			try
			{
				ListWrapperForJson<CommunityGift> table = JsonUtility.FromJson<ListWrapperForJson<CommunityGift>>((paramValue as String));
				foreach (CommunityGift newCommunityGift in table.List)
				{
					if (string.IsNullOrEmpty(newCommunityGift.communityGiftId) == false)
					{
						Game.currentGameState.segmentationData.serverCommunityGifts.Add(newCommunityGift);
					}
				}
			}
			catch (Exception ex)
			{
				Debug.LogWarning("StoreConfigParameter> Failed to parse & store Community gifts discounts due to exception " + ex.ToString());
			}
			break;

		// Parses the downloadable AssetBundles
		case "asset_bundles":

			try
			{
				// Expects a JSON array of objects. An element is kept only when filename, baseURL
				// and assetName are all non-empty strings, because StartServerBundlesDownload and
				// CreateServerAssetBundle use all three.
				var listAssetsBundlesInformations = Json.Deserialize(paramValue as string) as List<object>;
				if (listAssetsBundlesInformations != null)
				{
					foreach (var elem in listAssetsBundlesInformations)
					{
						var assetBundleInformation = elem as Dictionary<string, object>;

						AssetBundleConfig serverAssetBundleConfig = new AssetBundleConfig();

						serverAssetBundleConfig.filename = TryGetItemString(assetBundleInformation, "filename");
						serverAssetBundleConfig.baseURL = TryGetItemString(assetBundleInformation, "baseURL");
						serverAssetBundleConfig.assetName = TryGetItemString(assetBundleInformation, "assetName");

						if (string.IsNullOrEmpty(serverAssetBundleConfig.filename) == false
							&& string.IsNullOrEmpty(serverAssetBundleConfig.assetName) == false
							&& string.IsNullOrEmpty(serverAssetBundleConfig.baseURL) == false)
						{
							Game.currentGameState.segmentationData.serverAssetBundles.Add(serverAssetBundleConfig);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Debug.LogWarning("StoreConfigParameter> Failed to parse & store asset bundles due to exception " + ex.ToString());
			}

			break;

		// Parses the downloadable I18N Config
		case "i18n_complete":
			
			try
			{
				// Expects an object that maps each text ID to an array of entries with language,
				// region and value. Entries without a language are skipped, and an ID is stored
				// even when none of its entries survive.
				var listI18NEntriesInformation = Json.Deserialize((paramValue as String)) as Dictionary<string, object>;
				if (listI18NEntriesInformation != null)
				{
					foreach(var idEntry in listI18NEntriesInformation)
					{
						var idListInformation = idEntry.Value as List<object>;

						var serverI18NConfig = new ServerI18NConfig();
						serverI18NConfig.id = idEntry.Key;

						// Parse each (language + region) entry
						foreach (var elem in idListInformation)
						{
							var entry = elem as Dictionary<string, object>;
							if (entry != null)
							{
								var langEntry = new ServerI18NConfigEntry();
								langEntry.language = TryGetItemString(entry, "language");
								langEntry.region = TryGetItemString(entry, "region");
								langEntry.value = TryGetItemString(entry, "value");
								if (langEntry.language != null && langEntry.language != string.Empty)
								{
									serverI18NConfig.entries.Add(langEntry); 
								}
							}
						}

						if (string.IsNullOrEmpty(serverI18NConfig.id) == false)
						{
							Game.currentGameState.segmentationData.serverI18NConfig.Add(serverI18NConfig);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Debug.LogWarning("StoreConfigParameter> Failed to parse & store i18N config due to exception " + ex.ToString());
			}

			break;

		case "main_in_game_events_complete":
			try
			{
				ListWrapperForJson<InGameEventConfiguration> table = JsonUtility.FromJson<ListWrapperForJson<InGameEventConfiguration>>((paramValue as String));
				foreach (InGameEventConfiguration tmpCurrentInGameEventConfig in table.List)
				{
					if (string.IsNullOrEmpty(tmpCurrentInGameEventConfig.eventCampaignConfigID) == false)
					{
						Game.currentGameState.segmentationData.serverMainInGameEvents.Add(tmpCurrentInGameEventConfig);
					}
				}
			}
			catch (Exception ex)
			{
				Debug.LogWarning("StoreConfigParameter> Failed to parse & store MainInGameEvents due to exception " + ex.ToString());
			}
			break;

			// Any other name is stored as its value's text, but only when whitelisted in
			// m_AvailableLiveopsParamNames.
			default:
				if (m_AvailableLiveopsParamNames.Contains(paramName))
				{
					ServerConfigurationParameter serverConfigParameter = new ServerConfigurationParameter();
					serverConfigParameter.name = paramName;

					serverConfigParameter.value = paramValue.ToString();

					Game.currentGameState.segmentationData.serverConfigParams.Add(serverConfigParameter);
				}
				break;
		}
	}

	/// <summary>
	/// Only names in m_AvailableLiveopsConfigNames are recorded; others are just logged.
	/// </summary>
	private void UpdateConfigToBeUsed(string configName, string version)
	{
		LogManager.DebugLog("ServerLiveops> UpdateConfigToBeUsed: " + configName + " -> " + version, "DorrobexServer", true);

		if (m_AvailableLiveopsConfigNames.Contains(configName))
		{
			m_ServerLiveopsConfigVersions.Add(configName, version);
		}
		else
		{
			LogManager.DebugLog("ServerLiveops> UpdateConfigToBeUsed: unknown config " + configName + " (" + version + ")", "DorrobexServer", true);
		}
	}

	/// <summary>
	/// Appends to the save's versions list, doing nothing when there is no save or no segmentation
	/// data.
	/// </summary>
	private void StoreConfigToBeUsed(string configName, string version)
	{
		ServerConfigurationVersion serverConfigVersion = new ServerConfigurationVersion();
		serverConfigVersion.name = configName;
		serverConfigVersion.version = version;
		if( Game.currentGameState != null && Game.currentGameState.segmentationData != null)
		{
			Game.currentGameState.segmentationData.serverConfigVersions.Add(serverConfigVersion);
		}
	}

	/// <summary>
	/// Applies the server lists stored in the save onto the live configuration. For each list, a
	/// definition with the same ID is replaced in place, and an unmatched one is added through the
	/// matching GameConfiguration add method. Flag lists are applied after the full definitions, so
	/// a flag wins over the isEnabled or bestDeal value of a full definition with the same ID.
	/// </summary>
	private void OverrideGameConfigurationFromSave()
	{
		if(Game.currentGameState != null && Game.currentGameState.segmentationData != null)
		{
			foreach (var serverConfigParam in Game.currentGameState.segmentationData.serverConfigParams)
			{
				switch (serverConfigParam.name)
				{
					case "bank_button_color":
						break;
					case "logo_partner_loading_screen":
						break;
				}
			}
									

			foreach (var spe in Game.currentGameState.segmentationData.serverSpecialOffers)
			{
				bool packFound = false;
				for (int i = 0; i < GameConfiguration.instance.specialOfferObject.definitions.Length; i++)
				{
					if (GameConfiguration.instance.specialOfferObject.definitions[i].offerUniqueID == spe.offerUniqueID)
					{
						GameConfiguration.instance.specialOfferObject.definitions[i] = spe;
						packFound = true;
						break;
					}
				}

				if ( packFound == false )
				{
					GameConfiguration.AddSpecialOffer(spe);
				}

			}


			foreach (var spe in Game.currentGameState.segmentationData.serverBankPurchases)
			{
				bool packFound = false;
				for (int i = 0; i < GameConfiguration.instance.bankPurchases.Length; i++)
				{
					if (GameConfiguration.instance.bankPurchases[i].productId == spe.productId)
					{
						GameConfiguration.instance.bankPurchases[i] = spe;
						packFound = true;
						break;
					}
				}

				if ( packFound == false )
				{
					GameConfiguration.AddBankPurchasesDefinition(spe);
				}
			}


			foreach (var spe in Game.currentGameState.segmentationData.serverChests)
			{
				bool packFound = false;
				for (int i = 0; i < GameConfiguration.instance.economicsConfigurationObject.chestClasses.Length; i++)
				{
					if (GameConfiguration.instance.economicsConfigurationObject.chestClasses[i].chestClassId == spe.chestClassId)
					{
						GameConfiguration.instance.economicsConfigurationObject.chestClasses[i] = spe;
						packFound = true;
						break;
					}
				}

				if ( packFound == false )
				{
					GameConfiguration.instance.economicsConfigurationObject.AddChestClass(spe);
				}

			}


			foreach (var spe in Game.currentGameState.segmentationData.serverSpecialOfferLayouts)
			{
				bool packFound = false;
				for (int i = 0; i < GameConfiguration.instance.specialOfferLayoutObject.definitions.Length; i++)
				{
					if (GameConfiguration.instance.specialOfferLayoutObject.definitions[i].specialOfferID == spe.specialOfferID)
					{
						GameConfiguration.instance.specialOfferLayoutObject.definitions[i] = spe;
						packFound = true;
						break;
					}
				}

				if ( packFound == false )
				{
					GameConfiguration.AddSpecialOfferLayout(spe);
				}
			}


			// Flags only change definitions that already exist; a pack name matching nothing is
			// ignored, never added.
			foreach (var spe in Game.currentGameState.segmentationData.serverConfigSpecialOffersEnabled)
			{
				for (int i = 0; i < GameConfiguration.instance.specialOfferObject.definitions.Length; i++)
				{
					if (GameConfiguration.instance.specialOfferObject.definitions[i].offerUniqueID == spe.packName)
					{
						GameConfiguration.instance.specialOfferObject.definitions[i].isEnabled = spe.isEnabled;
						break;
					}
				}
			}


			foreach (var spe in Game.currentGameState.segmentationData.serverConfigPackValueBadgeEnabled)
			{
				for (int i = 0; i < GameConfiguration.instance.bankPurchases.Length; i++)
				{
					if (GameConfiguration.instance.bankPurchases[i].productId == spe.packName)
					{
						GameConfiguration.instance.bankPurchases[i].bestDeal = spe.bestDeal;
						break;
					}
				}
			}

			// HC Packs

			foreach (var spe in Game.currentGameState.segmentationData.serverDiscountsHC)
			{
				bool packFound = false;
				for (int i = 0; i < GameConfiguration.instance.DiscountHCObject.definitions.Length; i++)
				{
					if (GameConfiguration.instance.DiscountHCObject.definitions[i].discountUniqueID == spe.discountUniqueID)
					{
						GameConfiguration.instance.DiscountHCObject.definitions[i] = spe;
						packFound = true;
						break;
					}
				}

				if (packFound == false)
				{
					GameConfiguration.AddDiscountHC(spe);
				}

			}

			// Community Gifts
			foreach (var gift in Game.currentGameState.segmentationData.serverCommunityGifts)
			{
				bool packFound = false;
				for (int i = 0; i < GameConfiguration.instance.communityGiftObject.definitions.Length; i++)
				{
					if (GameConfiguration.instance.communityGiftObject.definitions[i].communityGiftId == gift.communityGiftId)
					{
						GameConfiguration.instance.communityGiftObject.definitions[i] = gift;
						packFound = true;
						break;
					}
				}

				if (packFound == false)
				{
					GameConfiguration.AddCommunityGift(gift);
				}

			}


			foreach (var spe in Game.currentGameState.segmentationData.serverMainInGameEvents)
			{
				bool packFound = false;
				for (int i = 0; i < GameConfiguration.instance.inGameEventConfigurationObject.definitions.Length; i++)
				{
					if (GameConfiguration.instance.inGameEventConfigurationObject.definitions[i].eventCampaignConfigID == spe.eventCampaignConfigID)
					{
						GameConfiguration.instance.inGameEventConfigurationObject.definitions[i] = spe;
						packFound = true;
						break;
					}
				}

				if (packFound == false)
				{
					GameConfiguration.AddInGameEvent(spe);
				}

			}

		}
	}

    #region Convert
    private int TryGetItemInt(Dictionary<string, object> dico, string key, int defaultVal = 0)
	{
		int result = defaultVal;
		if (dico.ContainsKey(key))
		{
			if (dico[key] == null)
			{
				return defaultVal;
			}
			if (Int32.TryParse(dico[key].ToString(), out result))
			{
				return result;
			}
		}

		return result;
	}

	private float TryGetItemFloat(Dictionary<string, object> dico, string key, float defaultVal = 0)
	{
		float result = defaultVal;
		if (dico.ContainsKey(key))
		{
			if (dico[key] == null)
			{
				return defaultVal;
			}
			if (float.TryParse(dico[key].ToString(), out result))
			{
				return result;
			}
		}

		return result;
	}

	private double TryGetItemDouble(Dictionary<string, object> dico, string key, double defaultVal = 0)
	{
		double result = defaultVal;
		if (dico.ContainsKey(key))
		{
			if (dico[key] == null)
			{
				return defaultVal;
			}
			if (double.TryParse(dico[key].ToString(), out result))
			{
				return result;
			}
		}

		return result;
	}

	/// <summary>
	/// A missing key returns defaultVal, which is an empty string by default. A present key whose
	/// value is null or not a string returns null, which is why callers check for both null and
	/// empty.
	/// </summary>
	private string TryGetItemString(Dictionary<string, object> dico, string key, string defaultVal = "")
	{
		if (dico.ContainsKey(key))
		{
			return dico[key] as string;
		}

		if (defaultVal == string.Empty)
		{
			return string.Empty;
		}

		return defaultVal;
	}

	private EffectTypes TryGetSpecialOfferItemType(Dictionary<string, object> dico, string key)
	{
		if (dico.ContainsKey(key))
		{
			var itemType = dico[key] as string;
			switch (itemType)
			{
				case "HC":
					return EffectTypes.HC;
				case "SC":
					return EffectTypes.SC;
				case "ENERGY_DRINK":
					return EffectTypes.ENERGY_DRINK;
				case "UNLIMITED_ENERGY":
					return EffectTypes.UNLIMITED_ENERGY;
				case "CHEST":
					return EffectTypes.CHEST;
			}
		}

		return EffectTypes.HC;
	}
	private SpecialOfferPosition TryGetSpecialOfferLayoutPosition(Dictionary<string, object> dico, string key)
	{
		if (dico.ContainsKey(key))
		{
			var position = dico[key] as string;
			switch (position)
			{
				case "LEFT":
					return SpecialOfferPosition.LEFT;
				case "MIDDLE":
					return SpecialOfferPosition.MIDDLE;
				case "MIDDLE_LEFT":
					return SpecialOfferPosition.MIDDLE_LEFT;
				case "MIDDLE_RIGHT":
					return SpecialOfferPosition.MIDDLE_RIGHT;
				case "NO_POSITION":
					return SpecialOfferPosition.NO_POSITION;
				case "RIGHT":
					return SpecialOfferPosition.RIGHT;
			}
		}

		return SpecialOfferPosition.NO_POSITION;
	}

	private List<string> TryGetItemList(Dictionary<string, object> dico, string key, char separator = '|')
	{
		string splitString = TryGetItemString(dico, key);

		if (splitString != null && splitString != string.Empty)
		{
			string[] splitStringArray = splitString.Split(separator);

			if (splitStringArray != null)
			{
				return new List<string>(splitStringArray);
			}
		}

		return new List<string>();
	}
	#endregion
	#endregion
}

}
