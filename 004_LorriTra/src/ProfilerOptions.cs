/*
 * Applies profiler settings at startup from one of two serialized option sets, chosen by build
 * type. Start writes the sample limit, the binary-log flag and, when logging, a log path under
 * persistentDataPath. The component then removes itself unless the GUI option is on; in that case
 * OnGUI draws a button that toggles logging and sets a fresh log path each time logging starts.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Profiling;

namespace LorriTra
{
	public class ProfilerOptions : MonoBehaviour
	{
		/// <summary>
		/// Matches every character that is not a word character or a dot, so spaces and other
		/// punctuation in the device model are removed from the file name.
		/// </summary>
		static readonly Regex SanitizeFilename = new Regex("(?:[^\\w_\\.]|[/\\:])");

		[Serializable]
		class Options
		{
			[SerializeField] bool m_EnableBinaryLog = false;
			[SerializeField] bool m_EnableBinaryLogWithGUI = false;
			[SerializeField, Range(1, 8000000)] int m_MaxNumberOfSamplesPerFrame = 512000;
			[SerializeField] string m_LogFile = string.Empty;

			internal bool shouldDestroy { get { return !this.m_EnableBinaryLogWithGUI; } }
			internal bool useGUI { get { return this.m_EnableBinaryLogWithGUI; } }

			internal void Apply() {
				Profiler.maxNumberOfSamplesPerFrame = m_MaxNumberOfSamplesPerFrame;
				// With the GUI option on, logging starts off and is left to the button;
				// m_EnableBinaryLog only takes effect without it.
				Profiler.enableBinaryLog = m_EnableBinaryLogWithGUI ? false : m_EnableBinaryLog;
				if (Profiler.enableBinaryLog) {
					SetLogFile();
				}
			}

			internal void SetLogFile() {
				if(!string.IsNullOrEmpty(m_LogFile)) {
					string deviceModel = SystemInfo.deviceModel;
					// m_LogFile is a composite format string: {0} receives the UTC time as
					// yyyy-MM-ddTHH-mm-ss and {1} the sanitized model. For example, "p_{0}_{1}"
					// with model "Model X" gives p_<time>_ModelX.
					string uniqueLogFile = string.Format(m_LogFile, DateTime.UtcNow.ToString("yyyy-MM-ddTHH-mm-ss"), SanitizeFilename.Replace(deviceModel, string.Empty));
					string fullPath = Path.Combine(Application.persistentDataPath, uniqueLogFile);
					Debug.Log("Logfile path: " + fullPath);
					Profiler.logFile = fullPath;
				}
			}
		}

		[SerializeField] Options m_DebugOptions = new Options();
		[SerializeField] Options m_ReleaseOptions = new Options();

		void Start () {
			var options = GetOptions();
			options.Apply();

			if ( options.shouldDestroy ) {
				Destroy (this);
			}
		}

		void OnGUI () {
			var options = GetOptions();
			
			if ( !options.useGUI ) {
				return;
			}

			var rect = new Rect(0, 0, 200, 50);
			var content = Profiler.enableBinaryLog ? new GUIContent("Stop Profiler") : new GUIContent("Start Profiler");

			if ( GUI.Button(rect, content) ) {
				Profiler.enableBinaryLog = !Profiler.enableBinaryLog;

				if ( Profiler.enableBinaryLog ) {
					options.SetLogFile();
				}
			}
		}

		Options GetOptions()
		{
			// Debug options are returned in debug builds; release options otherwise.
			return Debug.isDebugBuild ? this.m_DebugOptions : this.m_ReleaseOptions;
		}
	}
}
