using UnityEngine;
using LorriTra;

namespace LorriTra
{
	/// <summary>
	/// Script for force launching tutorial analytics tracking
	/// </summary>
	public class FTUEStartAnalytics : MonoBehaviour 
	{
		/// <summary>
		/// Init and start to send analytics for ftue in a new session (LAUNCHED_FIRST/LAUNCHED event)
		/// </summary>
		public void StartFtueAnalytics()
		{
			KeepAliveAnalytics.Instance.ForceInitializeFTUE();
		}
	}
}
