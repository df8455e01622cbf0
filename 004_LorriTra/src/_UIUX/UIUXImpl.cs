/*
 * Formats a time span with a format string taken from a configuration asset loaded out of a
 * bundle. TimeSpanToSmartString truncates the span to whole seconds and has FindConfigurationsFor
 * pick the entries for the context whose thresholds lie nearest at or below and nearest above that
 * count. It prefers the lower entry, and the chosen format gets seconds, minutes, hours and days
 * as {0} to {3}. With no configuration or no matching entry, the result is an empty string.
 */
using System;
using UnityEngine;

namespace LorriTra._UIUX
{
	[Serializable]
	public class UIUXImpl : IUIUX
	{
		[SerializeField]
		UIUXConfigurationObject m_Configuration;

		public void LoadBundle (AssetBundle bundle) {
			// Replaces any earlier configuration; an asset of another type makes the cast throw.
			m_Configuration = (UIUXConfigurationObject)bundle.LoadAsset ("Default.uiux.asset");
		}

		public string TimeSpanToSmartString (TimeSpan timeSpan, DataModel.UIConfiguration.TimeDisplayConfiguration.Context context) {

			if(!m_Configuration || m_Configuration.timeDisplayConfigurations == null) {
				return string.Empty;
			}

			// Truncates toward zero, so 90.9 seconds gives 90 and a negative span gives a negative
			// count.
			int totalSeconds = (int)timeSpan.TotalSeconds;

			DataModel.UIConfiguration.TimeDisplayConfiguration timeDisplayConfiguration_Below;
			DataModel.UIConfiguration.TimeDisplayConfiguration timeDisplayconfiguration_Above;

			FindConfigurationsFor (context, totalSeconds, out timeDisplayConfiguration_Below, out timeDisplayconfiguration_Above);

			if (timeDisplayConfiguration_Below) {
				return Format (timeDisplayConfiguration_Below.format, timeSpan);
			} else if(timeDisplayconfiguration_Above) {
				return Format (timeDisplayconfiguration_Above.format, timeSpan);
			} else {
				return string.Empty;
			}
		}

		string Format(string format, TimeSpan timeSpan) {
			// Only four arguments are passed, so a format that uses {4} or higher throws
			// FormatException.
			return string.Format(format, 
				timeSpan.Seconds, 
				timeSpan.Minutes, 
				timeSpan.Hours, 
				timeSpan.Days
			);
		}

		/// <summary>
		/// Out parameters are passed in declared order by the caller; the distance counters are
		/// crossed, and the call site's "below" gets the threshold at or under the time.
		/// </summary>
		void FindConfigurationsFor(DataModel.UIConfiguration.TimeDisplayConfiguration.Context context, int totalSeconds, out DataModel.UIConfiguration.TimeDisplayConfiguration belowConfiguration, out DataModel.UIConfiguration.TimeDisplayConfiguration aboveConfiguration) {

			int aboveIndexDistance = int.MaxValue;
			int belowIndexDistance = int.MaxValue;
			belowConfiguration = null;
			aboveConfiguration = null;

			// Example: thresholds 60, 3600 and 86400 with 4000 seconds. Both 60 and 3600 lie
			// below, and 3600 is closer (400 against 3940), so it becomes the lower result; 86400
			// is the only entry above. At exactly 3600 seconds, both outputs are that entry and
			// the loop stops.
			for (int i = 0; i < m_Configuration.timeDisplayConfigurations.Length; i++) {
				DataModel.UIConfiguration.TimeDisplayConfiguration configuration = m_Configuration.timeDisplayConfigurations[i];

				if(configuration.context != context) {
					continue;
				}

				int distance = 0;

				if(configuration.threshold == totalSeconds) {
					aboveConfiguration = configuration;
					belowConfiguration = configuration;
					aboveIndexDistance = 0;
					belowIndexDistance = 0;
					break;
				}

				if(configuration.threshold < totalSeconds) {

					if((distance = totalSeconds - configuration.threshold) < aboveIndexDistance) {
						aboveIndexDistance = distance;
						belowConfiguration = configuration;
						continue;
					}

				} 

				if(configuration.threshold > totalSeconds) {

					if((distance = configuration.threshold - totalSeconds) < belowIndexDistance) {
						belowIndexDistance = distance;
						aboveConfiguration = configuration;
						continue;
					}

				}

			}
		}

	}
}
